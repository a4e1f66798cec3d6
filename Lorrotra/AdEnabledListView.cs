/*
 * A ListView subclass that carries a per-instance map from string keys to ad load states, created
 * empty by both constructors.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Lorrotra
{
    public class AdEnabledListView : ListView
    {
        public Dictionary<string, AdLoadState> LoadStateForAds { get; set; }

        public AdEnabledListView()
        {
            LoadStateForAds = new Dictionary<string, AdLoadState>();
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so it must create the map
        /// itself.
        /// </summary>
        public AdEnabledListView(ListViewCachingStrategy strategy) : base(strategy)
        {
            LoadStateForAds = new Dictionary<string, AdLoadState>();
        }
    }
}

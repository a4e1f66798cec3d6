/*
 * An observable collection holding one keyed group of items for grouped list display.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Lorrotra.Utility
{
    public class ListViewGrouping<K, T> : ObservableCollection<T>
    {
        #region Properties

        public K Key { get; private set; }

        #endregion

        #region Constructor

        public ListViewGrouping(K key, IEnumerable<T> items)
        {
            Key = key;
            // Adding through the inner Items list raises no change notifications, which suits a
            // constructor because nothing can be subscribed yet.
            foreach (var item in items)
                this.Items.Add(item);
        }

        #endregion
    }
}

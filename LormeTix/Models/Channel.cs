/*
 * Wraps one name string, fixed at construction because there is no setter.
 */
using Xamarin.Forms;

namespace LormeTix.Models
{
    public class Channel
    {
        public string Name { get; }

        public Channel(string name)
        {
            this.Name = name;
        }
    }
}

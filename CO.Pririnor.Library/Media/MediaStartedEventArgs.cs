/*
 * Carries the two ints passed to OnMediaStarted, exposed read-only as P0 and P1 in the order they
 * were received.
 */
using Android.Runtime;

using System;

namespace CO.Pririnor.Library.Media
{
    public class MediaStartedEventArgs : global::System.EventArgs
    {
        public MediaStartedEventArgs (int p0, int p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }


        int p0;
        public int P0 {
            get { return p0; }
        }


        int p1;
        public int P1 {
            get { return p1; }
        }
    }
}

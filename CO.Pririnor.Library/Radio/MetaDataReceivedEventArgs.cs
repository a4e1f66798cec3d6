/*
 * Carries two optional strings, set once in the constructor and exposed read-only as P0 and P1.
 */
using System;
using Android.Runtime;

namespace CO.Pririnor.Library.Radio {
	public partial class MetaDataReceivedEventArgs : global::System.EventArgs {

		public MetaDataReceivedEventArgs (string? p0, string? p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		string? p0;
		public string? P0 {
			get { return p0; }
		}

		string? p1;
		public string? P1 {
			get { return p1; }
		}
	}
}

// Stand-in for the radio library's Java side: co.pririnor.library.radio.RadioManager, the one
// manager of the app's radio player, got with RadioManager.with(context). (The start needs only
// this; the player's calls come with the radio job.)
using Android.Content;
using Java.Interop;

namespace RadioLibrary
{
	[JavaClass("co/pririnor/library/radio/RadioManager", "co/pririnor/library/radio/IRadioManager")]
	public class RadioManager
	{
		static RadioManager instance;

		/// <summary>The app's one manager.</summary>
		public static RadioManager with(Context context) => instance ??= new RadioManager();
	}
}

using Java.Interop;

namespace CO.Pririnor.Library.Radio {
	public partial interface IRadioListener {
	}
}

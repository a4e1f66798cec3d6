namespace Lorrotra.Widgets
{
	/// <summary>
	/// CustomLabel drawn by the platform's second label renderer.
	/// </summary>
	public class CustomLabelV2 : CustomLabel
	{
	}
}

// Stand-in for Flurry (Flurry.Xamarin.FlurryAgent): the analytics service's error log; errors
// are written to the console's error stream.
namespace Flurry.Xamarin
{
	public static class FlurryAgent
	{
		public static void LogError(string errorId, string message)
		{
			System.Console.Error.WriteLine($"Flurry error {errorId}: {message}");
		}
	}
}

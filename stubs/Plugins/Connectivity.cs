// Stand-in for Plugin.Connectivity: the device's network state. Reports connected until a caller
// (a test, or stubs/Device's airplane mode) sets IsConnected to false.
namespace Plugin.Connectivity
{
	public static class CrossConnectivity
	{
		public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
	}

	public class ConnectivityImplementation
	{
		public bool IsConnected { get; set; } = true;
	}
}

/*
 * Lazily creates one shared instance, whose TestMode is set to false by the private constructor.
 */
namespace Lorrotra
{
    public class AdManager
    {
		private static AdManager shared;
		public bool TestMode { get; }

		public static AdManager Shared
		{
			get
			{
				if (shared == null)
					shared = new AdManager();
				
				return shared;
			}
		}

		private AdManager()
		{
			TestMode = false;
		}
    }
}

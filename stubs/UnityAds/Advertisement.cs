// Plain stand-in for the Unity Ads service (not rebuilt): it never has an ad ready, so none is
// ever shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string appId, bool testMode)
		{
		}

		public static bool isReady() { return false; }

		public static void Show()
		{
		}

		public static bool isShowing { get { return false; } }
	}
}

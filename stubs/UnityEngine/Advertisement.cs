// Stand-in for Unity Ads, an ad service: it shows no ad. Each request writes a line and is counted.
namespace UnityEngine.Advertisements {

	public static class Advertisement {
		// How many ads were asked for since the host began.
		public static int requests;

		public static void Initialize (string gameId) {
		}

		public static void Show () {
			requests++;
			Engine.Log ("ad requested (the stand-in shows none)");
		}
	}
}

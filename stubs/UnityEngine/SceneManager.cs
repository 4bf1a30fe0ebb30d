// Stand-in for the Unity engine: scene loading. Which objects a scene holds is registered by the host (Engine.AddScene).
namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		// Swaps scenes at the end of the current frame.
		public static void LoadScene (string sceneName) {
			Engine.pendingScene = sceneName;
		}

		public static AsyncOperation LoadSceneAsync (int sceneBuildIndex) {
			Engine.loading = new AsyncOperation (sceneBuildIndex);
			return Engine.loading;
		}

		public static Scene GetActiveScene () {
			return new Scene { name = Engine.sceneName };
		}
	}
}

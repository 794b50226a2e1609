// Stand-in for UnityEngine.SceneManagement (Unity engine): LoadScene destroys the scene's objects (not those
// marked DontDestroyOnLoad) and calls the builder that the host registered for the scene's name.
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get { return Engine.SceneNames.ToList().IndexOf(name); } }
		public bool isLoaded { get { return name == Engine.ActiveScene; } }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Engine.LoadScene(Engine.SceneNames.ElementAt(sceneBuildIndex)); }
		public static Scene GetActiveScene() { return new Scene { name = Engine.ActiveScene }; }
	}
}

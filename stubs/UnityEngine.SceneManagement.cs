// Stand-in for the engine's scene loading (UnityEngine.SceneManagement): the scene is built by the
// console host at the end of the frame.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.sceneToLoad = sceneName;
		}
	}
}

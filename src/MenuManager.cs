using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes for the menus; MenuManager.Instance and Singleton&lt;MenuManager&gt;.Instance are the
/// same object.
/// </summary>
public class MenuManager : Singleton<MenuManager>
{
	public void LoadScene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}

	public void LoadScene(int sceneBuildIndex)
	{
		SceneManager.LoadScene(sceneBuildIndex);
	}
}

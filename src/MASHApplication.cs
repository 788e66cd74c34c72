using UnityEngine.SceneManagement;

/// <summary>
/// State kept for the whole run of the application, and scene loading by name.
/// </summary>
public static class MASHApplication
{
	// How many times the main menu has been shown in this run.
	public static int MainMenuDisplayCount;

	public static void LoadLevel (string levelName)
	{
		SceneManager.LoadScene (levelName);
	}
}

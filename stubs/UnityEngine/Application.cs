// Stand-in for Unity's Application, SceneManager, Time, Screen, Handheld and Debug. URLs, quits and
// logs are recorded, never acted on; a scene load takes effect at the end of the frame.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel
		{
			get { return Array.IndexOf(Engine.buildOrder, Engine.sceneName); }
		}

		public static string loadedLevelName
		{
			get { return Engine.sceneName; }
		}

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}

		public static void OpenURL(string url)
		{
			Engine.Record("url: " + url);
		}

		public static void Quit()
		{
			Engine.Record("quit");
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		internal static float time;
		internal static float unscaledTime;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum AndroidActivityIndicatorStyle
	{
		DontShow = -1,
		Large = 0,
		InversedLarge = 1,
		Small = 2,
		InversedSmall = 3
	}

	/// <summary>
	/// Both methods do nothing here; in Unity they set and start the platform's spinning activity
	/// indicator on iOS and Android.
	/// </summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Record("log: " + message);
		}

		public static void LogError(object message)
		{
			Engine.Record("error: " + message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForSecondsRealtime
	{
		internal float seconds;

		public WaitForSecondsRealtime(float time)
		{
			seconds = time;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.pendingScene = sceneName;
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			LoadScene(Engine.buildOrder[sceneBuildIndex]);
		}
	}
}

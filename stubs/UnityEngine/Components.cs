// Stand-in for the Unity components the scripts touch: Animation (the clip playing, by name),
// Camera, Canvas, AudioSource, Collision and UI.Text. Nothing is drawn or heard.
using System.Linq;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public string playing;

		public void CrossFade(string animation)
		{
			playing = animation;
		}

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}

		public bool IsPlaying(string animation)
		{
			return playing == animation;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The camera on the first active object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get { return Engine.objects.Where(g => g.active && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}
	}

	public enum RenderMode
	{
		ScreenSpaceOverlay,
		ScreenSpaceCamera,
		WorldSpace
	}

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public Camera worldCamera;
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}

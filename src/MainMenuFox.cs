/*
 * Keeps one named animation looping on this object by cross-fading back into it whenever it stops
 * playing.
 */
using UnityEngine;

public class MainMenuFox : MonoBehaviour {
	public string animationName;


	void Start () {
		GetComponent<Animation>().CrossFade(animationName);
	}
	
	void Update () {
		if (!GetComponent<Animation>().IsPlaying(animationName))
		{
			GetComponent<Animation>().CrossFade(animationName);
		}
	}
}

/*
 * Spins this object around its local up axis at 7 degrees per second and keeps the screen from
 * sleeping.
 */
using UnityEngine;

public class MenuCameraRotate : MonoBehaviour {
	

	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update () {
		transform.Rotate(Vector3.up * Time.deltaTime * 7);
	}
}

/*
 * Moves this object toward a random point near the object tagged "Player" for as long as isDead is
 * 0. The frame counter timethink counts down once per Update. When it reaches zero, the code picks
 * a new point, resets the counter, switches to the turn speeds and schedules WaitForTurn three
 * seconds later to restore the walk speeds. On every frame it keeps the walk animation running,
 * eases the rotation toward the point and moves toward it at AnimalSpeed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AttackScript : MonoBehaviour
{

	public int isDead;
	public int abForTime;
	public float totalTime;

	public float WalkSpeed;
	public float TurnSpeed;
	public float AnimalSpeed;
	public float AnimSpeed;
	public float AnimTurnSpeed;
	public float AnimWalkSpeed;
	public float distance;

	public Vector3 targetPosition;
	public int timethink;

	// for waypoints
	public Vector3 targetPos = Vector3.zero;
	public int ab;

	void Start ()
	{
		ab = 1;
		isDead = 0;
		totalTime = 8;
		distance = Vector3.Distance (transform.position, targetPos);
	}

	void Update ()
	{

		// nomal case
		if (isDead == 0) {
			// timethink defaults to 0, so the first frame already picks a target. The offsets on x
			// and z run from -400 to 399, and the new countdown runs from 200 to 299 frames.
			if (timethink <= 0) {
				targetPosition = new Vector3 (GameObject.FindGameObjectWithTag ("Player").transform.position.x + UnityEngine.Random.Range (-400, 400), 0, GameObject.FindGameObjectWithTag ("Player").transform.position.z + UnityEngine.Random.Range (-400, 400));
				timethink = UnityEngine.Random.Range (200, 300);
				AnimalSpeed = TurnSpeed;
				AnimSpeed = AnimTurnSpeed;

				Invoke ("WaitForTurn", 3);

			} else {
				timethink--;
			}

			if (!GetComponent<Animation> ().IsPlaying("walk")) {
				GetComponent<Animation> ().CrossFade ("walk", AnimSpeed);
			}

			// Setting the target's height to this object's own height keeps LookRotation level and
			// stops MoveTowards from climbing or sinking.
			targetPosition.y = transform.position.y;
			if (Vector3.Distance (transform.position, targetPosition) > 0) {
				Quaternion q = Quaternion.LookRotation (((targetPosition)-transform.position).normalized);
				transform.rotation = Quaternion.Lerp (transform.rotation, q,Time.deltaTime * 2);
			}
			transform.position = Vector3.MoveTowards (transform.position,targetPosition,Time.deltaTime * AnimalSpeed);

		}	
	}

	IEnumerator Wait ()
	{
		yield return new WaitForSeconds (2);
	}

	private void WaitForTurn ()
	{
		AnimalSpeed = WalkSpeed;
		AnimSpeed = AnimWalkSpeed;
	}
}

/*
 * Flies a bird toward one of three objects, tagged Random01 to Random03, which is picked once in
 * Start. While alive, the bird turns smoothly toward that object and moves forward. Once isDead is
 * nonzero, it plays the falling animation. Hitting a collider tagged Desert destroys the bird.
 */
using UnityEngine;

public class FlyingBirdAI : MonoBehaviour
{
	public int isDead;
	public GameObject targetObject;
	public float rotationSpeed;

	public float accelerate;

	public int rand;

	void Start ()
	{
		rand = Random.Range (0, 3);
		if (rand == 0) {
			targetObject = GameObject.FindGameObjectWithTag ("Random01");
		} else if (rand == 1) {
			targetObject = GameObject.FindGameObjectWithTag ("Random02");
		} else {
			targetObject = GameObject.FindGameObjectWithTag ("Random03");
		}

		isDead = 0;
		rotationSpeed = 1;
		accelerate = 1.8f;
	}

	void Update ()
	{
		if (isDead == 0) {
			GetComponent<Animation> ().CrossFade ("fly");

			Quaternion targetRotation = Quaternion.LookRotation (targetObject.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * rotationSpeed);

			Vector3 direction = targetObject.transform.position - transform.position;

			float dot = Vector3.Dot (direction.normalized, transform.forward);
			// Forward speed is accelerate plus the cosine of the angle between heading and target.
			// For example, 1.8 + 1 = 2.8 when facing the target and 1.8 - 1 = 0.8 when facing
			// away, so the bird slows while turning around.
			float Rotatevelocity = accelerate + (dot);
			transform.Translate (0, 0, Time.deltaTime * Rotatevelocity);
		}

		else {
			GetComponent<Animation> ().CrossFade ("deathGoToFall");
		}
	}

	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "Pos") {
		}
		if (col.gameObject.tag == "Desert") {
			Destroy (gameObject);
		}
	}
}

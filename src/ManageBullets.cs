/*
 * Component whose only method, Update, has an empty body.
 */
using UnityEngine;

public class ManageBullets : MonoBehaviour
{

	void Update()
	{
	}
}

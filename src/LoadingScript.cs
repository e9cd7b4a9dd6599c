using UnityEngine;

/// <summary>
/// Menu controller built on IMenuController; its own Start and Update bodies are empty.
/// </summary>
public class LoadingScript : IMenuController
{

	void Start()
	{

	}

	void Update()
	{
	}
}

/*
 * Any key or click loads SceneSelection, and Escape also quits.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
	public string loadTarget = "";

	void Update()
	{
		if (Input.anyKeyDown)
		{
			Application.LoadLevel ("SceneSelection");
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}

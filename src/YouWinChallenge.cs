using UnityEngine;

public class YouWinChallenge : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// The level advances when the win screen starts, and the unlock is set to the new level
		// right away.
		PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("level")+1);
		PlayerPrefs.SetInt("unlock",PlayerPrefs.GetInt("level"));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Win()
	{
		Application.LoadLevel (Application.loadedLevel);
	}
}

using UnityEngine;

public class Sound_Script : MonoBehaviour {

	public GameObject[] sound;
	void Awake () {
			
	}
	void Start () {
		// This runs immediately and then once every second for as long as the object exists.
		InvokeRepeating ("CallBack", 0, 1);
	}
	void CallBack()
	{
		Debug.Log ("Scene :"+Application.loadedLevelName);
		sound = GameObject.FindGameObjectsWithTag ("Sound");
		
		for (int i=0; i < sound.Length; i++) { 
			// Each pass after the first destroys that object, so only the first tagged object is
			// kept.
			if (i > 0) { 
				Destroy (sound[i]);
			} 
		} 
		// The music object is removed in scenes whose names match these patterns. Everywhere else
		// it persists across scene loads.
		if(Application.loadedLevelName.Contains("cup")||Application.loadedLevelName.Contains("ChallengeMode")||Application.loadedLevelName.Contains("Play"))
		{
			Destroy (gameObject);
		}
		else
		{
			DontDestroyOnLoad (this.transform.gameObject);
		}

	}
}

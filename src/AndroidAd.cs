using UnityEngine;

public class AndroidAd : MonoBehaviour {
static public AndroidJavaClass mainActivity = null;
	public static int count;
	// Use this for initialization
	void Start () {
		
		// The Java call is only made on Android, where the named activity class has to exist.
		if (Application.platform == RuntimePlatform.Android) {

			mainActivity = new AndroidJavaClass("com.ds.dShooter.MainActivity");
			mainActivity.CallStatic ("showAd");
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}

using UnityEngine;

public class mnb : MonoBehaviour {
static public AndroidJavaClass adjav = null;
	public static int count;
	// Use this for initialization
	void Start () {
		
		// The Java call is only made on Android, where the named activity class has to exist.
		if (Application.platform == RuntimePlatform.Android) {

			adjav = new AndroidJavaClass("com.ds.dShooter.MainActivity");
			adjav.CallStatic ("showAd");
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}

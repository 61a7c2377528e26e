using UnityEngine;

public class UniformController : MonoBehaviour {
	public GameObject head;
	public Texture2D[] headArr;
	// Use this for initialization
	void Start () {
		// headArr must hold at least one texture, and only the first is ever applied.
		head.gameObject.renderer.material.mainTexture=headArr[0];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

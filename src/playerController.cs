using UnityEngine;

public class playerController : MonoBehaviour {
	private Animator animator;
	// Use this for initialization
	void Start () {
		animator=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		float ver=Input.GetAxis("Vertical");
		float hor=Input.GetAxis("Horizontal");
		// Vertical input takes priority, so a diagonal input shows only the up or down direction.
		if(ver>0) //up
		{
			animator.SetInteger("Direction",2);
			

			
		}
		else if(ver<0) //down
		{
			animator.SetInteger("Direction",0);

		}
		else if(hor>0) //right
		{
			animator.SetInteger("Direction",1);

		}
		else if(hor<0) //left
		{
			animator.SetInteger("Direction",3);
		}
	}
}

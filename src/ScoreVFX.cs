/*
 * Pops a score label for lifeTime seconds, then destroys it. The sine phase runs from 0.5 to π, so
 * the scale starts near the middle, peaks at scale.max and ends at scale.min.
 */
using UnityEngine;

public class ScoreVFX : MonoBehaviour {
	
	public float lifeTime = 1;
	float timer;
	
	public FloatRange scale;
	
	void Start () {
	
	}
	
	void Update () {
		timer += Time.deltaTime;
		float t = timer / lifeTime;
		if (t > 1) {
			Destroy(gameObject);
		} else {
			// do some animation
			float scaleT = Mathf.Sin(t * (Mathf.PI - 0.5f) + 0.5f);
			scaleT *= (scale.max - scale.min);
			transform.localScale = (scale.min + scaleT) * Vector3.one;
		}
	}
}

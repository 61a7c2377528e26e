/*
 * Scores a ball hitting this collider. A value of zero or more removes the ball and spawns a
 * ScoreVFX showing X or the runs. Every ball hit then goes to Game.AddScore.
 */
using System;
using UnityEngine;

public class ScoreCollider : MonoBehaviour {
	
	public int value;
	
	void OnCollisionEnter2D (Collision2D c) {
		if (!c.collider.name.Contains("Ball")) {
			return;
		}
		if (value >= 0) {
			Destroy(c.collider.gameObject);
			// spawn a "four" or "six" VFX
			ScoreVFX vfx = Instantiate(Game.instance.scoreVFX, c.transform.position, Quaternion.identity) as ScoreVFX;
			if (value == 0) {
				vfx.GetComponentInChildren<TextMesh>().text = "X";
			} else if (value > 0) {
				vfx.GetComponentInChildren<TextMesh>().text = value.ToString();
			}
		}
		Game.AddScore(value);
		
	}
}

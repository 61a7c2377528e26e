/*
 * Scores a ball hitting this collider in the World Cup mode. Zero or more removes the ball and
 * spawns GameWorldCup's ScoreVFX labelled X or the runs. Every ball hit reaches
 * GameWorldCup.AddScore.
 */
using System;
using UnityEngine;

public class ScoreColliderWorldCup : MonoBehaviour {
	
	public int value;
	
	void OnCollisionEnter2D (Collision2D c) {
		if (!c.collider.name.Contains("Ball")) {
			return;
		}
		if (value >= 0) {
			Destroy(c.collider.gameObject);
			// spawn a "four" or "six" VFX
			ScoreVFX vfx = Instantiate(GameWorldCup.instance.scoreVFX, c.transform.position, Quaternion.identity) as ScoreVFX;
			if (value == 0) {
				vfx.GetComponentInChildren<TextMesh>().text = "X";
			} else if (value > 0) {
				vfx.GetComponentInChildren<TextMesh>().text = value.ToString();
			}
		}
		GameWorldCup.AddScore(value);
		
	}
}

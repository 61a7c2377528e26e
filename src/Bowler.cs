using UnityEngine;

/// <summary>
/// Bowls for the mode in the scene: while its innings is not over and no ball of ours is in play,
/// it waits delay seconds, then throws a ball and hands it to the mode.
/// </summary>
public class Bowler : MonoBehaviour {
	public Rigidbody2D ball;
	public Vector2 velocity = new Vector2(8f, 0f);
	public float delay = 1f;
	Rigidbody2D thrown;
	float timer;

	void Update () {
		if (Over() || thrown) {
			timer = 0;
			return;
		}
		timer += Time.deltaTime;
		if (timer < delay) {
			return;
		}
		thrown = Instantiate(ball, transform.position, Quaternion.identity) as Rigidbody2D;
		thrown.velocity = velocity;
		if (Game.instance) {
			Game.AddThrownBall(thrown);
		} else if (GameChallenge.instance) {
			GameChallenge.AddThrownBall(thrown);
		} else {
			GameWorldCup.AddThrownBall(thrown);
		}
	}

	// True also when no mode has a live instance.
	bool Over () {
		if (Game.instance) {
			return Game.Over;
		}
		if (GameChallenge.instance) {
			return GameChallenge.Over;
		}
		return !GameWorldCup.instance || GameWorldCup.Over;
	}
}

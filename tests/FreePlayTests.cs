/*
 * Checks free play through host commands: scoring and the high score, the score effect, bat
 * steering by touch, the batsman's direction from the axes, and the head texture.
 */
using UnityEngine;
using Xunit;

public class FreePlayTests {
	[Fact]
	public void InningsScoresEndsOnAnOutAndKeepsTheHighScore () {
		Play.Start("key", "load Play", "hit 4", "hit 6", "hit -1");
		Assert.Equal("10", Play.Text("Runs"));
		Assert.Equal("5.00", Play.Text("Over Strike Rate"));
		Assert.Equal("10", Play.Text("Over Total"));
		Play.Run("tap");
		Assert.Equal("10", Play.Text("High Score"));
		Assert.Equal("0", Play.Text("Runs"));
	}

	[Fact]
	public void HitShowsItsValueForItsLifeTimeAndOnlyABallScores () {
		Play.Start("key", "load Play", "hit 6");
		Assert.Equal("6", Play.Text("Text"));
		Play.Run("wait 1.1");
		Assert.Null(GameObject.Find("ScoreVFX(Clone)"));
		Play.Run("hit 0");
		Assert.Equal("X", Play.Text("Text"));
		Play.Run("tap");
		// A collider on the bat, not a ball, reaching a zone must neither score nor spawn an
		// effect.
		Collider2D bat = GameObject.Find("Bat").AddComponent<Collider2D>();
		GameObject.Find("Zone 4").SendMessage("OnCollisionEnter2D", new Collision2D { collider = bat });
		Assert.Equal("0", Play.Text("Runs"));
		Assert.Null(GameObject.Find("ScoreVFX(Clone)"));
	}

	[Fact]
	public void BatKeepsHeadingForTheLastTouchAtMaxSpeed () {
		Play.Start("key", "load Play", "touch 700 400", "wait 1");
		Vector2 velocity = GameObject.Find("Bat").GetComponent<Rigidbody2D>().velocity;
		// Pixel (700, 400) is world (0.83, 0.56) for the 1280 by 720 camera of size 5 at the
		// origin. From the bat at (3, -2), that gives the heading (-0.65, 0.76), and the expected
		// velocity is twice that.
		Assert.Equal(-1.29, velocity.x, 2);
		Assert.Equal(1.53, velocity.y, 2);
	}

	[Fact]
	public void VerticalInputWinsAndEachDirectionHasItsValue () {
		Play.Start("key", "load Play");
		foreach ((string vertical, string horizontal, int direction) in new[] { ("1", "1", 2), ("-1", "-1", 0), ("0", "1", 1), ("0", "-1", 3) }) {
			Play.Run("axis Vertical " + vertical, "axis Horizontal " + horizontal);
			Assert.Equal(direction, GameObject.Find("Batsman").GetComponent<Animator>().GetInteger("Direction"));
		}
	}

	[Fact]
	public void HeadWearsTheFirstTexture () {
		Play.Start("key", "load Play");
		Assert.Equal("Head 1", GameObject.Find("Head").renderer.material.mainTexture.name);
	}
}

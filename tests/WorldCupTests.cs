/*
 * Drives the World Cup chase through the host's commands and checks the scoreboard texts: reaching
 * the target wins, an out does not, and fifty balls end the innings.
 */
using UnityEngine;
using Xunit;

public class WorldCupTests {
	[Fact]
	public void ChaseIsWonAtTheTargetAndLostOnAnOut () {
		Play.Start("pref Target 10", "key", "load Worldcup");
		Assert.Equal("50", Play.Text("Balls"));
		Play.Run("hit 4");
		Assert.Null(GameObject.Find("Win Menu"));
		Play.Run("hit 6", "wait 0.02");
		Assert.NotNull(GameObject.Find("Win Menu"));
		// Two balls were bowled, a 4 then a 6, so the count drops from 50 to 48.
		Assert.Equal("48", Play.Text("Balls"));
		Play.Run("load Worldcup", "hit 4", "hit -1");
		Assert.Null(GameObject.Find("Win Menu"));
		Assert.Equal("10", Play.Text("Over Total"));
		Play.Run("pref Target 100", "tap");
		Assert.Equal("", Play.Text("Over Total"));
		// Fifty balls short of the target end the innings, and no more are bowled.
		for (int i = 0; i < 50; i++) {
			Play.Run("hit 1");
		}
		Play.Run("wait 2");
		Assert.Equal("50", Play.Text("Over Runs"));
		Assert.Equal("0", Play.Text("Balls"));
		Assert.Null(GameObject.Find("Ball(Clone)"));
	}
}

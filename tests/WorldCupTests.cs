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
		Assert.Equal("48", Play.Text("Balls"));
		Play.Run("load Worldcup", "hit 4", "hit -1");
		Assert.Null(GameObject.Find("Win Menu"));
		Assert.Equal("10", Play.Text("Over Total"));
		Play.Run("tap");
		Assert.Equal("", Play.Text("Over Total"));
	}
}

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
}

/*
 * Checks challenge mode through typed host commands. A level is won by its own run of hits only, a
 * lost innings shows its total, and the interstitial appears on the first and third game over.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ChallengeTests {
	[Fact]
	public void TwoFoursWinLevelZeroAndUnlockTheNext () {
		// key moves from the menu to scene selection before ChallengeMode loads; wait 0.02 then
		// runs one frame after the second hit.
		Play.Start("key", "load ChallengeMode", "hit 4", "hit 4", "wait 0.02");
		Assert.NotNull(GameObject.Find("Win Menu"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlock"));
	}

	[Fact]
	public void OutWithoutAWinShowsTheRuns () {
		Play.Start("pref Target 25", "key", "load ChallengeMode", "hit 4", "hit 0");
		Assert.Equal("4", Play.Text("Over Total"));
	}

	// The shortest run of hits that wins the level, then one that does not.
	[Theory]
	[InlineData(0, "4 4", "4 1 4")]
	[InlineData(1, "6 6", "6 4 6")]
	[InlineData(2, "6x8 2", "6x8")]
	[InlineData(3, "1x50", "1x49")]
	[InlineData(4, "6 4", "6 2")]
	[InlineData(5, "6x8 2", "2x25")]
	[InlineData(6, "6x16 4", "2x50")]
	[InlineData(7, "6x6", "6x5 4 6")]
	[InlineData(8, "6x33 2", "6x33")]
	[InlineData(9, "6x50", "6x49 4")]
	[InlineData(10, "", "4 4 6x50")]
	[InlineData(-1, "", "4 4 6x50")]
	public void EachChallengeIsWonByItsRuleOnly (int level, string win, string lose) {
		Play.Start();
		if (win != "") {
			string[] hits = Hits(win);
			Play.Run("pref level " + level, "load ChallengeMode");
			// Every hit but the last must leave the Win Menu hidden. The last one, then hit -1,
			// must show it while the game-over total stays empty.
			Play.Run(hits[..^1]);
			Assert.Null(GameObject.Find("Win Menu"));
			Play.Run(hits[^1], "hit -1");
			Assert.NotNull(GameObject.Find("Win Menu"));
			Assert.Equal("", Play.Text("Over Total"));
		}
		Play.Run("pref level " + level, "load ChallengeMode");
		Play.Run(Hits(lose));
		Assert.Null(GameObject.Find("Win Menu"));
	}

	// "6x3" stands for three hits of 6.
	static string[] Hits (string run) {
		// Each word is a value with an optional xN repeat, so 6x8 2 gives eight hit 6 commands,
		// then one hit 2.
		return run.Split(' ').SelectMany(h => Enumerable.Repeat("hit " + h.Split('x')[0], h.Contains('x') ? int.Parse(h.Split('x')[1]) : 1)).ToArray();
	}

	[Fact]
	public void InterstitialShowsOnTheFirstAndThirdGameOver () {
		StringWriter log = Play.Start("key", "load ChallengeMode");
		int[] shown = new int[3];
		for (int i = 0; i < 3; i++) {
			Play.Run("hit 0", "tap");
			// The log holds all output since Play.Start, so each count is a running total.
			shown[i] = Regex.Matches(log.ToString(), "Interstitial shown").Count;
		}
		Assert.Equal(new[] { 1, 1, 2 }, shown);
		Assert.DoesNotContain("has no receiver", log.ToString());
	}
}

/*
 * Checks the menu: any key goes to scene selection and escape quits, the Android ad call happens
 * on Android only, and exactly one Music object survives scene loads.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void AnyKeyLoadsSceneSelectionAndEscapeQuits () {
		Play.Start("key");
		Assert.Equal("SceneSelection", Application.loadedLevelName);
		Assert.False(Engine.quit);
		Play.Start("escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void AdActivityIsCalledOnAndroidOnly () {
		Assert.DoesNotContain("showAd", Play.Start().ToString());
		Application.platform = RuntimePlatform.Android;
		string log = Play.Start().ToString();
		// The platform is static, so it is set back for the tests that follow.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Assert.Single(Regex.Matches(log, "showAd"));
	}

	[Fact]
	public void MusicIsRemovedInPlayAndKeptFromTheMenu () {
		Play.Start("key", "load Play", "wait 1");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Sound"));
		Play.Run("escape", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		GameObject music = GameObject.Find("Music");
		Play.Run("key", "wait 1");
		Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("Sound"));
	}

	[Fact]
	public void ExtraMusicObjectsAreDestroyed () {
		Play.Start();
		GameObject music = GameObject.Find("Music");
		// Two copies carry the Sound tag; after one frame only the first Music object remains.
		Object.Instantiate(music, Vector3.zero, Quaternion.identity);
		Object.Instantiate(music, Vector3.zero, Quaternion.identity);
		Play.Run("wait 0.02");
		Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("Sound"));
	}
}

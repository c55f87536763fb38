/*
 * Checks the main menu through Program's command lines: the fade and the white ball's push, the
 * sound switch kept in PlayerPrefs, the buttons that load the game or the credits, the quit panel
 * and the interstitial.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void TheMenuFadesInThenPushesItsWhiteBallAfterThreeSeconds()
	{
		// 140 frames are 2.8 s and 170 are 3.4 s, on either side of the three seconds at which the
		// push is expected.
		Do("frames 140");
		Assert.True(GUI.color.a > 0);
		Assert.Equal(0, Get<Rigidbody>("white").velocity.x);
		Do("frames 30");
		Assert.Equal(0, GUI.color.a);
		Assert.Equal(20, Get<Rigidbody>("white").velocity.x, 3);
	}

	[Fact]
	public void SoundIsOnAtTheFirstStartThenSwitchesAndIsKept()
	{
		// PlayerPrefs lives in static memory, so both keys are reset before the level is reloaded.
		PlayerPrefs.SetInt("is_first time game install ", 0);
		PlayerPrefs.SetInt("sound", 0);
		Do("load MainMenu", "frames 1");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Shown("soundOnBtn"));
		Assert.False(Shown("soundOffBtn"));
		Do("send MenuSoundOnOff MusicOnOff", "load MainMenu", "frames 1");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.True(Shown("soundOffBtn"));
		Assert.False(Shown("soundOnBtn"));
		Do("send MenuSoundOnOff MusicOnOff");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Shown("soundOnBtn"));
	}

	[Theory]
	[InlineData("ButtonPractice", true)]
	[InlineData("Button2Player", false)]
	public void PracticeAndTwoPlayersLoadTheGame(string button, bool onePlayer)
	{
		Do("send Button_Click_Listener " + button, "frames 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(onePlayer, Button_Click_Listener.is_Oneplayer);
		Assert.Equal(!onePlayer, Shown("player1"));
	}

	[Fact]
	public void EscapeOpensTheQuitPanelWithAnAdAndYesQuits()
	{
		// Escape is cleared after the first frame, so it counts as one press; the 20 frames give
		// the panel and the ad time to appear.
		Do("key Escape", "frames 20");
		Assert.True(Shown("quitPanel"));
		Assert.Contains("ad asked for", log.ToString());
		Do("key Escape", "frames 1");
		Assert.False(Shown("quitPanel"));
		Do("send Button_Click_Listener Yes");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void CreditsRunTheMenuMusicAndEscapeGoesBack()
	{
		Do("send creditsButton OnMouseDown");
		Assert.Equal("Menu_camera_creditsRun", Get<Animation>("menucam").playing);
		Do("load credits", "frames 1");
		Assert.True(Get<AudioSource>("MainMenuMusic").isPlaying);
		Do("key Escape", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheInterstitialShowsOnceLoaded()
	{
		Do("frames 5");
		// Exactly one log line must report the shown interstitial within five frames.
		Assert.Single(log.ToString().Split('\n'), l => l.Contains("interstitial pool-interstitial shown"));
	}
}

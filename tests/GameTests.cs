/*
 * Plays the game level through Program's command lines and checks the results. Most tests first
 * send a menu button to Button_Click_Listener, which loads the game. They then step frames of 0.02
 * s scaled time, feed input, collisions and triggers, and read positions, UI state, time scale and
 * the log. Input set by a command lasts only for the next frame, because the player loop clears it
 * at each frame's end, so each input line is followed by frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, expected + " != " + actual);
	}

	[Fact]
	public void AGameStartsRacked()
	{
		// The send runs outside a frame, so the level loads at once; two frames then run Start and
		// the first updates before positions are read.
		Do("send Button_Click_Listener ButtonPractice", "frames 2");
		Near(new Vector3(6.5f, 1.7f, -9.2f), Program.Get("1").transform.position);
		Near(new Vector3(10, 1.7f, -7.2f), Program.Get("15").transform.position);
		Near(new Vector3(-7.9f, 4.5f, -9.2f), Program.Get("white").transform.position);
		Near(new Vector3(0.795f, 0.95f, 0), Program.Get("15_icon").transform.position);
		Assert.True(Get<MouseOrbit>("Main Camera").enabled);
		Assert.True(Get<AudioSource>("GameMusic").isPlaying);
		Assert.False(Get<Renderer>("cue").enabled);
		// 50 frames are 1 s of game time at timeScale 1, after which the cue's renderer is
		// expected to be back on.
		Do("frames 50");
		Assert.True(Get<Renderer>("cue").enabled);
	}

	/// <summary>
	/// A touch at x 700, on the right of the 800-pixel-wide Screen, gives no turn, while one at x
	/// 100 turns the camera as the mouse does.
	/// </summary>
	[Theory]
	[InlineData("WindowsPlayer", null, 5)]
	[InlineData("Android", "touch 100 100 Moved", 5)]
	[InlineData("Android", "touch 700 100 Moved", 0)]
	public void MouseOrTouchOnTheTableOrbitsTheCamera(string platform, string touch, float turn)
	{
		Do("send Button_Click_Listener ButtonPractice", "frames 2", "platform " + platform);
		Transform cam = Program.Get("Main Camera").transform;
		float before = cam.eulerAngles.y;
		// With no touch, "frames 0" runs no frame and only fills the slot; the Mouse X axis holds
		// for the single frame that follows.
		Do("axis Mouse X 1", touch ?? "frames 0", "frames 1");
		Assert.Equal(before + turn, cam.eulerAngles.y, 3);
		Assert.Equal(100, (cam.position - Program.Get("white").transform.position).magnitude, 3);
	}

	[Fact]
	public void HoldingTheShootButtonBuildsPowerThenStrikesAlongTheAim()
	{
		Do("send Button_Click_Listener ButtonPractice", "frames 60", "axis Mouse X 9", "frames 1");
		Do("send menubtns BallShootDown", "frames 10");
		// Ten frames (0.2 s) of holding bring the value to 0.5, and twenty more bring it to 1.
		Assert.Equal(0.5f, Get<Slider>("forceSlider").value, 3);
		Do("frames 20");
		Assert.Equal(1, Get<Slider>("forceSlider").value, 3);
		Do("send menubtns BallShootUp", "frames 1");
		Near(Program.Get("Main Camera").transform.forward * 40, Get<Rigidbody>("white").velocity);
		Assert.False(Shown("shootBtn"));
	}

	[Fact]
	public void PracticeTakesShotsInARow()
	{
		Do("send Button_Click_Listener ButtonPractice", "frames 60");
		Shoot();
		Assert.True(Shown("shootBtn"));
		Shoot();
		Assert.True(Shown("shootBtn"));
		Assert.True(Get<whiteball>("white").is_firstplayer);
	}

	[Fact]
	public void TheTurnPassesAfterAMissAndStaysAfterAPotOfOnesOwn()
	{
		Do("send Button_Click_Listener Button2Player", "frames 60");
		Shoot();
		Assert.True(Shown("shootBtn"));
		Assert.True(Shown("player2"));
		Assert.False(Shown("player1"));
		// hit sends OnCollisionEnter to both objects, and enter sends OnTriggerEnter to each with
		// the other's collider.
		Shoot("hit white 3", "enter 3 abyss");
		Assert.True(Shown("player2"));
		Assert.True(Shown("solid"));
		Shoot("hit white 4");
		Assert.True(Shown("player1"));
		Assert.True(Shown("strip"));
	}

	[Fact]
	public void TheEightAfterSevenWinsThenTheGameIsOver()
	{
		Do("send Button_Click_Listener Button2Player", "frames 2");
		otherBalls.first_time_ball_inpocket = true;
		otherBalls.counter1 = 7;
		Do("enter 8 abyss");
		Assert.True(Shown("player1win"));
		// 151 frames (3.02 s) pass before the win texture gives way to the game-over window, which
		// stops time.
		Do("frames 151");
		Assert.False(Shown("player1win"));
		Assert.True(Shown("gameover_guiwindow"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("ad asked for", log.ToString());
	}

	[Theory]
	[InlineData("WindowsPlayer", "abyss", "button Fire1")]
	[InlineData("Android", "room", "touch 1 1 Ended")]
	public void TheWhiteOffTheTableIsInHandUntilPlaced(string platform, string where, string place)
	{
		// The axis of 100 lasts only for the first of the five frames, since input is cleared at
		// the end of each frame.
		Do("send Button_Click_Listener ButtonPractice", "frames 2", "platform " + platform, "enter white " + where, "axis Mouse X 100", "frames 5");
		Assert.True(Shown("ballinhand"));
		Near(new Vector3(17, 0, -2.4f), Program.Get("white").transform.position);
		Do(place, "frames 1");
		Assert.False(Shown("ballinhand"));
		Near(new Vector3(0, 0, 0), Get<Rigidbody>("white").velocity);
	}

	[Fact]
	public void TheTopCameraButtonZooms()
	{
		Do("send Button_Click_Listener ButtonPractice", "frames 1", "send Button_Click_Listener ButtonCamtop", "frames 100");
		Assert.True(Camera.main.fieldOfView > 89.9f);
		Camera.main.fieldOfView = 60;
		Do("frames 1");
		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Fact]
	public void PauseStopsTimeWithAnAdAndResumes()
	{
		// 38 frames (0.76 s) leave timeScale at 1, and three more (0.82 s) reach 0; at 0,
		// deltaTime is 0, so game time, Invoke and waits stop.
		Do("send Button_Click_Listener ButtonPractice", "frames 1", "send Button_Click_Listener ButtonPause", "frames 38");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("ad asked for", log.ToString());
		Do("frames 3");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("onpause_guiwindow"));
		Do("send Button_Click_Listener ButtonPause");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("onpause_guiwindow"));
		Do("send Button_Click_Listener ButtonPause", "frames 10", "send Button_Click_Listener ButtonResume", "frames 50");
		Assert.Equal(1, Time.timeScale);
		Do("send Button_Click_Listener ButtonPause");
		Assert.True(Shown("onpause_guiwindow"));
	}

	[Theory]
	[InlineData("ButtonResume", 1)]
	[InlineData("ButtonRetry", 1)]
	[InlineData("ButtonRestart", 1)]
	[InlineData("ButtonMainmenu", 0)]
	public void PauseButtonsBringTimeBack(string button, int level)
	{
		// After 50 frames time is stopped, so each button has to restore timeScale itself; the
		// send runs outside a frame, so a level it loads is loaded at once.
		Do("send Button_Click_Listener ButtonPractice", "frames 1", "send Button_Click_Listener ButtonPause", "frames 50");
		GameObject white = Program.Get("white");
		Do("send Button_Click_Listener " + button);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(level, Application.loadedLevel);
		// The old white ball converts to true only while it is not destroyed, so only Resume keeps
		// the level.
		Assert.Equal(button == "ButtonResume", (bool)white);
	}

	[Fact]
	public void GameOverShowsAndHidesItsWindow()
	{
		// No frame runs between the two sends: the level load has woken the scripts with Awake,
		// but Start has not run yet.
		Do("send Button_Click_Listener ButtonPractice", "send GameOver GameOverShow");
		Assert.True(Shown("gameover_guiwindow"));
		Do("send GameOver GameOverHide");
		Assert.False(Shown("gameover_guiwindow"));
	}

	[Fact]
	public void MusicSwitchesOnAndOff()
	{
		Do("send MainMenuMusic MainMenuMusicOn");
		Assert.True(Get<AudioSource>("MainMenuMusic").isPlaying);
		Do("send MainMenuMusic MainMenuMusicOff", "send Button_Click_Listener ButtonPractice", "send GameMusic GameMusicOn");
		Assert.True(Get<AudioSource>("GameMusic").isPlaying);
		Do("send GameMusic GameMusicOff", "send Music StopMusic");
		Assert.False(Get<AudioSource>("GameMusic").isPlaying);
		Assert.Equal(0, AudioListener.volume);
		Do("send Music PlayMusic");
		Assert.Equal(1, AudioListener.volume);
	}

	[Theory]
	[InlineData(true, "audioVictory")]
	[InlineData(false, "audioDefeat")]
	public void TheResultSoundPlaysVictoryOrDefeat(bool victory, string clip)
	{
		Do("send Button_Click_Listener ButtonPractice");
		Get<ResultSoundPlayer>("ResultSoundPlayer").playSoundOfVictory(victory);
		AudioSource audio = Get<AudioSource>("ResultSoundPlayer");
		Assert.Equal(clip, audio.clip.name);
		Assert.Equal(2, audio.volume);
		Assert.True(audio.isPlaying);
		Get<ResultSoundPlayer>("ResultSoundPlayer").resetGame();
		Assert.False(audio.isPlaying);
	}
}

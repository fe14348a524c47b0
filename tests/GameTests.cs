// Each test loads the example's scene, presses keys and lets time pass through the host's calls, then
// reads the texts, the scene and what was printed. The engine's state is static, so one class runs them
// one after another.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	readonly StringWriter output = new StringWriter();
	readonly animation3 game;

	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own output buffer and a
	/// scene that NewScene has cleared of the previous test's objects, routines, keys and time.
	/// </summary>
	public GameTests () {
		Console.SetOut(output);
		game = Program.LoadScene();
	}

	/// <summary>
	/// A token with no frames left still goes through Program.Play after a quit, but its loop
	/// checks quitRequested first, so it runs no frames.
	/// </summary>
	static void Play (string keys) {
		foreach (var key in keys.Split(' ')) {
			Program.Play(key);
		}
	}

	string Printed => output.ToString();

	/// <summary>
	/// Find returns only active objects still in the scene, so this gives null once the practice
	/// hand is made inactive or destroyed.
	/// </summary>
	static Animation PracticeHand => GameObject.Find("practice hand").GetComponent<Animation>();

	[Fact]
	public void ARoundInOrderScores () {
		// Each key token runs six frames of 1/60 s, so presses are 0.1 s apart and a round of four
		// spans 0.4 s, which matches the expected 400ms.
		Play("; l k j ; l k j");
		Assert.Equal("2", game.scoreText.text);
		Assert.Equal("2", game.streakText.text);
		Assert.Equal("last point: 400ms", game.pointTimeText.text);
		foreach (var finger in new[] { "pinkya", "ringa", "middlea", "pointera" }) {
			Assert.Contains("sound: hand/" + finger, Printed);
		}
	}

	[Fact]
	public void AKeyOutOfTurnIsAMiss () {
		Play("; l k j l");
		Assert.Equal("0", game.streakText.text);
		Assert.Equal(0, game.streak);
		Assert.Contains("log: FAIL", Printed);
	}

	[Fact]
	public void SixtyBringsTheWoodDesk () {
		game.score = 59;
		Play("; l k j");
		Assert.NotNull(GameObject.Find("crappywooddesk(Clone)"));
		Assert.Equal("UPGRADE!", game.infoText.text);
		Assert.True(game.blanddesk.renderer.enabled);
		// A number token runs Math.Round(1.5 * 60) = 90 frames with no key pressed.
		Play("1.5");
		Assert.False(game.blanddesk.renderer.enabled);
		Assert.Equal("", game.infoText.text);
	}

	[Fact]
	public void AHundredBringsConfettiThatGoesAfterFiveSeconds () {
		game.score = 99;
		Play("; l k j");
		Assert.NotNull(GameObject.Find("confetti(Clone)"));
		Assert.Contains("sound: hand/partyhorna", Printed);
		Assert.Equal("100!", game.celebrationText.text);
		// 4.8 s is 288 frames and 0.2 s is 12 more; with the up to five frames left in the last
		// key's block, these waits fall on either side of five seconds.
		Play("4.8");
		Assert.NotNull(GameObject.Find("confetti(Clone)"));
		Play("0.2");
		Assert.Null(GameObject.Find("confetti(Clone)"));
	}

	[Fact]
	public void TenInARowIsACombo () {
		game.streak = 9;
		Play("; l k j");
		Assert.Equal("10 POINT COMBO", game.infoText.text);
	}

	[Fact]
	public void APerfectHundredShowsWhileTheTapsGoOn () {
		game.score = 99;
		game.streak = 99;
		Play("; l k j ; l k j ; l k j ; l k j ; l k j");
		Assert.Equal("100 IN A ROW \n OUTSTANDING!", game.infoText.text);
		Play("; l k j ; l k j ; l k j ; l k j");
		Assert.Equal("PERFECT 100!", game.infoText.text);
	}

	[Fact]
	public void EscapeYesYesTweetsTheScoreAndQuits () {
		// The 2 lets 120 frames pass between the round and escape.
		Play("; l k j 2 escape y y");
		Assert.Contains("open: https://twitter.com/intent/tweet?&text=I%20just%20got%201%20pts%20in%202%20seconds%20on%20", Printed);
		// Application.Quit prints quit and sets quitRequested, after which no more frames run, so
		// nothing can print after it.
		Assert.EndsWith("quit", Printed.TrimEnd());
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void PracticeHandCrossFadesEachFingerOnItsLayerForAnEighthOfTheDefaultClip () {
		Play(";");
		Assert.Contains("practice hand: crossfade pinky", Printed);
		Assert.Contains("sound: practice hand/pinkya", Printed);
		Assert.Equal(1, PracticeHand["pinky"].layer);
		Assert.Equal(WrapMode.PingPong, PracticeHand.wrapMode);
		Assert.DoesNotContain("practice hand: stop pinky", Printed);
		// The ; token covers only 0.1 s, under an eighth of the 1 s clips that Animate gives; 0.05
		// s (3 frames) more passes 0.125 s.
		Play("0.05");
		Assert.Contains("practice hand: stop pinky", Printed);
	}

	[Fact]
	public void AnimationPlaysPinky () {
		Play(";");
		Assert.Contains("practice hand: play pinky", Printed);
	}

	[Fact]
	public void Animation2PlaysTheDefaultClipAndLogsPinky () {
		Play(";");
		// Animate makes the practice hand's first clip, pointer, its default clip, so a Play with
		// no name starts pointer.
		Assert.Contains("practice hand: play pointer", Printed);
		Assert.Contains("log: pinky", Printed);
	}

	[Fact]
	public void AnimationSpeedSetsEveryClipsSpeed () {
		// One frame is enough because Engine.Frame calls Start on every enabled script that has
		// not started yet.
		Engine.Frame(1 / 60f);
		foreach (AnimationState state in PracticeHand) {
			Assert.Equal(2, state.speed);
		}
	}

	[Fact]
	public void ClockShowsTheTimeSinceItWoke () {
		// The clock is added while LoadScene runs at time 0, so this single frame puts Time.time
		// 75.45 s after it woke.
		Engine.Frame(75.45f);
		Assert.Equal("01:15:04", game.clockText.text);
	}

	[Fact]
	public void CursorIsHiddenAndLockedOnLoad () {
		// No frame has run here, so the change must come from Awake, which AddComponent calls at
		// once on an active scene object, and not from Start.
		Assert.False(Screen.showCursor);
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void CameraTurnsToItsDefaultRotationOnTheThirdFrame () {
		Engine.Frame(1 / 60f);
		Engine.Frame(1 / 60f);
		// The first read of transform adds a Transform, whose eulerAngles start at the default
		// Vector3.
		Assert.Equal(default(Vector3), game.mainCamera.transform.eulerAngles);
		Engine.Frame(1 / 60f);
		Assert.Equal(new Vector3(38, -90, 0), game.mainCamera.transform.eulerAngles);
	}

	[Fact]
	public void MovieLoopsOnTheScreenAndPlays () {
		Engine.Frame(1 / 60f);
		var movie = (MovieTexture)GameObject.Find("screen").renderer.material.mainTexture;
		Assert.True(movie.loop);
		Assert.Contains("movie: playing", Printed);
	}

	[Fact]
	public void ANextFingerWithinTwoFramesIsAMiss () {
		// Driving Engine.Frame directly puts l two frames after the pinky press, where
		// Program.Play would have placed them six frames apart.
		Engine.Frame(1 / 60f, ";");
		Engine.Frame(1 / 60f);
		Engine.Frame(1 / 60f, "l");
		Assert.Contains("log: FAIL", Printed);
		Assert.False(game.ringdown);
	}

	[Fact]
	public void FortyInARowIsOnFireUntilAMiss () {
		game.streak = 39;
		Play("; l k j");
		Assert.NotNull(GameObject.Find("onfire"));
		Assert.Contains("sound: hand/onfirestarta", Printed);
		Play(";");
		Assert.Contains("sound: hand/onfiretapa", Printed);
		Play(";");
		Assert.Contains("log: PINKYFAIL", Printed);
		Assert.Contains("sound: hand/onfireenda", Printed);
		Assert.Null(GameObject.Find("onfire"));
		Assert.False(game.isOnFire);
	}

	[Fact]
	public void PowerBarFallsWithThePointTime () {
		Play("; l k j ; l k j");
		Assert.Equal(300, game.powerBar.pixelInset.height);
		Play("2 ; l k j");
		Assert.Equal(0, game.powerBar.pixelInset.height);
	}

	[Fact]
	public void LaterScoresRemoveTheWoodDeskAndTheDevilDesk () {
		game.score = 59;
		Play("; l k j");
		// Setting score between rounds moves the game to the next reward threshold without playing
		// the points in between.
		game.score = 124;
		Play("; l k j 1.5");
		Assert.Null(GameObject.Find("crappywooddesk(Clone)"));
		Assert.NotNull(GameObject.Find("nicewooddesk(Clone)"));
		game.score = 665;
		Play("; l k j");
		Assert.NotNull(GameObject.Find("666(Clone)"));
		Play("; l k j");
		Assert.Null(GameObject.Find("666(Clone)"));
	}

	[Fact]
	public void FourThousandAndOneEndsARun () {
		game.score = 4000;
		Play("; l k j 1.5");
		Assert.Equal(0, game.score);
		Assert.Equal("0", game.scoreText.text);
		Assert.Equal("★", game.starText.text);
		Assert.Equal(Color.white, game.scoreText.material.color);
		Assert.Equal(Color.white, game.clockText.material.color);
		Assert.Equal(game.handshader, game.lowarm.renderer.material);
	}

	[Fact]
	public void TheTweetTellsOfTheLastRewardOnly () {
		// tweet is called directly, with no frame run, so the message reflects only the flags set
		// on the game.
		game.tweet();
		Assert.Contains("seconds%20on%20http", Printed);
		game.hasWoodDesk = true;
		game.hasNiceWoodDesk = true;
		game.tweet();
		Assert.Contains("seconds%20and%20earned%20myself%20a%20slightly%20nicer%20desk%20on%20http", Printed);
	}

	[Fact]
	public void NoClosesTheOverlayOrQuitsWithoutTweeting () {
		Play("escape n");
		Assert.False(game.blackout.enabled);
		Assert.Equal("", game.infoText.text);
		Assert.False(Engine.quitRequested);
		Play("escape y escape escape n");
		Assert.False(game.blackout.enabled);
		Assert.False(Engine.quitRequested);
		Play("escape y n");
		Assert.True(Engine.quitRequested);
		Assert.DoesNotContain("open:", Printed);
	}

	[Fact]
	public void YesAndNoDoNothingWhileTheOverlayIsClosed () {
		Play("y n");
		Assert.Equal("", game.infoText.text);
		Assert.False(Engine.quitRequested);
		Play("escape");
		Assert.Equal("QUIT? Y/N", game.infoText.text);
	}
}

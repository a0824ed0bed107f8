/*
 * Drives the game through the Play helpers as a player would, one test per job, and checks screen
 * lines, the console log, saved prefs and a few game statics. Each test begins with Fresh, so
 * prefs and statics are reset and no state carries between tests. The waits are matched to the
 * scene's own timings, so changing a delay in the game means changing the waits here.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test a job of the design's list, played through the start's scenes.</summary>
public class JobTests
{
	[Fact]
	public void TitleComesUpAtLaunch()
	{
		Fresh(Program.Game);
		Wait(0.1f);
		// After 0.1 s the title and badge lines still contain " x0.", the round clock starts at
		// 15.00, and the music is already playing at its title volume.
		Assert.Contains(" x0.", Line("title"));
		Assert.Contains(" x0.", Line("badge"));
		Assert.Equal("15.00", Text("time"));
		Assert.Contains("title volume", Line("bgMusic"));
		Assert.Contains("playing", Line("bgMusic"));
		Assert.True(Shown("guideNinja"));
	}

	[Fact]
	public void GuideLeadsIntoTheRound()
	{
		Fresh(Program.Game);
		Wait(3);
		Tap("guideNinja");
		// Tapping the guide figure before instruction1 is dismissed must not score.
		Assert.Equal("0", Text("score"));
		Tap("instruction1");
		Assert.False(Shown("instruction1"));
		Tap("guideNinja");
		Assert.Equal("1", Text("score"));
		Assert.Contains("plays attack", Line("guideAttack"));
		// The start button and the third instruction appear only after the guide's attack, within
		// 1.3 s.
		Wait(1.3f);
		Assert.True(Shown("startButton"));
		Assert.True(Shown("instruction3"));
		Tap("startButton");
		// The cameraFade line is shown only while its fade alpha is above zero, so this checks
		// that the fade began on the tap.
		Assert.Contains("fade alpha", Line("cameraFade"));
		Wait(0.5f);
		Assert.True(GameControl.isStart);
		Assert.False(Shown("title"));
		Assert.Equal(3, Figures().Length);
	}

	[Fact]
	public void FindingTheOddFigureScoresAndBringsTheNextGroup()
	{
		Fresh(Program.Game);
		StartRound();
		// Takes the position part of the figure's line, e.g. "IndexNinja(Clone) (120, -40): plays
		// x" gives " (120, -40)", so the attack must appear at the found figure's spot as "attack
		// (120, -40): plays attack".
		string slot = Line("IndexNinja(Clone)").Split(':')[0].Replace("IndexNinja(Clone)", "");
		Tap("IndexNinja(Clone)");
		Tap("IndexNinja(Clone)");
		Assert.Equal("1", Text("score"));
		Assert.Equal("attack" + slot + ": plays attack", Line("attack"));
		Assert.Contains("sound: attack", Log.ToString());
		Wait(0.3f);
		// The found group is gone within 0.3 s, and the next three figures are in place by 0.7 s
		// after the tap.
		Assert.Empty(Figures());
		Wait(0.4f);
		Assert.Equal(3, Figures().Length);
	}

	[Fact]
	public void WrongTapExplodesEveryFigureAndEndsTheRound()
	{
		Fresh(Program.Game);
		StartRound();
		Tap("OtherNinja(Clone)");
		// One wrong tap turns every figure to the boom clip and ends the round at once; the defeat
		// banner comes up centred by 1.1 s, with no time-over banner.
		Assert.All(Figures(), line => Assert.EndsWith("plays boom", line));
		Assert.True(GameControl.isOver);
		Wait(1.1f);
		Assert.Equal("defeate(Clone) (0, 0): defeate", Line("defeate(Clone)"));
		Assert.False(Shown("timeOver(Clone)"));
	}

	[Fact]
	public void TimeOutWarnsThenEndsTheRound()
	{
		Fresh(Program.Game);
		StartRound();
		// By 10.5 s into the 15 s round the side warnings are up while play goes on; 5.1 s more
		// runs the clock to 0.00 and ends it with the time-over banner instead of the defeat one.
		Wait(10.5f);
		Assert.True(Shown("leftWarning(Clone)"));
		Assert.True(Shown("rightWarning(Clone)"));
		Assert.True(GameControl.isStart);
		Wait(5.1f);
		Assert.Equal("0.00", Text("time"));
		Assert.True(GameControl.isOver);
		Assert.True(Shown("timeOver(Clone)"));
		Assert.False(Shown("defeate(Clone)"));
		Assert.False(Shown("leftWarning(Clone)"));
	}

	[Fact]
	public void ResultsAreShownSavedAndLeftForTheTitle()
	{
		Fresh(Program.Game);
		StartRound();
		Tap("IndexNinja(Clone)");
		Wait(0.7f);
		Tap("OtherNinja(Clone)");
		Wait(3.2f);
		Assert.Equal("PlayerGrade (0, 100): \"1\"", Line("PlayerGrade"));
		Assert.Equal("1", Text("BestGrade1"));
		Assert.True(Shown("newrecord"));
		// Split on '(' and ',' turns "leftDoor(Clone) (-160, 0)..." into "leftDoor", "Clone) ",
		// "-160", so index 2 is the door's x.
		Assert.Equal("-160", Line("leftDoor(Clone)").Split('(', ',')[2]);
		Assert.Contains("sound: death", Log.ToString());
		Assert.Contains("sound: doorClose", Log.ToString());
		Assert.Contains("result volume", Line("bgMusic"));
		Tap("back");
		Wait(1.2f);
		// After back the grade line moves to y 1300, and a new Build that keeps prefs still reads
		// a best of 1, so the score was saved.
		Assert.Contains("(0, 1300)", Line("PlayerGrade"));
		Assert.False(Shown("leftDoor(Clone)"));
		Assert.False(Shown("defeate(Clone)"));
		Assert.True(Shown("title"));
		Build(Program.Game);
		Assert.Equal("1", Text("BestGrade1"));
	}

	[Fact]
	public void PauseFreezesTheRoundUntilContinueAndMenuReturnsToTheTitle()
	{
		Fresh(Program.Game);
		// Pause does nothing before a round starts.
		Tap("pause");
		Assert.False(Shown("pausePanel"));
		StartRound();
		Tap("pause");
		string time = Text("time");
		Wait(1);
		// While paused the clock text holds and the music stops; after continue both run again.
		Assert.Equal(time, Text("time"));
		Assert.Contains("stopped", Line("bgMusic"));
		Tap("continue");
		Wait(1);
		Assert.NotEqual(time, Text("time"));
		Assert.Contains("playing", Line("bgMusic"));
		Tap("pause");
		Tap("menu");
		Wait(0.2f);
		Assert.Empty(Figures());
		Assert.True(Shown("title"));
		Assert.Equal("15.00", Text("time"));
	}

	[Fact]
	public void SpeakerSwitchMutesAndUnmutes()
	{
		Fresh(Program.Game);
		Tap("speakerOn");
		Assert.True(Shown("speakerOff"));
		Assert.Contains("stopped", Line("bgMusic"));
		StartRound();
		// With the speaker off, the round's enter sound is never logged, and switching it back
		// restores the music to 0.80 within a second.
		Assert.DoesNotContain("sound: enter", Log.ToString());
		Tap("speakerOff");
		Wait(1);
		Assert.EndsWith("volume 0.80 playing", Line("bgMusic"));
	}

	[Fact]
	public void ShareHandsTheScoreOrAnInvitationToTheActivity()
	{
		Fresh(Program.Game);
		Tap("share");
		// Before any round the share carries fixed text; after a round scoring 1, the text carries
		// that count.
		Assert.Contains("Android: currentActivity.ShareSDKShare(\"找出盗墓贼\", \"#找出盗墓贼#", Log.ToString());
		StartRound();
		Tap("IndexNinja(Clone)");
		Wait(0.7f);
		Tap("OtherNinja(Clone)");
		Tap("share");
		Assert.Contains("了1个盗墓贼", Log.ToString());
	}

	[Fact]
	public void SoundSettingsAreSavedAndApplied()
	{
		Fresh(Program.Game);
		Wait(1);
		Tap("music");
		Assert.EndsWith("volume 0.00 playing", Line("bgMusic"));
		Assert.Equal(0, PlayerPrefs.GetInt("Game_BGMusicState"));
		Tap("effects");
		// The effects tap's own click is logged at 0.50, so it plays before the switch; the next
		// click, from review, is at 0.00.
		Assert.Contains("sound: button_click (volume 0.50)", Log.ToString());
		Tap("review");
		Assert.Contains("sound: button_click (volume 0.00)", Log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("Game_SoundEffectState"));
		Assert.Equal(1, PlayerPrefs.GetInt("Game_ReviewState"));
		Tap("music");
		Assert.EndsWith("volume 0.80 playing", Line("bgMusic"));
		PlayerPrefsController.Instance.StopBgMusic();
		Assert.Contains("stopped", Line("bgMusic"));
	}

	[Fact]
	public void DemoStartsAnalyticsThenSharesAndAsksForFeedback()
	{
		Fresh(Program.Demo);
		// The log must begin with the controller's awake line, and the Share and Feedback buttons
		// each log their Android call.
		Assert.StartsWith("awake+++++++UmengController", Log.ToString());
		Assert.Contains("Umeng: analytics started", Log.ToString());
		Assert.True(Engine.Click("Share"));
		Assert.Contains("ShareSDKShare(\"XXX\", \"XXXX\", \"http://www.baidu.com\")", Log.ToString());
		Assert.True(Engine.Click("Feedback"));
		Assert.Contains("currentActivity.ShowFeedback()", Log.ToString());
	}

	[Fact]
	public void SectionsSwitchByMessage()
	{
		Fresh(Program.Scenes);
		Assert.True(Shown("Scene01"));
		Wait(1);
		// Sections over time: Scene02 by 1 s, none by 2.5 s, Scene03 by 4.1 s, Scene03 with
		// Scene04 by 5.1 s, then only Scene04 by 7.1 s.
		Assert.Equal(new[] { "Scene02" }, Sections());
		Wait(1.5f);
		Assert.Empty(Sections());
		Wait(1.6f);
		Assert.Equal(new[] { "Scene03" }, Sections());
		Wait(1);
		Assert.Equal(new[] { "Scene03", "Scene04" }, Sections());
		Wait(2);
		Assert.Equal(new[] { "Scene04" }, Sections());
	}

	static string[] Sections()
	{
		// Keeps the fixed order, so the checks above also compare the order in which shown
		// sections are listed.
		return new[] { "Scene01", "Scene02", "Scene03", "Scene04" }.Where(Shown).ToArray();
	}
}

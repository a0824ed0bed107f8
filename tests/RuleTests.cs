/*
 * Pins down the rules the jobs rest on: the saved top three, the time bonus and level rise, how
 * the odd figure differs, unknown sections, and the sound and review defaults. Statics such as
 * ScoreManage.PlayerScore and NinjaControl.FindCount are set just before a tap to reach a case
 * without playing up to it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void TopThreeAreSortedAndOnlyANewBestIsARecord()
	{
		// Fresh with an empty scene only clears prefs, and Build then keeps the seeded 9, 5, 2.
		Fresh(() => { });
		PlayerPrefs.SetInt("BestGrade1", 9);
		PlayerPrefs.SetInt("BestGrade2", 5);
		PlayerPrefs.SetInt("BestGrade3", 2);
		Build(Program.Game);
		StartRound();
		ScoreManage.PlayerScore = 7;
		Tap("OtherNinja(Clone)");
		// A losing round of 7 goes between 9 and 5 and drops 2, and it is no record because 9
		// stays best.
		Assert.Equal(new[] { 9, 7, 5 }, Best());
		Assert.False(Shown("newrecord"));
		Wait(3.5f);
		Tap("back");
		Wait(1.5f);
		StartRound();
		ScoreManage.PlayerScore = 10;
		Tap("OtherNinja(Clone)");
		// A later 10 goes first, pushing 9 and 7 down, and counts as a new record.
		Assert.Equal(new[] { 10, 9, 7 }, Best());
		Assert.True(Shown("newrecord"));
	}

	static int[] Best()
	{
		return new[] { "BestGrade1", "BestGrade2", "BestGrade3" }.Select(PlayerPrefs.GetInt).ToArray();
	}

	[Fact]
	public void FifthAndTenthFindsAddFourSecondsAndTenFindsRaiseTheLevelUpToFive()
	{
		Fresh(Program.Game);
		StartRound();
		NinjaControl.FindCount = 4;
		float before = TimerControl.Timer;
		Tap("IndexNinja(Clone)");
		// With FindCount at 4 this tap is the fifth find, so the clock gains 4 s less what the
		// frame ticks off, hence the 3.9 lower bound.
		Assert.InRange(TimerControl.Timer, before + 3.9f, before + 4);
		Assert.True(Shown("+4(Clone)"));
		Wait(0.7f);
		before = TimerControl.Timer;
		Tap("IndexNinja(Clone)");
		// The sixth find gives no bonus, so the clock has only run down.
		Assert.True(TimerControl.Timer < before);
		NinjaControl.FindCount = 9;
		Wait(0.7f);
		before = TimerControl.Timer;
		Tap("IndexNinja(Clone)");
		Assert.InRange(TimerControl.Timer, before + 3.9f, before + 4);
		// The tenth find adds 4 s, raises level 1 to 2 and resets FindCount to 0, and the next
		// group has 4 figures.
		Assert.Equal(2, NinjaControl.level);
		Assert.Equal(0, NinjaControl.FindCount);
		Wait(0.7f);
		Assert.Equal(4, Figures().Length);
		NinjaControl.level = 5;
		NinjaControl.FindCount = 9;
		Tap("IndexNinja(Clone)");
		// At level 5 a tenth find leaves the level at 5, and the next group has 9 figures.
		Assert.Equal(5, NinjaControl.level);
		Wait(0.7f);
		Assert.Equal(9, Figures().Length);
	}

	[Fact]
	public void OddFigureDiffersInColourBeforeTheSeventhFindAndOnlyInTypeAfter()
	{
		Fresh(Program.Game);
		StartRound();
		// Clip turns "... plays a_b" into a and b; before the seventh find the odd figure's first
		// part differs.
		Assert.NotEqual(Clip("OtherNinja(Clone)")[0], Clip("IndexNinja(Clone)")[0]);
		NinjaControl.FindCount = 6;
		Tap("IndexNinja(Clone)");
		Wait(0.7f);
		// FindCount 6 plus this tap makes the seventh find, after which the first parts match and
		// only the second differs.
		Assert.Equal(Clip("OtherNinja(Clone)")[0], Clip("IndexNinja(Clone)")[0]);
		Assert.NotEqual(Clip("OtherNinja(Clone)")[1], Clip("IndexNinja(Clone)")[1]);
	}

	static string[] Clip(string name)
	{
		return Line(name).Split(new[] { "plays " }, System.StringSplitOptions.None)[1].Split('_');
	}

	[Fact]
	public void UnknownSectionIsLoggedAndNothingSwitches()
	{
		Fresh(Program.Scenes);
		// Unknown names through either message are logged as not found and leave Scene01 shown.
		Messenger.Broadcast<string>("switchScene", "Scene09");
		Messenger.Broadcast<string, float>("switchSceneDelay", "Scene10", 1f);
		Wait(0.5f);
		Assert.Contains("No find Scene09", Log.ToString());
		Assert.Contains("No find Scene10", Log.ToString());
		Assert.True(Shown("Scene01"));
	}

	[Fact]
	public void SettingsDefaultToSoundOnAndReviewOffAndReviewOnlyTurnsOn()
	{
		Fresh(() => { });
		// Only the music key is seeded off, so the missing effects and review keys take their
		// defaults and are written back.
		PlayerPrefs.SetInt("Game_BGMusicState", (int)AudioState.turnOff);
		Build(() => { });
		PlayerPrefsController prefs = PlayerPrefsController.Instance;
		Assert.Equal(AudioState.turnOff, prefs.bgMusicState);
		Assert.Equal(AudioState.turnOn, prefs.soundEffectState);
		Assert.Equal(ReviewState.Off, prefs.reviewState);
		Assert.True(PlayerPrefs.HasKey("Game_SoundEffectState"));
		Assert.True(PlayerPrefs.HasKey("Game_ReviewState"));
		// Two changes still leave review On, since it only turns on.
		prefs.ChangeReviewState();
		prefs.ChangeReviewState();
		Assert.Equal(ReviewState.On, prefs.reviewState);
		Assert.Equal((int)ReviewState.On, PlayerPrefs.GetInt("Game_ReviewState"));
	}
}

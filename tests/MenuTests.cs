/*
 * Drives the START menu, the mission choice, the ads and the summary scenes. Scene changes are
 * checked through the log that Run returns, and rewards through saved prefs and labels. Carriage
 * returns are removed before exact comparisons so that the log matches whatever line ending it
 * uses.
 */
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	/// <summary>START, the ads, the mission choice and the rewards.</summary>
	public class MenuTests
	{
		[Fact]
		public void StartLeadsToTheTutorialOnTheFirstRunAndToChooseAfterIt()
		{
			Start();
			// On a first run, CHOOSE leads to the tutorial and sets its mission to 30. Once
			// SUMMARYBEGIN has run, the same button goes to plain CHOOSE, which is matched with
			// its newline so that CHOOSEBEGIN cannot pass.
			Assert.Contains("scene CHOOSEBEGIN", Run("click Menu ONCHOOSE"));
			Assert.Equal(30, Pref("NHIEMVU"));
			Run("click Menu ONMAINBEGIN");
			Assert.Equal("MAINBEGIN", Engine.Scene);
			Engine.Load("SUMMARYBEGIN");
			Engine.Load("START");
			Assert.Contains("scene CHOOSE\n", Run("click Menu ONCHOOSE").Replace("\r", ""));
		}

		[Fact]
		public void MenuButtonsLeadThroughTheLoadingScenes()
		{
			Start();
			Assert.Contains("scene UPDATE", Run("click Menu ONUPDATE"));
			Assert.Contains("scene CHOOSE", Run("click Menu ONCHOOSEMAIN"));
			// Removing the NHIEMVU text leaves exactly the two scene loads, LOADDING and then
			// MAIN.
			Assert.Equal("scene LOADDING\nscene MAIN\n", Run("click Menu ONMAIN").Replace("\r", "").Replace("NHIEMVU\n", ""));
			Engine.Load("CHOOSE");
			Assert.Contains("scene LOADDINGBOSS\nscene BOSS", Run("click Menu ONBOSS").Replace("\r", ""));
			Engine.Load("START");
			Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.game", Run("click Menu ONRATEUS"));
			// Run reports a missing active object or a missing method in its output instead of
			// failing the test.
			Assert.Contains("no active object Nothing", Run("click Nothing ONMAIN"));
			Assert.Contains("no method ONNOTHING on Menu", Run("click Menu ONNOTHING"));
		}

		[Fact]
		public void AnAdIsCachedAtStartAndShownOnce()
		{
			Start();
			// The interstitial cached at start is shown once, and a second request finds none
			// ready.
			Assert.Equal("ad: interstitial shown at Default\n", Run("click Ads ShowQUANGCAO").Replace("\r", ""));
			Assert.Equal("ad: interstitial shown at Default\nad: no interstitial ready at Default\n", Run("click Ads ShowQUANGCAO2").Replace("\r", ""));
			Assert.Contains("Test", Run("click Test Test"));
		}

		[Fact]
		public void TheMissionIsTheLevelPlusTwoAndNeverBelowThree()
		{
			Start();
			Engine.Load("CHOOSE");
			Assert.Equal("1", Text("LevelLabel"));
			Assert.Equal("3", Text("MissionLabel"));
			// The mission is the level plus 2, with 3 as the floor: level 1 gives 3, two adds give
			// 5, three subtracts stop at 3, and level 4 gives 6.
			Run("click Mission ONADD", "click Mission ONADD");
			Assert.Equal(5, Pref("NHIEMVU"));
			Run("click Mission ONSUB", "click Mission ONSUB", "click Mission ONSUB");
			Assert.Equal("3", Text("MissionLabel"));
			Assert.Equal(3, Pref("NHIEMVU"));
			PlayerPrefs.SetFloat("LELVELMAP", 4);
			Engine.Load("CHOOSENEXT");
			Assert.Equal("6", Text("MissionLabel"));
		}

		[Fact]
		public void SummaryPaysTenAKillAndTheBonusWhenTheMissionIsMet()
		{
			Start("NHIEMVU", 3, "MYGOLD", 100);
			Run("click Menu ONMAIN");
			// Five kills against a mission of 3 earn 5 × 10 = 50 plus the 100 bonus, so 100 gold
			// becomes 250. Two kills then earn 20 and no bonus: 250 + 20 = 270.
			ManagerScore._score = 5;
			Assert.Contains("ad: interstitial shown", Run("click Pause OnPause", "click PauseMenu OnEndGame", "click Ads ShowQUANGCAO"));
			Assert.Equal("50 + 100", Text("GoldEarned"));
			Assert.Equal("5", Text("Kills"));
			Assert.Equal(250, Pref("MYGOLD"));
			Assert.Equal("250 $", Text("Gold"));
			ManagerScore._score = 2;
			Engine.Load("SUMMARY");
			Assert.Equal("20 + 0", Text("GoldEarned"));
			Assert.Equal(270, Pref("MYGOLD"));
		}

		[Fact]
		public void TheTutorialAndTheBossPayTheirRewards()
		{
			Start("MYGOLD", 10, "MYDIAMOND", 2);
			// SUMMARYBEGIN adds 1000 gold (10 → 1010), marks the tutorial done and sets the
			// mission to 3. SUMMARYBOSS adds one diamond (2 → 3).
			Engine.Load("SUMMARYBEGIN");
			Assert.Equal(1010, Pref("MYGOLD"));
			Assert.Equal(1, Pref("CHECKBEGIN"));
			Assert.Equal(3, Pref("NHIEMVU"));
			Assert.Equal("1010 $", Text("Gold"));
			Engine.Load("SUMMARYBOSS");
			Assert.Equal(3, Pref("MYDIAMOND"));
			Assert.Equal("3", Text("Diamond"));
		}
	}
}

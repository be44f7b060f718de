/*
 * Exercises the shop, reached from START through ONUPDATE. It covers level upgrades and weapons
 * bought with gold or diamonds, the weapon upgrade, the chosen weapon, and the Cheat and Reset
 * buttons. Shop starts with the given prefs and then opens the shop. Each test checks the saved
 * prefs together with the labels, the bar fills and which objects are shown. A purchase that
 * cannot be paid shows Message and leaves the prefs unchanged.
 */
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	/// <summary>The shop: upgrades, weapons, the chosen weapon, gold and diamonds.</summary>
	public class ShopTests
	{
		static void Shop(params object[] prefs)
		{
			Start(prefs);
			Run("click Menu ONUPDATE");
		}

		static float Fill(string name) { return Get<UISprite>(name).fillAmount; }

		[Fact]
		public void BuyingHPPaysGoldSavesTheLevelAndLightsAPip()
		{
			Shop();
			// With no gold given, the first purchase fails. Cheat's 5000 then pays 500 for HP
			// level 1 (4500 left), and BuyHP500 takes another 500 for level 2 (4000 left).
			Run("click BuyHP BUYHP");
			Assert.True(Active("Message"));
			Assert.Equal(0, Pref("HPLEVEL"));
			Run("click Cheat Cheat", "click BuyHP BUYHP");
			Assert.Equal(1, Pref("HPLEVEL"));
			Assert.True(Active("_level1"));
			Assert.False(Active("_level2"));
			Assert.Equal("1000$", Text("BuyHP"));
			Assert.Equal("4500 $", Text("Gold"));
			Run("click BuyHP500 BUY");
			Assert.Equal(2, Pref("HPLEVEL"));
			Assert.True(Active("_level2"));
			Assert.Equal("2", Text("BuyHP500"));
			Assert.Equal(4000, Pref("MYGOLD"));
		}

		[Fact]
		public void UpgradePricesRiseByLevelUpToFullAtFive()
		{
			Shop("MYGOLD", 20000);
			Assert.Equal(1, Pref("ATTACKLEVEL"));
			// ATTACKLEVEL starts at 1 with its bar at 0.19. The five clicks together spend 1000 of
			// the 20000, and the level stops at 5, where the bar is full.
			Assert.Equal(0.19f, Fill("BuyAttackLevel"));
			Assert.Equal("250$", Text("BuyAttack"));
			for (int i = 0; i < 5; i++) Run("click BuyAttack BUY");
			Assert.Equal("FULL", Text("BuyAttack"));
			Assert.Equal(5, Pref("ATTACKLEVEL"));
			Assert.Equal(1f, Fill("BuyAttackLevel"));
			Assert.Equal(19000, Pref("MYGOLD"));
			// The Spell1 prices add up to 7500, which leaves 19000 − 7500 = 11500.
			foreach (string price in new[] { "1000$", "500$", "1000$", "2000$", "3000$" })
			{
				Assert.Equal(price, Text("BuySpell1"));
				Run("click BuySpell1 BUY");
			}
			Assert.Equal("FULL", Text("BuySpell1"));
			Assert.Equal(11500, Pref("MYGOLD"));
			// The damage prices add up to 8000, which leaves 3500. The sixth click, at FULL,
			// charges nothing and shows no Message.
			foreach (string price in new[] { "500$", "1000$", "1500$", "2000$", "3000$" })
			{
				Assert.Equal(price, Text("BuyDAM"));
				Run("click BuyDAM BUYDAM");
			}
			Run("click BuyDAM BUYDAM");
			Assert.Equal("FULL", Text("BuyDAM"));
			Assert.Equal(5, Pref("DAMLEVEL"));
			Assert.Equal(3500, Pref("MYGOLD"));
			Assert.False(Active("Message"));
			// Reset leaves no gold, so the Spell1 purchase fails and the level stays at 0.
			Run("click Cheat Reset", "click BuySpell1 BUY");
			Assert.True(Active("Message"));
			Assert.Equal(0, Pref("SPELL1LEVEL"));
		}

		[Fact]
		public void ShortOfGoldAnUpgradeShowsTheMessageAndChangesNothing()
		{
			Shop("MYGOLD", 900);
			Run("click BuySpell2 BUY");
			Assert.True(Active("Message"));
			Assert.Equal(0, Pref("SPELL2LEVEL"));
			Assert.Equal(900, Pref("MYGOLD"));
			Assert.Equal(0f, Fill("BuySpell2Level"));
		}

		[Fact]
		public void BoughtWeaponsStayOwnedAndShowTheirSelectButton()
		{
			// Weapon 1 costs 500 gold (600 → 100) and weapon 5 costs 5 diamonds (6 → 1). The 100
			// gold and 1 diamond left cannot pay for weapons 2 and 6. Reopening the shop shows
			// that ownership is read back from the prefs.
			Shop("MYGOLD", 600, "MYDIAMOND", 6);
			Run("click BuyWeapon1 BUY");
			Assert.Equal(1, Pref("WEAPON01"));
			Assert.True(Active("Select1"));
			Assert.False(Active("Lock1"));
			Assert.False(Active("BuyWeapon1"));
			Assert.Equal("100 $", Text("Gold"));
			Run("click BuyWeapon5 BUY");
			Assert.Equal(1, Pref("WEAPON05"));
			Assert.Equal("1", Text("Diamond"));
			Run("click BuyWeapon2 BUY");
			Assert.True(Active("Message"));
			Assert.Equal(0, Pref("WEAPON02"));
			Run("click BuyWeapon6 BUY");
			Assert.Equal(0, Pref("WEAPON06"));
			Run("click Menu ONCHOOSEMAIN", "click Menu ONUPDATE");
			Assert.True(Active("Select1"));
			Assert.True(Active("Select5"));
			Assert.False(Active("Lock1"));
			Assert.True(Active("Lock2"));
		}

		[Fact]
		public void TheWeaponUpgradeCostsTenDiamondsAndShowsItsModel()
		{
			// Nine diamonds fall short of the 10-diamond upgrade. Twelve leave 2 after it, the
			// button hides, and the model shows on the next visit.
			Shop("MYDIAMOND", 9);
			Assert.False(Active("UpWeaponModel"));
			Run("click UpWeapon ONUpWeapon");
			Assert.True(Active("Message"));
			Assert.Equal(0, Pref("UPWEAPON"));
			Shop("MYDIAMOND", 12);
			Run("click UpWeapon ONUpWeapon");
			Assert.Equal(1, Pref("UPWEAPON"));
			Assert.Equal(2, Pref("MYDIAMOND"));
			Assert.False(Active("UpWeapon"));
			Run("click Menu ONCHOOSE", "click Menu ONUPDATE");
			Assert.True(Active("UpWeaponModel"));
			Assert.False(Active("UpWeapon"));
		}

		[Fact]
		public void TheChosenWeaponIsSavedAndMarkedOnTheNextVisit()
		{
			Shop("MYGOLD", 500);
			// Selecting the bought weapon 3 saves WEAPONSELECT and moves the Selected marker onto
			// Slot3, where it still sits after the shop is reopened.
			Run("click BuyWeapon3 BUY", "click Select3 SELECT3");
			Assert.Equal(3, Pref("WEAPONSELECT"));
			Vector3 slot = GameObject.Find("Slot3").transform.position;
			Assert.Equal(slot, GameObject.Find("Selected").transform.position);
			Run("click Menu ONCHOOSE", "click Menu ONUPDATE");
			Assert.Equal(slot, GameObject.Find("Selected").transform.position);
		}

		[Fact]
		public void TabsSwitchPanelsCheatFillsAndResetClears()
		{
			// Cheat gives 5000 gold and 10 diamonds, and Reset then clears every pref set here,
			// gold included.
			Shop("HPLEVEL", 3, "WEAPON02", 1, "CHECKBEGIN", 1);
			Run("click Tabs ONBuyWeapon");
			Assert.True(Active("_Menu2"));
			Assert.False(Active("_Menu1"));
			Assert.True(Active("_OffMenu1"));
			Run("click Tabs ONUpdateSkill");
			Assert.True(Active("_Menu1"));
			Assert.False(Active("_Menu2"));
			Run("click Cheat Cheat");
			Assert.Equal("5000 $", Text("Gold"));
			Assert.Equal(10, Pref("MYDIAMOND"));
			Run("click Cheat Reset");
			Assert.Equal("0 $", Text("Gold"));
			foreach (string key in new[] { "HPLEVEL", "WEAPON02", "CHECKBEGIN", "MYDIAMOND", "MYGOLD" }) Assert.Equal(0, Pref(key));
		}

		[Fact]
		public void ResetStartsTheMapAgainAtLevelOne()
		{
			Start("LELVELMAP", 5);
			// Reset also brings LELVELMAP from 5 back to 1, so the mission becomes 1 + 2 = 3.
			Run("click Menu ONUPDATE", "click Cheat Reset", "click Menu ONCHOOSEMAIN");
			Assert.Equal("1", Text("LevelLabel"));
			Assert.Equal("3", Text("MissionLabel"));
		}

		[Fact]
		public void TheWeaponUpgradePaysFromTheDiamondsSavedNow()
		{
			Start("MYDIAMOND", 15);
			// Fifteen diamonds pay 5 for weapon 5 and 10 for the upgrade, which leaves 0. Later,
			// Cheat's 10 diamonds cover the 10-diamond upgrade exactly, so no Message appears and
			// 0 is saved.
			Run("click Menu ONUPDATE", "click BuyWeapon5 BUY", "click UpWeapon ONUpWeapon");
			Assert.Equal(0, Pref("MYDIAMOND"));
			Assert.Equal(1, Pref("UPWEAPON"));
			Start();
			Run("click Menu ONUPDATE", "click Cheat Cheat", "click UpWeapon ONUpWeapon");
			Assert.False(Active("Message"));
			Assert.Equal(1, Pref("UPWEAPON"));
			Assert.Equal(0, Pref("MYDIAMOND"));
		}
	}
}

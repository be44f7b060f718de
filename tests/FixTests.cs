using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	/// <summary>The five slips that gave wrong results, each played where it showed.</summary>
	public class FixTests
	{
		[Theory]
		[InlineData(6)]
		[InlineData(7)]
		public void PickedUpWeaponsSixAndSevenSwingTheirOwnHitObject(int item)
		{
			PickUp(item);
			Transform hero = GameObject.Find("Player").transform;
			GameObject.Find("Monster2").transform.position = hero.position + hero.forward * 2.5f;
			Monster("Monster2").HP = 2000;
			Run("click AttackButton DOWNButton", "wait 0.3");
			Assert.True(Active("_Vukhi0" + item));
			Assert.False(Active("_Vukhi05"));
			Assert.Equal(1000, Monster("Monster2").HP);
		}

		[Fact]
		public void TheDamageLevelBoughtInTheShopCountsInFights()
		{
			Fight("DAMLEVEL", 3, "SPELL1LEVEL", 1);
			Run("click Spell1 DOWNButtonSPELL1", "wait 0.2");
			Assert.Equal(210, Monster("Monster1").HP);
			Start("DAMLEVEL", 3);
			Run("click Menu ONBOSS", "stick 0 1", "wait 0.5", "stick 0 0", "wait 2.5", "click AttackButton DOWNButton", "wait 0.4");
			Assert.Equal(360, Get<BOSS>("Boss").HP);
		}

		[Fact]
		public void ResetStartsTheMapAgainAtLevelOne()
		{
			Start("LELVELMAP", 5);
			Run("click Menu ONUPDATE", "click Cheat Reset", "click Menu ONCHOOSEMAIN");
			Assert.Equal("1", Text("LevelLabel"));
			Assert.Equal("3", Text("MissionLabel"));
		}

		[Fact]
		public void TheWeaponUpgradePaysFromTheDiamondsSavedNow()
		{
			Start("MYDIAMOND", 15);
			Run("click Menu ONUPDATE", "click BuyWeapon5 BUY", "click UpWeapon ONUpWeapon");
			Assert.Equal(0, Pref("MYDIAMOND"));
			Assert.Equal(1, Pref("UPWEAPON"));
			Start();
			Run("click Menu ONUPDATE", "click Cheat Cheat", "click UpWeapon ONUpWeapon");
			Assert.False(Active("Message"));
			Assert.Equal(1, Pref("UPWEAPON"));
			Assert.Equal(0, Pref("MYDIAMOND"));
		}

		[Fact]
		public void TheAimShrinksBackToItsBeginScale()
		{
			Fight();
			Run("key J down", "wait 0.5", "key J up", "wait 2");
			Assert.Equal(0.5f, GameObject.Find("Aim").transform.localScale.x);
		}
	}
}

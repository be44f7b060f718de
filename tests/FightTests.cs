/*
 * Plays the fight scenes through scripted input and checks the results on the hero, the monsters,
 * the boss, the HUD, the saved prefs and the time scale. Each test sets up with Fight, Start or
 * PickUp, whose optional arguments come in key and value pairs. It then passes Run text commands:
 * stick with two axes, key down or up, click with an object and a method name, and wait with
 * seconds. State is read back by object name with Get, Monster, Text, Active, Field and Pref.
 * Every assertion depends on the waits before it, so changing a wait changes what the game has
 * reached.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	/// <summary>The fight scenes MAIN, MAINBEGIN and BOSS.</summary>
	public class FightTests
	{
		static Player Hero() { return Get<Player>("Player"); }
		static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

		[Fact]
		public void TheStickTurnsAndRunsTheHeroAndTheKeysMoveHimToo()
		{
			Fight();
			Vector3 camera = At("Main Camera");
			// Holding the stick right for one second turns the hero to a yaw of 90 degrees and
			// moves him more than 4 units along x, and the camera follows by more than 3.
			Run("stick 1 0", "wait 1");
			Assert.Equal(90f, GameObject.Find("Player").transform.eulerAngles.y, 1);
			Assert.Equal("running", Get<Animation>("PlayerModel").clip);
			Assert.True(At("Player").x > 4);
			Assert.True(At("Main Camera").x > camera.x + 3);
			Run("stick 0 0", "wait 0.1");
			Assert.Equal("idle", Get<Animation>("PlayerModel").clip);
			Vector3 before = At("Player");
			Run("key RightArrow down", "wait 1", "key RightArrow up");
			Assert.True(Vector3.Distance(before, At("Player")) > 5);
			Run("click Player P_ATTACK2", "wait 1.1", "stick 1 0", "wait 0.5", "stick 0 0");
			Assert.True(At("Player").x > before.x + 2);
		}

		[Fact]
		public void ATapHitsTheMonsterInFrontForSeventyAHit()
		{
			Fight();
			// The monster starts at 350. One tap lands 70 by 0.4 s (350 − 70 = 280) and another 70
			// by 0.8 s (210), so a single tap hits twice.
			Run("click AttackButton DOWNButton", "wait 0.4");
			Assert.Equal(280, Monster("Monster1").HP);
			Assert.Equal(280f, Field<float>(Get<HPBarM>("Monster1"), "_HP"));
			Assert.Equal("receive", Get<Animation>("Monster1").clip);
			Run("wait 0.4");
			Assert.Equal(210, Monster("Monster1").HP);
		}

		[Fact]
		public void ASecondTapWithinHalfASecondChainsTheFollowUpSwing()
		{
			Fight();
			// Two taps 0.2 s apart chain into Attack00B, and four hits of 70 leave 350 − 280 = 70.
			// The next hit kills the monster, which the score then counts.
			Run("click AttackButton DOWNButton", "wait 0.2", "click AttackButton DOWNButton", "wait 1.1");
			Assert.Equal("Attack00B", Get<Animation>("PlayerModel").clip);
			Assert.Equal(70, Monster("Monster1").HP);
			Run("wait 0.2");
			Assert.Equal("1/3", Text("ViewScore"));
			Run("wait 0.6");
			Assert.False(Active("_EffectAttackE"));
			Fight();
			// With 2000 HP, Monster1 survives all seven taps, so no kill cuts the run of taps
			// short.
			Monster("Monster1").HP = 2000;
			Run("wait 1");
			for (int tap = 0; tap < 6; tap++) Run("click AttackButton DOWNButton", "wait 0.34");
			Run("click AttackButton DOWNButton", "wait 1.1");
			Assert.Equal("Attack00B", Get<Animation>("PlayerModel").clip);
			Fight();
			// Taps 0.6 s apart fall outside the chaining window. The result, 350 − 2 × 70 = 210,
			// is the same as for a single tap.
			Run("click AttackButton DOWNButton", "wait 0.6", "click AttackButton DOWNButton", "wait 0.6");
			Assert.Equal(210, Monster("Monster1").HP);
		}

		[Fact]
		public void TheAttackButtonRefillsAtTheAttackLevelPace()
		{
			Fight("ATTACKLEVEL", 3);
			// At ATTACKLEVEL 3 the button comes back between 2.1 s and 2.4 s after the press: it
			// is still inactive at 1.2 + 0.9 s and active at 1.2 + 0.9 + 0.3 s. Run's output
			// reports the rejected click, and the unchanged HP shows that the click landed no hit.
			Run("click AttackButton DOWNButtonCowndown", "wait 1.2");
			float health = Monster("Monster1").HP;
			Assert.Contains("AttackButton is not activated", Run("click AttackButton DOWNButtonCowndown"));
			Run("wait 0.9");
			Assert.False(Get<ETCButton>("AttackButton").activated);
			Run("wait 0.3");
			Assert.True(Get<ETCButton>("AttackButton").activated);
			Assert.Equal(health, Monster("Monster1").HP);
		}

		[Fact]
		public void OnlyUnlockedSpellsShowAndACastHitsAndRefills()
		{
			Fight("SPELL1LEVEL", 1);
			Assert.True(Active("Spell1"));
			Assert.False(Active("Spell2"));
			Assert.True(Active("_spell2NULL"));
			Assert.False(Active("_spell1NULL"));
			// One Spell1 cast takes 200 (350 → 150). The button is still inactive at 3.3 s after
			// the cast and ready again by 3.7 s.
			Run("click Spell1 DOWNButtonSPELL1", "wait 1");
			Assert.Equal(150, Monster("Monster1").HP);
			Run("wait 2.3");
			Assert.False(Get<ETCButton>("Spell1").activated);
			Run("wait 0.4");
			Assert.True(Get<ETCButton>("Spell1").activated);
		}

		[Fact]
		public void TheHealSpellAddsAHundredUpToTheMaximum()
		{
			// The maximum HP follows HPLEVEL in steps of 500: level 0 gives 500, level 1 gives
			// 1000 and level 2 gives 1500.
			Fight("SPELL3LEVEL", 1, "HPLEVEL", 1);
			Hero().HP = 400;
			// From 400, the heal reaches at least 480 within 0.2 s. The 3.5 s wait lets Spell3
			// refill, and the second cast from 980 stops at the 1000 cap instead of reaching 1080.
			Run("click Spell3 DOWNButtonSPELL3", "wait 0.2");
			Assert.True(Hero().HP >= 480);
			Run("wait 3.5");
			Hero().HP = 980;
			Run("click Spell3 DOWNButtonSPELL3", "wait 0.2");
			Assert.Equal(1000, Hero().HP);
			Assert.Equal("1000 / 1000", Text("HPView"));
		}

		[Fact]
		public void APickedUpWeaponCountsItsChargesAndThenGivesWayToTheBasicAttack()
		{
			PickUp(1);
			Assert.Null(GameObject.FindGameObjectWithTag("Citem01"));
			Assert.True(Active("Pickup01"));
			Assert.Equal("10", Text("AttackButton"));
			Transform hero = GameObject.Find("Player").transform;
			// Monster2 is placed 2.5 units in front of the hero so that the weapon's swing reaches
			// it. One weapon hit takes 300 (1000 → 700).
			GameObject.Find("Monster2").transform.position = hero.position + hero.forward * 2.5f;
			Monster("Monster2").HP = 1000;
			Run("click AttackButton DOWNButton", "wait 0.4");
			Assert.Equal("9", Text("AttackButton"));
			Assert.Equal(700, Monster("Monster2").HP);
			// Nine more taps, one second apart, use up the ten charges. At zero the label empties,
			// Pickup01 hides and AttackBasic's _trangthai falls back to 0.
			for (int i = 0; i < 9; i++) Run("wait 1", "click AttackButton DOWNButton");
			Run("wait 1");
			Assert.Equal("", Text("AttackButton"));
			Assert.False(Active("Pickup01"));
			Assert.Equal(0, Get<AttackBasic>("AttackButton")._trangthai);
		}

		[Fact]
		public void MonstersChaseBiteDieCountAndComeBack()
		{
			Fight();
			Vector3 start = At("Monster2");
			Run("wait 1");
			Assert.True(Hero().HP < 500);
			Assert.True(Vector3.Distance(At("Monster2"), At("Player")) < Vector3.Distance(start, Vector3.zero));
			Monster("Monster1").HP = 70;
			// Seeding Unity's random generator makes the respawn point repeatable, so its distance
			// can be checked exactly: 15 units from where the monster died, with HP back at 350.
			UnityEngine.Random.InitState(0);
			Vector3 before = At("Monster1");
			Run("click AttackButton DOWNButton", "wait 0.5");
			Assert.Equal("1/3", Text("ViewScore"));
			Run("wait 1");
			Assert.Equal(15f, Vector3.Distance(before, At("Monster1")), 0);
			Assert.Equal(350, Monster("Monster1").HP);
			Monster("Monster3").HP = 100;
			Run("stick -1 0", "wait 1.2", "stick 0 0");
			Assert.Equal(350, Monster("Monster3").HP);
		}

		[Fact]
		public void TheBossWakesAtItsTriggerAndItsDeathLeadsToItsSummary()
		{
			Start();
			// The boss waits at (0, 0, 12) and _nhacnen stays off until the hero walks forward.
			// After that the boss closes to a z below 8 and bites.
			Run("click Menu ONBOSS", "wait 1");
			Assert.Equal(new Vector3(0, 0, 12), At("Boss"));
			Assert.False(Active("_nhacnen"));
			Run("stick 0 1", "wait 0.5", "stick 0 0", "wait 2.5");
			Assert.True(Active("_nhacnen"));
			Assert.True(At("Boss").z < 8);
			Assert.True(Hero().HP < 500);
			Run("click AttackButton DOWNButton", "wait 0.4");
			Assert.Equal(450, Get<BOSS>("Boss").HP);
			Assert.Equal(450f, Field<float>(Get<HPBarBOSS>("Boss"), "_HP"));
			for (int i = 0; i < 6 && Get<BOSS>("Boss").HP > 0; i++) Run("wait 1", "click AttackButton DOWNButton");
			Assert.Equal("1/1", Text("ViewScore"));
			Run("wait 3");
			Assert.Equal("SUMMARYBOSS", Engine.Scene);
			Assert.Equal(1, Pref("MYDIAMOND"));
		}

		[Fact]
		public void ReachingTheMissionSlowsTimeThenLeadsToTheSummary()
		{
			Fight("NHIEMVU", 3);
			Assert.Equal("0/3", Text("ViewScore"));
			for (int i = 0; i < 3; i++) Run("click AttackButton DOWNButton", "wait 1");
			Assert.Equal("3/3", Text("ViewScore"));
			Assert.Equal(0.1f, Time.timeScale);
			Run("wait 2.5");
			Assert.Equal("SUMMARY", Engine.Scene);
			Assert.Equal(1f, Time.timeScale);
			// Three kills at 10 gold each, plus the 100 bonus for meeting the mission, read as 30
			// + 100. In the tutorial scene a mission of 1 is met by one kill, which leads to
			// SUMMARYBEGIN.
			Assert.Equal("30 + 100", Text("GoldEarned"));
			Start("NHIEMVU", 1);
			Run("click Menu ONMAINBEGIN");
			Monster("Monster1").HP = 70;
			Run("click AttackButton DOWNButton", "wait 3");
			Assert.Equal("SUMMARYBEGIN", Engine.Scene);
		}

		[Fact]
		public void HealthFollowsTheHPLevelAndAtZeroTheGameIsOver()
		{
			// HPLEVEL 2 raises the maximum to 1500. LELVELMAP 4 keeps the base 500, but bites
			// lower HP within 2 s, and the HUD tracks the drop.
			Fight("HPLEVEL", 2);
			Assert.Equal("1500 / 1500", Text("HPView"));
			Fight("LELVELMAP", 4);
			Assert.Equal("500 / 500", Text("HPView"));
			Run("wait 2");
			Assert.Equal(Hero().HP + " / 500", Text("HPView"));
			Assert.True(Hero().HP < 500);
			// The loop waits in half-second steps, up to 15 s, until HP is 0. Death slows time to
			// 0.1 and then leads to START with LELVELMAP set back to 1 and the time scale
			// restored.
			for (int i = 0; i < 30 && Hero().HP > 0; i++) Run("wait 0.5");
			Assert.Equal(0.1f, Time.timeScale);
			Run("wait 2.5");
			Assert.Equal("START", Engine.Scene);
			Assert.Equal(1, Pref("LELVELMAP"));
			Assert.Equal(1f, Time.timeScale);
			foreach (string play in new[] { "ONMAINBEGIN", "ONBOSS" })
			{
				Start();
				Run("click Menu " + play);
				Hero().HP = 20;
				Run("stick 0 1", "wait 0.5", "stick 0 0", "wait 5");
				Assert.Equal("START", Engine.Scene);
			}
		}

		[Fact]
		public void PauseStopsTimeAndTheMenuRestoresItOnLeaving()
		{
			Fight();
			// Pausing sets the time scale to 0, so for a full second neither Monster2's position
			// nor the hero's HP changes.
			Run("click Pause OnPause");
			Vector3 monster = At("Monster2");
			float health = Hero().HP;
			Run("wait 1");
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(monster, At("Monster2"));
			Assert.Equal(health, Hero().HP);
			Assert.False(Active("Pause"));
			Run("click PauseMenu OnResume");
			Assert.Equal(1f, Time.timeScale);
			Assert.True(Active("Pause"));
			Assert.False(Active("PauseMenu"));
			// Each pause-menu button is paired by index with the scene it must load, and every one
			// of them must leave the time scale at 1.
			string[] buttons = { "OnMainMenu", "OnReset", "OnEndGame", "OnResetBegin", "OnEndGameBegin" };
			string[] scenes = { "START", "CHOOSE", "SUMMARY", "CHOOSEBEGIN", "SUMMARY" };
			for (int i = 0; i < buttons.Length; i++)
			{
				Fight();
				Run("click Pause OnPause", "click PauseMenu " + buttons[i]);
				Assert.Equal(scenes[i], Engine.Scene);
				Assert.Equal(1f, Time.timeScale);
			}
		}

		[Fact]
		public void TheTutorialsTriggersMoveTheSecondPack()
		{
			Start();
			Run("click Menu ONCHOOSE", "click Menu ONMAINBEGIN");
			Assert.Equal("0/30", Text("ViewScore"));
			// Walking backwards crosses the tutorial triggers: by 0.9 s Pack2 sits on Point1, and
			// one second later it sits on Point2.
			Run("stick 0 -1", "wait 0.9");
			Assert.Equal(At("Point1"), At("Pack2"));
			Run("wait 1");
			Assert.Equal(At("Point2"), At("Pack2"));
		}

		[Fact]
		public void EnergyAimComboAndPreviewDoTheirPart()
		{
			Fight();
			// Two adds of 30 leave the energy at 50 instead of 60, which is enough for
			// CheckNangluong. ResetNangLuong empties both the value and the sprite fill.
			Run("click Energy AddNangluong 30", "click Energy AddNangluong 30");
			Assert.Equal(50, Get<NangLuong>("Energy")._nangluong);
			Assert.True(Get<NangLuong>("Energy").CheckNangluong());
			Run("click Energy ResetNangLuong");
			Assert.Equal(0, Get<UISprite>("Energy").fillAmount);
			Assert.False(Get<NangLuong>("Energy").CheckNangluong());
			// Holding J grows the Aim to a scale of about 2 in half a second. Once released, it
			// shrinks back to its begin scale of 0.5 within 2 s.
			Run("key J down", "wait 0.5");
			Assert.Equal(2f, GameObject.Find("Aim").transform.localScale.x, 1);
			Run("key J up", "wait 1");
			Assert.True(GameObject.Find("Aim").transform.localScale.x < 1.5f);
			Run("stick 1 0", "wait 1", "stick 0 0");
			Assert.False(Active("Combo"));
			Engine.Load("CHOOSE");
			Assert.Equal("Spell01", Get<Animation>("Preview").clip);
			Run("wait 1");
			Assert.Equal("Attack00", Get<Animation>("Preview").clip);
			Run("wait 1");
			Assert.Equal("idle", Get<Animation>("Preview").clip);
		}

		[Fact]
		public void TheShopsWeaponIsHeldAndAddsToSpellDamage()
		{
			Fight("WEAPONSELECT", 1, "SPELL1LEVEL", 1);
			Assert.True(Active("Weapon01"));
			Assert.False(Active("Weapon00"));
			Run("click Spell1 DOWNButtonSPELL1", "wait 0.2");
			Assert.Equal(250, Monster("Monster1").HP);
		}

		[Theory]
		[InlineData(6)]
		[InlineData(7)]
		public void PickedUpWeaponsSixAndSevenSwingTheirOwnHitObject(int item)
		{
			// Weapons 6 and 7 each show their own _Vukhi object instead of _Vukhi05, and one hit
			// takes 2000 → 1000.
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
			// DAMLEVEL 3 makes the Spell1 hit at 0.2 s worth 140 (350 → 210), and the same level
			// also counts against the boss.
			Fight("DAMLEVEL", 3, "SPELL1LEVEL", 1);
			Run("click Spell1 DOWNButtonSPELL1", "wait 0.2");
			Assert.Equal(210, Monster("Monster1").HP);
			Start("DAMLEVEL", 3);
			Run("click Menu ONBOSS", "stick 0 1", "wait 0.5", "stick 0 0", "wait 2.5", "click AttackButton DOWNButton", "wait 0.4");
			Assert.Equal(360, Get<BOSS>("Boss").HP);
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

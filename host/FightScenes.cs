/*
 * Builds the three fight scenes around one shared hero rig. Rig creates the player with its model,
 * weapon slots and inactive hit zones, then the joystick, attack and spell buttons, HP view,
 * camera, score, win and lose screens, pause menu, energy bar, aim and spawn points. It varies the
 * score, win, lose and attack-button scripts by scene. Fight then adds the boss, or else three
 * monsters sharing seven pick-up prefabs plus a summon trigger, and for MAINBEGIN also the move
 * triggers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>MAIN, MAINBEGIN and BOSS: the hero's rig they share, and their monsters or boss.</summary>
	public static partial class Scenes
	{
		static void Fight(string scene)
		{
			Player hero = Rig(scene);
			// BOSS returns here, so it gets no monsters, drops, Summon object or move triggers.
			if (scene == "BOSS")
			{
				Boss();
				return;
			}
			// The seven pick-up prefabs, tagged Citem01 to Citem07, are built once, and the same
			// array goes to every monster's _vukhis.
			GameObject[] drops = Enumerable.Range(1, 7).Select(i => Drop(i)).ToArray();
			Monster("Monster1", 0, 2.5f, drops);
			Monster("Monster2", 3, 6, drops);
			MONSTER third = Monster("Monster3", -3, 6, drops);
			// Contacts start when centres come closer than the summed radii. The player's 0.5
			// collider therefore meets this 1-unit one within 1.5 units of (-6, 0, 0), and it does
			// not touch it at load, 6 units away. OnSummon gets Monster3's object.
			var summon = Obj("Summon", x: -6);
			summon.AddComponent<Collider>().radius = 1f;
			summon.AddComponent<OnSummon>()._enemys = third.gameObject;
			if (scene != "MAINBEGIN") return;
			var pack = Obj("Pack2", z: 40);
			// BeginMove at z -5 and EndMove at z -10 both get Pack2 at z 40, each with its own
			// point, at z 20 or z 60.
			var begin = Obj("BeginMove", z: -5);
			begin.AddComponent<Collider>().radius = 1f;
			var beginMove = begin.AddComponent<BEGINMOVE>();
			beginMove._pack2 = pack; beginMove._point01 = Obj("Point1", z: 20).transform;
			var end = Obj("EndMove", z: -10);
			end.AddComponent<Collider>().radius = 1f;
			var endMove = end.AddComponent<ENDMOVE>();
			endMove._pack2 = pack; endMove._point02 = Obj("Point2", z: 60).transform;
		}

		static GameObject Hit(Player hero, string field, string tag, float radius)
		{
			// Each hit zone is an inactive child of the Player object, 1.5 ahead on z, so it takes
			// part in no contact until something activates it. Set stores it in the Player field
			// of that name, which must exist.
			var hit = Obj(field, hero, false, tag, z: 1.5f);
			hit.AddComponent<Collider>().radius = radius;
			Set(hero, field, hit);
			return hit;
		}

		static Player Rig(string scene)
		{
			var player = Obj("Player", tag: "Player");
			player.AddComponent<Rigidbody>();
			player.AddComponent<Collider>().radius = 0.5f;
			player.AddComponent<CharacterController>();
			player.AddComponent<Player_Movement>().DieuKhien = 1;
			var hero = player.AddComponent<Player>();
			var model = Obj("PlayerModel", player.transform, tag: "PlayerModel");
			model.AddComponent<Animation>();
			var chosen = model.AddComponent<ManagerVUKHI>();
			// ManagerVUKHI gets _vukhi00 to _vukhi06 with only Weapon00 on; ManagerVukhiS below
			// gets _vukhi01 to _vukhi07, all off.
			for (int i = 0; i <= 6; i++) Set(chosen, "_vukhi0" + i, Obj("Weapon0" + i, model.transform, i == 0));
			var held = model.AddComponent<ManagerVukhiS>();
			for (int i = 1; i <= 7; i++) Set(held, "_vukhi0" + i, Obj("Pickup0" + i, model.transform, false));
			hero._managerVukhiS = held;
			Hit(hero, "_Attack1O", "attack1", 1.5f);
			Hit(hero, "_Attack1OB", "attack1", 1.5f);
			Hit(hero, "_SpellO1", "CSpell1", 2f);
			Hit(hero, "_SpellO1E", "CSpell1E", 2f);
			Hit(hero, "_SpellO2", "CSpell2", 2f);
			Hit(hero, "_SpellO2E", "CSpell2E", 2f);
			Hit(hero, "_SpellO3E", "CSpell3E", 2f);
			for (int i = 1; i <= 7; i++) Hit(hero, "_Vukhi0" + i, "item0" + i, 1.5f);

			var joystick = Obj("Joystick");
			var stick = joystick.AddComponent<ETCJoystick>();
			hero._joy = joystick.AddComponent<Joystick_Movement>();
			stick.onMove = hero._joy.Movement_Player;
			stick.onMoveEnd = hero._joy.AnimIdle;

			var combo = Obj("Combo", x: 6);
			var attack = Obj("AttackButton", tag: "AttackButton");
			attack.AddComponent<ETCButton>();
			attack.AddComponent<Image>();
			hero._buttonAttackBasic = attack.AddComponent<AttackBasic>();
			hero._buttonAttackBasic._ViewsoluongSkill = Label(attack);
			if (scene == "MAINBEGIN") attack.AddComponent<AttackButtonBegin>()._AttackComboO = combo;
			else attack.AddComponent<AttackButton>()._AttackComboO = combo;

			var spells = Obj("Spells").AddComponent<CheckButtonON>();
			spells._spell1 = SpellButton("Spell1");
			spells._spell1.AddComponent<SpellButton>();
			spells._spell2 = SpellButton("Spell2");
			spells._spell2.AddComponent<Spell2Button>();
			spells._spell3 = SpellButton("Spell3");
			spells._spell3.AddComponent<Spell3Button>();
			// Art runs after _spell1 to _spell3 are set, so it gives placeholders only to
			// CheckButtonON fields that are still empty.
			Art(spells);

			var hpView = Obj("HPView", tag: "HPView");
			var view = hpView.AddComponent<HPViewPlayer>();
			view._uiview = hpView.AddComponent<UISprite>();
			view._lbview = Label(hpView);

			var camera = Obj("Main Camera", tag: "MainCamera", y: 10, z: -8);
			camera.transform.rotation = Quaternion.Euler(45, 0, 0);
			camera.AddComponent<Camera>();
			camera.AddComponent<CameraFollow>().target = player.transform;

			var score = Obj("ViewScore", tag: "ViewScore");
			Label(score);
			var youWin = Obj("YouWin", active: false);
			var gameOver = Obj("GameOver", active: false);
			hero._gameOver = gameOver;
			// BOSS takes the BOSS score, win and lose scripts, MAIN the plain ones and MAINBEGIN
			// the Begin ones; both screens stay inactive from creation.
			if (scene == "BOSS")
			{
				score.AddComponent<ManagerScoreBOSS>()._youwin = youWin;
				youWin.AddComponent<YouWinBOSS>();
				gameOver.AddComponent<GameOverBOSS>();
			}
			else
			{
				score.AddComponent<ManagerScore>()._youwin = youWin;
				if (scene == "MAIN") youWin.AddComponent<YouWin>(); else youWin.AddComponent<YouWinBegin>();
				if (scene == "MAIN") gameOver.AddComponent<GameOver>(); else gameOver.AddComponent<GameOverBegin>();
			}

			var pause = Obj("Pause").AddComponent<PauseMENU>();
			pause._menu = Obj("PauseMenu", active: false);
			var resume = pause._menu.AddComponent<ResumeMENU>();
			resume._pause = pause.gameObject; resume._menu = pause._menu;
			pause._menu.AddComponent<BMENU>();

			var energy = Obj("Energy");
			energy.AddComponent<UISprite>();
			var nangLuong = energy.AddComponent<NangLuong>();
			nangLuong._nangLuongMax = 50;
			Art(nangLuong);
			var aim = Obj("Aim").AddComponent<scaleAim>();
			aim.beginScale = 0.5f;
			combo.AddComponent<Collider>().radius = 1f;
			combo.AddComponent<AttackCombo>();
			var points = Obj("SpawnPoints");
			// x = 8 * i - 16 puts the three spawn points at -8, 0 and 8, all at z 20.
			for (int i = 1; i <= 3; i++) Obj("SpawnPoint" + i, points.transform, x: 8 * i - 16, z: 20);
			points.AddComponent<PointManagerSum>();
			// Art on the hero runs last, after every hit zone and reference above is stored,
			// because it fills only fields still null.
			Art(hero);
			return hero;
		}

		static GameObject SpellButton(string name)
		{
			var button = Obj(name);
			button.AddComponent<ETCButton>();
			button.AddComponent<Image>();
			return button;
		}

		/// <summary>A pick-up prefab, not in the scene until a dead monster drops a copy.</summary>
		static GameObject Drop(int item)
		{
			var drop = Obj("Item0" + item, tag: "Citem0" + item);
			drop.AddComponent<Collider>().radius = 0.5f;
			// Engine.Prefab takes the drop and its children out of Engine.Objects, so it gets no
			// messages or contacts until a copy is made.
			return Engine.Prefab(drop);
		}

		static void Body(GameObject g, float barHeight)
		{
			g.AddComponent<Animation>();
			Obj("BODY", g.transform);
			Obj("PointViewHP", g.transform, y: barHeight);
		}

		static MONSTER Monster(string name, float x, float z, GameObject[] drops)
		{
			var g = Obj(name, x: x, z: z);
			g.AddComponent<Collider>().radius = 1f;
			Body(g, 2);
			g.AddComponent<HPBarM>().pic = new Texture { name = "pic" };
			var effects = g.AddComponent<effectReceive>();
			effects._parReceives = Enumerable.Range(1, 3).Select(i => Obj("Effect" + i, g.transform, false)).ToArray();
			g.AddComponent<KhunglongNew>();
			var monster = g.AddComponent<MONSTER>();
			monster._effectReceive = effects;
			monster.HP = monster.maxHP = 350;
			monster.TocdoDiChuyen = 150;
			monster.KhoangCachActtack = 3;
			monster._vukhis = drops;
			Art(monster);
			return monster;
		}

		static void Boss()
		{
			var g = Obj("Boss", z: 12);
			g.AddComponent<Collider>().radius = 1.5f;
			Body(g, 3);
			g.AddComponent<HPBarBOSS>().pic = new Texture { name = "pic" };
			var boss = g.AddComponent<BOSS>();
			boss.HP = boss.maxHP = 500;
			boss.TocdoDiChuyen = 150;
			boss.KhoangCachActtack = 3.5f;
			Art(boss);
			var summon = Obj("SummonBoss", z: 4);
			summon.AddComponent<Collider>().radius = 1.5f;
			var onSummon = summon.AddComponent<OnSummonBOSS>();
			onSummon._enemys = g;
			Art(onSummon);
		}
	}
}

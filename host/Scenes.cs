/*
 * Registers one builder per scene name with the engine and holds the helpers the builders share.
 * The engine runs a builder while loading that scene and wakes the active objects only after it
 * returns, so a component can be added before or after its fields are set. Obj makes and places
 * objects, and Set writes fields by name. Art gives placeholders to the art fields a component
 * still lacks. The menu, shop and summary builders wire labels, gold and diamond counters and
 * buttons together.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// Builds, in code, each scene the scripts load, the way Unity reads a scene file: the objects,
	/// their components and the fields the inspector would set. Art is a blank placeholder.
	/// </summary>
	public static partial class Scenes
	{
		public static void Register()
		{
			// CHOOSENEXT reuses the Choose builder, and the three loading scenes each make one
			// Loadding object with a different script; calling Register again only overwrites the
			// same keys.
			Engine.Scenes["START"] = Start;
			Engine.Scenes["CHOOSEBEGIN"] = ChooseBegin;
			Engine.Scenes["CHOOSE"] = Choose;
			Engine.Scenes["CHOOSENEXT"] = Choose;
			Engine.Scenes["UPDATE"] = Update;
			Engine.Scenes["LOADDING"] = () => Obj("Loadding").AddComponent<Loadding>();
			Engine.Scenes["LOADDINGBEGIN"] = () => Obj("Loadding").AddComponent<LoaddingBegin>();
			Engine.Scenes["LOADDINGBOSS"] = () => Obj("Loadding").AddComponent<LoaddingBoss>();
			Engine.Scenes["SUMMARY"] = Summary;
			Engine.Scenes["SUMMARYBEGIN"] = SummaryBegin;
			Engine.Scenes["SUMMARYBOSS"] = SummaryBoss;
			Engine.Scenes["MAIN"] = () => Fight("MAIN");
			Engine.Scenes["MAINBEGIN"] = () => Fight("MAINBEGIN");
			Engine.Scenes["BOSS"] = () => Fight("BOSS");
		}

		static GameObject Obj(string name, Component parent = null, bool active = true, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
		{
			var g = new GameObject(name) { tag = tag };
			// The parent is set before the local position, so x, y and z are relative to it;
			// SpawnPoint1 under SpawnPoints gets x -8. Any component can serve as parent and
			// stands for its object.
			if (parent != null) g.transform.parent = parent.transform;
			g.transform.localPosition = new Vector3(x, y, z);
			g.SetActive(active);
			return g;
		}

		static UILabel Label(GameObject g)
		{
			return g.AddComponent<UILabel>();
		}

		/// <summary>Sets a field by its name, as the inspector does.</summary>
		static void Set(object target, string field, object value)
		{
			// GetField looks only at the runtime type's public and non-public instance fields. A
			// name it does not find gives null, and the SetValue call then throws
			// NullReferenceException; a value of the wrong type makes SetValue throw as well.
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
		}

		/// <summary>Fills each art field still empty with a blank placeholder named after it, inactive, under the component's object.</summary>
		static void Art(Component c)
		{
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				// A field that already holds something is kept, so Art must come after the
				// explicit assignments; fields of types other than GameObject and Texture are left
				// as they are.
				if (f.GetValue(c) != null) continue;
				// A GameObject placeholder is created inactive, named after the field, as a child
				// of the component's object; for example _OffMenu2 goes under Tabs.
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(f.Name, c, false));
				else if (f.FieldType == typeof(Texture)) f.SetValue(c, new Texture { name = f.Name });
			}
		}

		static MyGold Gold()
		{
			var gold = Obj("Gold").AddComponent<MyGold>();
			gold._lb = Label(gold.gameObject);
			return gold;
		}

		static MyDiamond Diamond()
		{
			var diamond = Obj("Diamond").AddComponent<MyDiamond>();
			diamond._lb = Label(diamond.gameObject);
			return diamond;
		}

		static void Start()
		{
			Obj("Menu").AddComponent<ButtonClick>();
			Obj("Ads").AddComponent<MyChartBoost>();
			Obj("Test").AddComponent<test>();
		}

		static void ChooseBegin()
		{
			Obj("Mission").AddComponent<NhiemVuUIBegin>();
			Obj("Menu").AddComponent<ButtonClick>();
		}

		static void Choose()
		{
			var mission = Obj("Mission");
			var nhiemVu = mission.AddComponent<NhiemVuUI>();
			nhiemVu._lbLevel = Label(Obj("LevelLabel", mission.transform));
			nhiemVu._lbnv = Label(Obj("MissionLabel", mission.transform));
			mission.AddComponent<ButtonAddNV>()._NhiemVuUI = nhiemVu;
			var preview = Obj("Preview");
			preview.AddComponent<Animation>();
			preview.AddComponent<PlayAninUI>();
			Obj("Menu").AddComponent<ButtonClick>();
		}

		static LevelView Level(Component owner)
		{
			// The bar is named after its owner and sits under it, so BuyAttack gets
			// BuyAttackLevel, which has an active _null child.
			var bar = Obj(owner.name + "Level", owner);
			bar.AddComponent<UISprite>();
			var view = bar.AddComponent<LevelView>();
			view._null = Obj("_null", view);
			return view;
		}

		/// <summary>An upgrade button with its price label and level bar.</summary>
		static void Upgrade<T>(string name, MyGold gold, GameObject msg) where T : Component, new()
		{
			// The four upgrade scripts are filled by field name, so each must declare _lb,
			// _levelView, _mygoldView and _msg, or Set throws.
			var buyer = Obj(name).AddComponent<T>();
			Set(buyer, "_lb", Label(buyer.gameObject));
			Set(buyer, "_levelView", Level(buyer));
			Set(buyer, "_mygoldView", gold);
			Set(buyer, "_msg", msg);
		}

		/// <summary>The shop: upgrades, weapons, the chosen weapon's marker, gold and diamonds.</summary>
		static void Update()
		{
			MyGold gold = Gold();
			MyDiamond diamond = Diamond();
			GameObject msg = Obj("Message", active: false);
			var tabs = Obj("Tabs").AddComponent<MenuUpdate>();
			Art(tabs);
			// Art made these placeholders inactive, so the two that start visible are switched on
			// after it.
			tabs._OffMenu2.SetActive(true);
			tabs._Menu1.SetActive(true);

			var hpui = Obj("HPLevel").AddComponent<HPUI>();
			Art(hpui);
			var buyHP = Obj("BuyHP").AddComponent<UpdateHPUI>();
			buyHP._lb = Label(buyHP.gameObject);
			buyHP._hpui = hpui; buyHP._mygoldView = gold; buyHP._msg = msg;
			var buyHP500 = Obj("BuyHP500").AddComponent<ButtonUpdateHPUI>();
			buyHP500._uiLevel = Label(buyHP500.gameObject);
			buyHP500._hpview = hpui; buyHP500._mygoldView = gold; buyHP500._msg = msg;

			var damui = Obj("DAMLevel").AddComponent<DAMUI>();
			Art(damui);
			var buyDAM = Obj("BuyDAM").AddComponent<UpdateDAMUI>();
			buyDAM._lb = Label(buyDAM.gameObject);
			buyDAM._damui = damui; buyDAM._mygoldView = gold; buyDAM._msg = msg;

			Upgrade<UpdateAttack>("BuyAttack", gold, msg);
			Upgrade<UpdateSpell01>("BuySpell1", gold, msg);
			Upgrade<UpdateSpell02>("BuySpell2", gold, msg);
			Upgrade<UpdateSpell03>("BuySpell3", gold, msg);

			var selected = Obj("Selected", x: -2, y: 2);
			var selectLoad = selected.AddComponent<SelectLoad>();
			Type[] buyers = { typeof(BuyWeapon01), typeof(BuyWeapon02), typeof(BuyWeapon03), typeof(BuyWeapon04), typeof(BuyWeapon05), typeof(BuyWeapon06) };
			for (int i = 1; i <= 6; i++)
			{
				// Slots sit at x = 3 * i, from 3 to 18, at y -2, and each slot's Transform goes
				// into the SelectLoad field _Weapon01 to _Weapon06.
				var slot = Obj("Slot" + i, x: 3 * i, y: -2);
				Set(selectLoad, "_Weapon0" + i, slot.transform);
				var buy = Obj("BuyWeapon" + i, slot.transform);
				var select = Obj("Select" + i, slot.transform, false);
				select.AddComponent<WeaponSELECT>()._select = selected;
				// AddComponent is made generic at run time because the buyer type comes from the
				// array: slot i uses buyers[i - 1], so slot 1 gets BuyWeapon01.
				var buyer = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(buyers[i - 1]).Invoke(buy, null);
				Set(buyer, "_lb", Label(buy));
				// Weapons 1 to 4 get the gold counter in _mygoldView, and 5 and 6 the diamond
				// counter in _myDiamondView.
				Set(buyer, i <= 4 ? "_mygoldView" : "_myDiamondView", i <= 4 ? (object)gold : diamond);
				Set(buyer, "_msg", msg);
				Set(buyer, "_buttonON", select);
				Set(buyer, "_OFF", Obj("Lock" + i, slot.transform));
			}

			var upWeapon = Obj("UpWeapon").AddComponent<UpWeapon>();
			upWeapon._msg = msg; upWeapon._mydiamond = diamond;
			Obj("UpWeaponModel").AddComponent<VuKhiUp>();
			Obj("Cheat").AddComponent<cheat>()._myGoldView = gold;
			Obj("Menu").AddComponent<ButtonClick>();
		}

		static void Summary()
		{
			MyGold gold = Gold();
			var summary = Obj("Summary").AddComponent<SummaryUI>();
			summary._lbKill = Label(Obj("Kills", summary));
			summary._lbGold = Label(Obj("GoldEarned", summary));
			summary._mygold = gold;
			Obj("Ads").AddComponent<MyChartBoost>();
			var menu = Obj("Menu");
			menu.AddComponent<BMENU>();
			menu.AddComponent<ButtonClick>();
		}

		static void SummaryBegin()
		{
			MyGold gold = Gold();
			Obj("Summary").AddComponent<SummaryUIBegin>()._mygold = gold;
			Obj("Menu").AddComponent<ButtonClick>();
		}

		static void SummaryBoss()
		{
			MyDiamond diamond = Diamond();
			Obj("Summary").AddComponent<Sumdiamond>()._mydiamond = diamond;
			Obj("Menu").AddComponent<ButtonClick>();
		}
	}
}

using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Plays typed commands through the host, from a fresh START, and reads the scene.</summary>
	public static class Play
	{
		/// <summary>Drops all engine state, saves the given prefs (name, value pairs) and builds START.</summary>
		public static void Start(params object[] prefs)
		{
			Commands.Start();
			for (int i = 0; i < prefs.Length; i += 2) PlayerPrefs.SetFloat((string)prefs[i], Convert.ToSingle(prefs[i + 1]));
			Engine.Load("START");
		}

		/// <summary>Runs the commands and returns what they printed.</summary>
		public static string Run(params string[] commands)
		{
			TextWriter console = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			try { foreach (string c in commands) Commands.Run(c); }
			finally { Console.SetOut(console); }
			return output.ToString();
		}

		/// <summary>START, then CHOOSE's play button for MAIN, with the given prefs saved.</summary>
		public static void Fight(params object[] prefs)
		{
			Start(prefs);
			Run("click Menu ONCHOOSEMAIN", "click Menu ONMAIN");
		}

		public static MONSTER Monster(string name) { return Get<MONSTER>(name); }

		/// <summary>Seeds the random roll so that the next dead monster drops weapon item (1 to 7).</summary>
		public static void SeedDrop(int item)
		{
			int[] low = { 161, 170, 177, 183, 189, 194, 198, 201 };
			int seed = Enumerable.Range(0, 10000).First(s => new System.Random(s).Next(0, 201) is int r && r >= low[item - 1] && r < low[item]);
			UnityEngine.Random.InitState(seed);
		}

		/// <summary>Kills Monster1 with one tap so that it drops weapon item, then walks onto the drop.</summary>
		public static void PickUp(int item)
		{
			Fight("HPLEVEL", 5);
			Monster("Monster1").HP = 70;
			SeedDrop(item);
			Run("click AttackButton DOWNButton", "wait 1");
			Assert.NotNull(GameObject.FindGameObjectWithTag("Citem0" + item));
			Run("stick 0.6 0.8", "wait 0.5", "stick 0 0", "wait 0.1");
		}

		public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
		public static bool Active(string name) { return GameObject.Find(name) != null; }
		public static float Pref(string key) { return PlayerPrefs.GetFloat(key); }
		public static string Text(string name) { return Get<UILabel>(name).text; }
		public static T Field<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(target);
		}
	}
}

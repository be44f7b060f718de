using System;
using System.IO;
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

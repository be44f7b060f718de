/*
 * Turns typed lines into the taps, stick moves and keys a player would give, and prints the
 * running scene's state. Start clears the engine, registers the scene builders and loads START.
 * Each later line goes to Run, which picks a handler by its first word. Click calls a button's
 * method by reflection and then settles the engine, so any scene change it asks for is built and
 * started before the next line.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	/// <summary>The typed commands that stand in for touches and keys.</summary>
	public static class Commands
	{
		static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		/// <summary>Drops all engine state and builds START.</summary>
		public static void Start()
		{
			Engine.Reset();
			// Builders go in before Load, because a name missing from Engine.Scenes is only
			// reported and nothing is built.
			Scenes.Register();
			Engine.Load("START");
		}

		/// <summary>
		/// Each command needs its exact word count, or the usage line prints. Numbers are read in
		/// the invariant culture, so 0,5 makes float.Parse throw out of Run. A key name must match
		/// a KeyCode member by case, and any state other than down releases the key.
		/// </summary>
		public static void Run(string line)
		{
			string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			string rest = string.Join(" ", words.Skip(1));
			KeyCode key;
			// click needs at least an object and a method; a missing number becomes 0, and words
			// after the fourth are ignored.
			if (words[0] == "click" && words.Length >= 3) Click(words[1], words[2], words.Length > 3 ? words[3] : "0");
			else if (words[0] == "stick" && words.Length == 3) Stick(float.Parse(words[1], Invariant), float.Parse(words[2], Invariant));
			else if (words[0] == "key" && words.Length == 3 && Enum.TryParse(words[1], out key)) Input.SetKey(key, words[2] == "down");
			else if (words[0] == "wait" && words.Length == 2) Engine.Run(float.Parse(words[1], Invariant));
			else if (words[0] == "show") Show(rest);
			else if (words[0] == "prefs") foreach (var pair in Engine.Prefs) Console.WriteLine(pair.Key + " = " + Format(pair.Value));
			else Console.WriteLine("unknown command: " + line + " (click OBJECT METHOD [NUMBER], stick X Y, key NAME down|up, wait SECONDS, show [OBJECT], prefs)");
		}

		/// <summary>A tap: the public method on the components of the active object, as the button's event would call it.</summary>
		static void Click(string name, string method, string number)
		{
			GameObject target = GameObject.Find(name);
			if (target == null) { Console.WriteLine("no active object " + name); return; }
			var button = target.GetComponent<ETCButton>();
			// An object whose ETCButton is not activated ignores the tap; an object without an
			// ETCButton always takes it.
			if (button != null && !button.activated) { Console.WriteLine(name + " is not activated"); return; }
			bool found = false;
			foreach (var component in target.GetComponents<Component>())
			{
				MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
				if (m == null || m.GetParameters().Length > 1) continue;
				found = true;
				// Every component with a public instance method of that name and at most one
				// parameter is called. A single parameter gets the number text converted to its
				// type, for example "3" to the int 3. A method without parameters gets an empty
				// array, and the number is unused.
				object[] args = m.GetParameters().Select(p => Convert.ChangeType(number, p.ParameterType, Invariant)).ToArray();
				try { m.Invoke(component, args); }
				catch (TargetInvocationException e) { Console.WriteLine("exception in " + method + ": " + e.InnerException.Message); }
			}
			if (!found) Console.WriteLine("no method " + method + " on " + name);
			Engine.Settle();
		}

		static void Stick(float x, float y)
		{
			var stick = Engine.Objects.SelectMany(g => g.GetComponents<ETCJoystick>()).FirstOrDefault();
			if (stick == null) { Console.WriteLine("no joystick in " + Engine.Scene); return; }
			// Values are clamped to -1..1, so stick 2 -0.5 sets 1 and -0.5; no frame runs here.
			stick.axisX.axisValue = Math.Clamp(x, -1f, 1f);
			stick.axisY.axisValue = Math.Clamp(y, -1f, 1f);
		}

		static void Show(string name)
		{
			if (name.Length == 0)
			{
				foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
					Console.WriteLine(g.name + " [" + g.tag + "] " + g.transform.position);
				return;
			}
			GameObject target = GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
			if (target == null) { Console.WriteLine("no object " + name); return; }
			Console.WriteLine(target.name + " [" + target.tag + "] active " + target.activeSelf + ", position " + target.transform.position
				+ ", rotation " + target.transform.eulerAngles + ", scale " + target.transform.localScale);
			foreach (var c in target.GetComponents<Component>().Where(c => !(c is Transform)))
			{
				var fields = new System.Collections.Generic.List<string>();
				// DeclaredOnly lists each field once, at the type that declares it, on the walk up
				// to, but not including, MonoBehaviour, Behaviour or Component.
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.Name.Contains("<")) fields.Add(f.Name + " = " + Format(f.GetValue(c)));
				Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields));
			}
		}

		static string Format(object value)
		{
			if (value == null) return "null";
			// string is tested before IEnumerable, or a string would print as a list of its
			// characters; by the same rule an int array of 1 and 2 prints [1, 2].
			if (value is string) return "\"" + value + "\"";
			if (value is UILabel) return "\"" + ((UILabel)value).text + "\"";
			if (value is GameObject) return ((GameObject)value).name + (((GameObject)value).activeSelf ? " (on)" : " (off)");
			if (value is Component) return value.GetType().Name + "(" + ((Component)value).name + ")";
			if (value is Quaternion) return ((Quaternion)value).eulerAngles.ToString();
			if (value is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
			if (value is IFormattable) return ((IFormattable)value).ToString(null, Invariant);
			return value.ToString();
		}
	}
}

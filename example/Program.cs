// The start: plays Unity's part for the game's scripts. It registers the levels (Levels.cs) as Application's loader,
// loads MainMenu, then reads commands from standard input, one a line, until its end or Application.Quit.
// It runs no frame by itself; see the README for the commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Setup();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	// Registers the levels as Application's loader and loads MainMenu.
	public static void Setup()
	{
		Application.levels = new string[] { "MainMenu", "game", "credits" };
		Application.loader = Levels.Build;
		Application.LoadLevel("MainMenu");
	}

	// Runs one command. A line it can't read, or an object that isn't there, is said in one line.
	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join(" ", w.Skip(1)), allButLast = string.Join(" ", w.Skip(1).SkipLast(1));
		try {
			switch (w[0]) {
			case "load": Application.LoadLevel(rest); break;
			case "frames": PlayerLoop.RunFrames(int.Parse(rest)); break;
			case "send": Get(allButLast).SendMessage(w[w.Length - 1]); break;
			case "key": Input.keys.Add(Enum.Parse<KeyCode>(rest)); break;
			case "button": Input.buttons.Add(rest); break;
			case "axis": Input.axes[allButLast] = float.Parse(w[w.Length - 1]); break;
			case "touch":
				Input.touches = new Touch[] { new Touch { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])), phase = Enum.Parse<TouchPhase>(w[3]) } };
				break;
			case "platform": Application.platform = Enum.Parse<RuntimePlatform>(rest); break;
			case "hit": {
				GameObject a = Get(w[1]), b = Get(w[2]);
				a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
				b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
				break;
			}
			case "enter": {
				GameObject a = Get(w[1]), b = Get(w[2]);
				a.SendMessage("OnTriggerEnter", b.collider);
				b.SendMessage("OnTriggerEnter", a.collider);
				break;
			}
			case "rest":
				foreach (GameObject o in Levels.made)
					if (o.rigidbody)
						o.rigidbody.velocity = o.rigidbody.angularVelocity = new Vector3(0, 0, 0);
				break;
			case "show": Show(Get(rest)); break;
			default: throw new FormatException();
			}
		} catch (KeyNotFoundException e) {
			Console.WriteLine(e.Message);
		} catch (Exception) {
			Console.WriteLine("Can't read: " + line);
		}
	}

	public static GameObject Get(string name)
	{
		GameObject found = Levels.made.Find(o => o.name == name && o);
		if (found == null)
			throw new KeyNotFoundException("No object named " + name);
		return found;
	}

	// Its active state, position and velocity, then the public fields of its components, as the Inspector shows them.
	static void Show(GameObject o)
	{
		Console.WriteLine(o.name + ": " + (o.activeInHierarchy ? "active" : "inactive") + ", position " + o.transform.position
			+ (o.rigidbody ? ", velocity " + o.rigidbody.velocity : ""));
		foreach (Component c in o.GetComponents(typeof(Component)))
			if (!(c is Transform))
				Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
					.Where(f => f.Name != "gameObject" && f.Name != "name").Select(f => f.Name + " " + Value(f.GetValue(c)))));
	}

	static string Value(object v)
	{
		if (v is Component)
			return ((Component)v).gameObject.name;
		return v == null ? "None" : v is UnityEngine.Object ? ((UnityEngine.Object)v).name : v.ToString();
	}
}

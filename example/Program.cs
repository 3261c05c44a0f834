// The start: builds the scene, lets the menu come up, then turns typed commands into the clicks, keys and
// contacts that a player and the physics engine would give (see README.md for the commands).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static void Main ()
	{
		Scene.Build ();
		Run (Console.In);
	}

	/// <summary>Runs the commands, one a line, until the input ends or the game quits.</summary>
	public static void Run (TextReader input)
	{
		Engine.Step (0.2f);
		string line;
		while (!Engine.quit && (line = input.ReadLine ()) != null) {
			string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length > 0)
				Do (w);
		}
	}

	static void Do (string[] w)
	{
		GameObject go = w.Length > 1 ? Lookup (w [1]) : null, other = w.Length > 2 ? Lookup (w [2]) : null;
		if (w [0] == "show" && w.Length == 1)
			Console.WriteLine ("timeScale {0:F3}, time {1:F2}", Time.timeScale, Time.time);
		else if (w [0] == "wait" && w.Length == 2)
			Engine.Step (float.Parse (w [1], CultureInfo.InvariantCulture));
		else if ((w [0] == "press" || w [0] == "release") && w.Length == 2 && Enum.TryParse (w [1], out KeyCode key)) {
			if (w [0] == "press")
				Engine.Press (key);
			else
				Engine.Release (key);
		} else if (w.Length < 2 || !go)
			Console.WriteLine (w.Length < 2 ? "unknown command: " + string.Join (" ", w) : "no object " + w [1]);
		else if (w [0] == "click" && w.Length == 3)
			go.SendMessage (w [2]);
		else if ((w [0] == "trigger" || w [0] == "touch") && w.Length == 3 && other)
			Contact (go, other, w [0] == "touch");
		else if (w [0] == "turn" && w.Length == 3) {
			Vector3 e = go.transform.eulerAngles;
			go.transform.eulerAngles = new Vector3 (e.x, e.y, float.Parse (w [2], CultureInfo.InvariantCulture));
		} else if (w [0] == "show" && w.Length == 2)
			Console.WriteLine (State (go));
		else if (w [0] == "show" && w.Length == 3)
			Console.WriteLine ("{0} {1} = {2}", w [1], w [2], Member (go, w [2]));
		else
			Console.WriteLine (w.Length > 2 && !other ? "no object " + w [2] : "unknown command: " + string.Join (" ", w));
	}

	/// <summary>other enters go's trigger (the enter and stay messages), or with touch collides with go.</summary>
	public static void Contact (GameObject go, GameObject other, bool touch)
	{
		Collider2D col = other.GetComponent<Collider2D> () ?? other.AddComponent<Collider2D> ();
		if (touch)
			Engine.Message (go, "OnCollisionEnter2D", new Collision2D (col));
		else {
			Engine.Message (go, "OnTriggerEnter2D", col);
			Engine.Message (go, "OnTriggerStay2D", col);
		}
	}

	/// <summary>An object by name, active or not, or by a path such as RedPlayer1/Head.</summary>
	public static GameObject Lookup (string path)
	{
		string[] parts = path.Split ('/', 2);
		GameObject go = Engine.objects.FirstOrDefault (o => o.name == parts [0]);
		Transform t = go && parts.Length > 1 ? go.transform.FindChild (parts [1]) : null;
		return parts.Length > 1 ? (t ? t.gameObject : null) : go;
	}

	static string State (GameObject go)
	{
		string s = string.Format ("{0}: active {1}, position {2}, scale {3}", go.name, go.activeInHierarchy, go.transform.position, go.transform.localScale);
		UIWidget widget = go.GetComponent<UIWidget> ();
		if (widget)
			s += string.Format (", alpha {0:F2}", widget.alpha);
		if (widget is UILabel)
			s += ", text \"" + ((UILabel)widget).text + "\"";
		if (widget is UISprite)
			s += ", sprite " + ((UISprite)widget).spriteName;
		return s;
	}

	/// <summary>One field or property, public or private, of a component: Component.member.</summary>
	static object Member (GameObject go, string path)
	{
		string[] parts = path.Split ('.');
		foreach (Type t in AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (parts [0]) ?? a.GetType ("UnityEngine." + parts [0])).Where (t => t != null)) {
			object comp = typeof (GameObject).GetMethod ("GetComponent").MakeGenericMethod (t).Invoke (go, null);
			if (comp == null || parts.Length != 2)
				continue;
			const BindingFlags any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
			for (Type k = t; k != null; k = k.BaseType) {
				FieldInfo f = k.GetField (parts [1], any);
				PropertyInfo p = k.GetProperty (parts [1], any);
				if (f != null || p != null)
					return f != null ? f.GetValue (comp) : p.GetValue (comp);
			}
		}
		return "(not found)";
	}
}

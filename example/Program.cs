// The host: it does what Unity's player does for this game. It builds each scene's placeholder
// objects from the table below, runs frames and delivers pointer and key input, reading one command a
// line from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	// A scene is a list of objects split by ';': a name, then what it has. a AudioSource, p ParticleSystem,
	// n Animator, t tk2dTextMesh, s Slider, b=Target.Message tk2dButton, u=Target.Method(arg) UI Button,
	// off (button disabled or locked), inactive, @x,y position, ^Parent, #Tag, [sprite,names], +Script,
	// Field=Value. {1-5}, {A-Z} and {a,b} expand the item, all groups of an item in step. Every object has
	// a tk2dSprite and a unit box collider; one named after a script of the game gets that script.
	static readonly Dictionary<int, string> scenes = new Dictionary<int, string>
	{
		[0] = "MainMenu; bgS a; play b=MainMenu.clickPlay; rate b=MainMenu.clickRate; more b=MainMenu.clickMore; pop @10.6,0;"
			+ "{Yes,No} ^pop b=MainMenu.{Yes,No}",
		[1] = "SelectionS; Level1 u=SelectionS.LoadingScene(1); Lock{1-5} u=SelectionS.LoadingScene({2-6}) off; lock{1-5}Image;"
			+ "Lock{11,22,33,44,55}",
		[2] = "Loading; slider s",
		[3] = "TicketingCounter Customer=BrameFen PassportNo=AB123456 SeatNo=14C TravelTo=Paris Weight=23 Price=450;"
			+ "{A-Z} +keyboard b=OnAlphasClick; {a-z} +keyboard b=OnAlphasClick; {0-9} +keyboard b=OnAlphasClick;"
			+ "{Space,Backspace,Enter} +keyboard b=OnAlphasClick; NameTxt t; words; word1 ^words; word{2-7} ^words inactive;"
			+ "openPassport; Ticket; NameInfo; TicketInfo inactive; task{,1,2,3,4} a; Particle{1-4} p; Next b=TicketingCounter.clickNext",
		[4] = "MopCollider; spot{1,2} #WaterSpot @{0,3},0",
		[5] = "PastaMaking; Stove @-1.85,-1.3; Lighter; Pan; Jug; Bowl; p{1-7} ^Bowl; WaterL; PastaL; PastaL2; PastaL3; plate; FryPan;"
			+ "Oil; OilL; B{1-5}; BL{1-5}; in{1-16}; in{1-16}a; Arrow{1-7}; Katchup; KatcupL; Spoon; AnimationP; AnimationP2; Fplate;"
			+ "BG2 inactive; blackbg n; Next b=PastaMaking.clickNext; task{,1,2,3,4} a; {Pouring,Boiling}Sound a;"
			+ "Particle{1-4} p; {watr,Steam,OilParticle,Kp} p",
		[6] = "Sandwich; Toaster @0,0; plate @3,-1; bread; bread2; bread{1,2}a [b0,b1]; btn b=Sandwich.clickBtn off; Arrow{1,2};"
			+ "Next b=Sandwich.clickNext; task{,1,2} a; Particle{1,2} p; Steam p",
		[9] = "FinalScene; D1; D2; Ch; CharacterBack ^Ch n; {Home,Reply,Rate} b=FinalScene.click{Home,Reply,Rate}; task{,3} a;"
			+ "Particle{3,4} p",
		[10] = "SandwichMaking; Stove @0,0; bread @-4,1; Lighter; Pan; Oil; OilL; plate; kbab1 [meat,fried-meat]; salt; paper;"
			+ "Next b=SandwichMaking.clickNext; task{,1,3,4} a; PouringSound a; tick a; Particle{1,3,4} p; {OilParticle,saltP,blackP} p",
		[11] = "SandwichDec; bread @0,0; Grid; G{1-6} b=SandwichDec.clickG1 off; item{1-6}; plate2; Arrow1; Next b=SandwichDec.clickNext",
	};

	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.build = Build;
		Application.LoadLevel(0);
		Engine.Frame();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	static void Run(string[] w)
	{
		if (w.Length == 0)
			return;
		GameObject go = w.Length > 1 ? GameObject.Find(w[1]) : null;
		if (w[0] == "load")
			Application.LoadLevel(int.Parse(w[1]));
		else if (w[0] == "wait")
			for (int i = (int)Math.Round(float.Parse(w[1]) * 60); i > 1 && !Engine.quit; i--)
				Engine.Frame();
		else if (w[0] == "key")
		{
			Input.keyUp = KeyCode.Escape;
			Engine.Frame();
			Input.keyUp = KeyCode.None;
			return;
		}
		else if (w[0] == "show")
			Show(w[1]);
		else if (go == null)
			Console.WriteLine(w.Length > 1 ? w[1] + " not found" : "unknown command " + w[0]);
		else if (w[0] == "move")
			go.transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), go.transform.position.z);
		else if (w[0] == "click" && go.GetComponent<Button>() is Button button)
		{
			if (button.interactable)
				button.onClick();
			else
				Console.WriteLine(w[1] + " is locked");
		}
		else if (w[0] == "click" || w[0] == "drag")
		{
			Input.mousePosition = go.transform.position;
			Engine.Send(go, "OnMouseDown", null);
			for (int i = 2; i + 1 < w.Length; i += 2)
			{
				Vector3 from = Input.mousePosition, to = new Vector3(float.Parse(w[i]), float.Parse(w[i + 1]));
				for (int f = 1; f <= 10; f++)
				{
					Engine.Frame();
					Input.mousePosition = from + (to - from) * (f / 10f);
					Engine.Send(go, "OnMouseDrag", null);
				}
			}
			Engine.Frame();
			Engine.Send(go, "OnMouseUp", null);
		}
		else
			Console.WriteLine("unknown command " + w[0]);
		Engine.Frame();
	}

	static string F(float f) => f.ToString("0.##");

	static string V(Vector3 v) => F(v.x) + "," + F(v.y) + "," + F(v.z);

	/// <summary>Prints what the screen shows of the object.</summary>
	static void Show(string name)
	{
		GameObject go = GameObject.all.FirstOrDefault(g => g.name == name);
		if (go == null)
		{
			Console.WriteLine(name + " not found");
			return;
		}
		var s = new List<string> { name + ":", go.activeInHierarchy ? "active" : "inactive", "pos " + V(go.transform.position),
			"rot " + F(go.transform.eulerAngles.z), "scale " + V(go.transform.localScale) };
		if (go.GetComponent<tk2dSprite>() is tk2dSprite sprite)
			s.Add("alpha " + F(sprite.color.a) + (sprite.Collection.spriteNames[sprite.spriteId] is string id && id != "" ? " sprite " + id : ""));
		if (go.GetComponent<tk2dTextMesh>() is tk2dTextMesh text)
			s.Add("text \"" + text.text + "\"");
		if (go.GetComponent<AudioSource>() is AudioSource audio)
			s.Add("sound " + (audio.isPlaying ? "playing" : "stopped"));
		if (go.GetComponent<ParticleSystem>() is ParticleSystem particles)
			s.Add("particles " + (particles.isPlaying ? "playing" : "stopped"));
		if (go.GetComponent<Animator>() is Animator animator)
			s.Add("animator " + (animator.enabled ? "enabled " : "disabled ") + animator.state);
		if (go.GetComponent<tk2dButton>() is tk2dButton tk2d)
			s.Add("button " + (tk2d.enabled ? "enabled" : "disabled"));
		if (go.GetComponent<Button>() is Button button)
			s.Add("button " + (button.interactable ? "interactable" : "locked"));
		if (go.GetComponent<Slider>() is Slider slider)
			s.Add("value " + F(slider.value));
		if (go.GetComponent<Collider>() is Collider collider)
			s.Add("collider " + (collider.enabled ? "enabled" : "disabled"));
		Console.WriteLine(string.Join(" ", s));
	}

	/// <summary>Each {…} group of an item expanded, all groups in step.</summary>
	static IEnumerable<string> Expand(string item)
	{
		var groups = Regex.Matches(item, @"\{([^}]*)\}").Select(m => Values(m.Groups[1].Value)).ToList();
		int count = groups.Count == 0 ? 1 : groups[0].Count;
		for (int i = 0; i < count; i++)
		{
			int g = 0;
			yield return Regex.Replace(item, @"\{[^}]*\}", m => groups[g++][i]);
		}
	}

	static List<string> Values(string group)
	{
		var range = Regex.Match(group, @"^(\w+)-(\w+)$");
		if (!range.Success)
			return group.Split(',').ToList();
		string a = range.Groups[1].Value, b = range.Groups[2].Value;
		if (int.TryParse(a, out int first))
			return Enumerable.Range(first, int.Parse(b) - first + 1).Select(n => n.ToString()).ToList();
		return Enumerable.Range(a[0], b[0] - a[0] + 1).Select(c => ((char)c).ToString()).ToList();
	}

	static void Build(int index)
	{
		bool found = scenes.TryGetValue(index, out string scene);
		Console.WriteLine("loaded " + index + (found ? "" : ": no scene of this project at this build index"));
		if (!found)
			return;
		Assembly game = typeof(GameManager).Assembly;
		var all = GameObject.all;
		foreach (string item in scene.Split(';').SelectMany(Expand))
		{
			string[] parts = item.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			var go = new GameObject(parts[0]);
			go.transform.position = new Vector3(10 + 2 * (all.Count % 20), 10 + 2 * (all.Count / 20));
			go.AddComponent<tk2dSprite>();
			go.AddComponent<BoxCollider>();
			if (game.GetType(parts[0]) is Type controller && controller.IsSubclassOf(typeof(MonoBehaviour)))
				go.AddComponent(controller);
			foreach (string part in parts.Skip(1))
				Apply(go, part, game);
		}
		// A script's public GameObject or Slider field gets the scene object of the same name.
		foreach (var script in all.SelectMany(g => g.GetComponents<MonoBehaviour>()))
			foreach (FieldInfo field in script.GetType().GetFields())
				if (all.FirstOrDefault(g => g.name == field.Name) is GameObject named && field.GetValue(script) == null)
				{
					if (field.FieldType == typeof(GameObject))
						field.SetValue(script, named);
					else if (field.FieldType == typeof(Slider))
						field.SetValue(script, named.GetComponent<Slider>());
				}
	}

	static void Apply(GameObject go, string part, Assembly game)
	{
		string rest = part.Substring(1);
		switch (part.Length == 1 || "@^#[+".Contains(part[0]) ? part.Substring(0, 1) : "")
		{
			case "a": go.AddComponent<AudioSource>(); return;
			case "p": go.AddComponent<ParticleSystem>(); return;
			case "n": go.AddComponent<Animator>(); return;
			case "t": go.AddComponent<tk2dTextMesh>(); return;
			case "s": go.AddComponent<Slider>(); return;
			case "@":
				float[] xy = rest.Split(',').Select(float.Parse).ToArray();
				go.transform.position = new Vector3(xy[0], xy[1]);
				return;
			case "^": go.transform.parent = GameObject.all.First(g => g.name == rest).transform; return;
			case "#": go.tag = rest; return;
			case "[": go.GetComponent<tk2dSprite>().Collection.spriteNames = rest.TrimEnd(']').Split(','); return;
			case "+": go.AddComponent(game.GetType(rest)); return;
		}
		if (part == "inactive")
			go.SetActive(false);
		else if (part == "off" && go.GetComponent<Button>() is Button locked)
			locked.interactable = false;
		else if (part == "off")
			go.GetComponent<tk2dButton>().enabled = false;
		else if (part.StartsWith("b="))
		{
			var button = go.AddComponent<tk2dButton>();
			string[] target = part.Substring(2).Split('.');
			button.messageName = target.Last();
			if (target.Length > 1)
				button.targetObject = GameObject.Find(target[0]);
		}
		else if (Regex.Match(part, @"^u=(\w+)\.(\w+)\((\d+)\)$") is Match click && click.Success)
		{
			GameObject target = GameObject.Find(click.Groups[1].Value);
			go.AddComponent<Button>().onClick = () => Engine.Send(target, click.Groups[2].Value, int.Parse(click.Groups[3].Value));
		}
		else
		{
			string[] kv = part.Split('=');
			foreach (var script in go.GetComponents<MonoBehaviour>())
				if (script.GetType().GetField(kv[0]) is FieldInfo field)
					field.SetValue(script, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, kv[1]) : kv[1]);
		}
	}
}

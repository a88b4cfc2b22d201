using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The engine's host part: starts the game at the main menu and plays the player and the physics,
/// one command a line from standard input ('#' starts a comment), each followed by one frame.
/// </summary>
public static class Program
{
	const string Usage = "commands: click X Y | press X Y | release | key NAME | axis NAME VALUE | wait SECONDS"
		+ " | trigger NAME | collide NAME | speed KMH | load SCENE | show | prefs  (screen pixels from the bottom left)";

	public static void Main()
	{
		Scenes.Loaded = name => Console.WriteLine("scene: " + name);
		Scenes.RegisterAll();
		Host.LoadScene("CasinoPages");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Contains('#'))
				line = line.Substring(0, line.IndexOf('#'));
			string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			try
			{
				if (Run(words, line.Trim().Substring(words[0].Length).Trim()))
					Host.Step();
				else
					Console.WriteLine(Usage);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e);
			}
		}
	}

	static bool Run(string[] words, string rest)
	{
		switch (words[0] + " " + words.Length)
		{
			case "click 3": Host.Click(Number(words[1]), Number(words[2])); return true;
			case "press 3": Press(Number(words[1]), Number(words[2])); return true;
			case "axis 3": Host.SetAxis(words[1], Number(words[2])); return true;
			case "wait 2": Host.Wait(Number(words[1])); return true;
			case "speed 2": Speed(Number(words[1])); return true;
			case "release 1": Host.Release(); return true;
			case "show 1": Show(); return true;
			case "prefs 1": Console.WriteLine(string.Join(Environment.NewLine, PlayerPrefs.Entries())); return true;
		}
		if (rest == "")
			return false;
		switch (words[0])
		{
			case "key": Host.Key(rest); return true;
			case "trigger": Meet(rest, false); return true;
			case "collide": Meet(rest, true); return true;
			case "load": Host.LoadScene(rest); return true;
		}
		return false;
	}

	/// <summary>A press; while the button is already held, a drag to that point.</summary>
	public static void Press(float x, float y)
	{
		if (Input.GetMouseButton(0))
			Host.Move(x, y);
		else
			Host.Press(x, y);
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>The car (tagged Player) meets the named object: both get the message.</summary>
	public static void Meet(string name, bool collide)
	{
		GameObject car = GameObject.FindWithTag("Player"), other = GameObject.Find(name);
		if (car == null || other == null)
		{
			Console.WriteLine("no active " + (car == null ? "car" : name) + " here");
			return;
		}
		if (collide)
		{
			car.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
			other.SendMessage("OnCollisionEnter", new Collision { gameObject = car });
		}
		else
		{
			car.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
			other.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		}
	}

	/// <summary>The car moves forward (+z) at that speed, its wheels (radius 0.5) turning to match.</summary>
	public static void Speed(float kmh)
	{
		GameObject car = GameObject.FindWithTag("Player");
		float metres = kmh / 3.6f;
		car.rigidbody.velocity = new Vector3(0, 0, metres);
		foreach (WheelCollider wheel in car.GetComponentsInChildren<WheelCollider>())
			wheel.rpm = metres / (2 * Mathf.PI * 0.5f) * 60;
	}

	/// <summary>The active GUITextures on screen with their screen rects and z, then what GUI drew.</summary>
	static void Show()
	{
		Console.WriteLine("on screen in " + Application.loadedLevelName + ":");
		foreach (GameObject o in Host.Objects)
		{
			GUITexture g = o.GetComponent<GUITexture>();
			if (g == null || !o.activeInHierarchy)
				continue;
			Rect r = g.GetScreenRect();
			if (r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0)
				Console.WriteLine("  " + o.name + " " + r + " z " + o.transform.position.z.ToString(CultureInfo.InvariantCulture));
		}
		foreach (string drawn in Host.Drawn)
			Console.WriteLine("  GUI " + drawn);
	}
}

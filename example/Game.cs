using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The host: starts a run, opens a scene and turns each command line into input, then a frame.
public static class Game
{
	public static void Main()
	{
		Start();
		Open("MainMenu");
		string line;
		while (!Host.Quitted && (line = Console.ReadLine()) != null) Run(line);
	}

	// A new run: the engine's state cleared, the scenes and prefabs registered.
	public static void Start()
	{
		Host.Reset();
		Scenes.Register();
	}

	public static void Open(string scene)
	{
		Application.LoadLevel(scene);
		Frames(1);
	}

	// A scene opened by the last frame gets one more, so that its Start has run.
	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			if (Host.Frame() && i == count - 1) count++;
	}

	public static void Run(string line)
	{
		var words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		int frames = 1;
		switch (words[0])
		{
			case "": return;
			case "click": Click(arg); break;
			case "key":
				if (Enum.TryParse(arg, out KeyCode key)) Host.PressKey(key);
				else Console.WriteLine($"error: unknown key '{arg}'");
				break;
			case "ad":
				if (!Enum.TryParse(arg, out ShowResult result) || !Advertisement.End(result))
					Console.WriteLine($"error: no video ad to end as '{arg}'");
				break;
			case "enter":
			case "hit": Meet(arg, words[0] == "enter"); break;
			case "drive":
				var rig = GameObject.Find("Bicycles");
				if (!rig || !float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float units))
					Console.WriteLine($"error: cannot drive '{arg}'");
				else rig.transform.position += new Vector3(units, 0, 0);
				break;
			case "wait":
				if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) frames = (int)Math.Round(seconds / Host.FrameTime);
				else Console.WriteLine($"error: cannot wait '{arg}'");
				break;
			case "show":
				foreach (var root in Host.Roots) Show(root, "");
				break;
			default: Console.WriteLine($"error: unknown command '{words[0]}'"); break;
		}
		Frames(frames);
	}

	// A click selects the button and calls its listeners, unless the button is disabled; an
	// exception is printed, as Unity's console does.
	static void Click(string name)
	{
		var button = GameObject.Find(name)?.GetComponent<Button>();
		if (button == null) Console.WriteLine($"error: no active button '{name}'");
		else if (button.enabled)
		{
			EventSystem.current.SetSelectedGameObject(button.gameObject);
			try
			{
				button.onClick.Invoke();
			}
			catch (Exception e)
			{
				Console.WriteLine($"[exception] {e.GetType().Name}: {e.Message}");
			}
		}
	}

	// The player's vehicle, the active one under "Bicycles", meets a scene object.
	static void Meet(string name, bool trigger)
	{
		var rig = GameObject.Find("Bicycles");
		GameObject vehicle = null;
		for (int i = 0; rig && i < rig.transform.childCount; i++)
			if (rig.transform.GetChild(i).gameObject.activeSelf) vehicle = rig.transform.GetChild(i).gameObject;
		var other = GameObject.Find(name);
		if (!vehicle || !other) Console.WriteLine($"error: no vehicle or no active object '{name}'");
		else Host.Touch(vehicle, other, trigger);
	}

	static void Show(Transform t, string indent)
	{
		if (!t.gameObject.activeSelf) return;
		var text = t.GetComponent<Text>();
		var image = t.GetComponent<Image>();
		Console.WriteLine(indent + t.name + (text ? $" \"{text.text}\"" : "") + (image ? (image.enabled ? " [image]" : " [image hidden]") : ""));
		for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
	}
}

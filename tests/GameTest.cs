using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new run through the example, sets what it needs, opens a scene and types
// the example's commands; it reads back PlayerPrefs, the open scene and what was printed.
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		Game.Start();
		// As in a new process: nothing paid, no scene of an earlier test listening to the store.
		StoreInventory.SetPaidForTest(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID, false);
		StoreEvents.OnItemPurchased = delegate { };
	}

	protected string Output => output.ToString();

	protected int Count(string line) => Output.Split('\n').Count(l => l.TrimEnd() == line);

	protected void Run(params string[] commands)
	{
		foreach (var command in commands) Game.Run(command);
		Assert.DoesNotContain("[exception]", Output);
	}

	protected void Open(string scene, params string[] commands)
	{
		Game.Open(scene);
		Run(commands);
	}

	protected static void Set(string key, int value) => PlayerPrefs.SetInt(key, value);

	protected static int Pref(string key) => PlayerPrefs.GetInt(key);

	protected static bool Shown(string name) => GameObject.Find(name);

	protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	protected static bool ImageShown(string name) => GameObject.Find(name).GetComponent<Image>().enabled;

	protected static string Scene => Application.loadedLevelName;
}

/*
 * Builds a scene of named objects into a static dictionary, runs each component's non-public Awake
 * and then Start by reflection, and then drives the scene from console lines. Each line is split
 * into an object name, a method name and an optional integer, and click invokes a matching public
 * method on that object. After every line, screen reads the popups' scales and the gate's Text
 * fields to print the state. The scene is built once, on first use of Program, and Main and the
 * tests share it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene as a scene file would, runs Awake and Start, then reads
/// one click a line ("ObjectName Method [number]") and prints what the screen shows.
/// </summary>
public static class Program
{
	public static readonly Dictionary<string, GameObject> sObjects = buildScene();

	static Dictionary<string, GameObject> buildScene()
	{
		Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
		// add registers the object under its name, and the GameObject constructor also puts it in
		// the scene list that FindObjectOfType searches.
		GameObject add(string name) => objects[name] = new GameObject(name);

		GameObject gate = add("ParentGatePopup");
		ParentGatePopup popup = gate.AddComponent<ParentGatePopup>();
		popup.mNum1 = add("Num1").AddComponent<Text>();
		popup.mNum2 = add("Num2").AddComponent<Text>();
		// Each answer object carries both a ParentGatePopupBtn and a Text, and the Texts become
		// mNum3 to mNum6 in order, so Answer1 shows mNum3.
		Text[] answers = new Text[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject button = add("Answer" + (i + 1));
			button.AddComponent<ParentGatePopupBtn>();
			answers[i] = button.AddComponent<Text>();
		}
		popup.mNum3 = answers[0];
		popup.mNum4 = answers[1];
		popup.mNum5 = answers[2];
		popup.mNum6 = answers[3];
		popup.mUrl = "https://example.com/parents";
		add("CloseButton").AddComponent<ParentGatePopupBtn>();

		ParentCanvas canvas = add("ParentCanvas").AddComponent<ParentCanvas>();
		canvas.parentGatePopup = gate;
		canvas.parentShopPopup = add("ShopPopup");
		// Zero scale means hidden, because shown tests scale.x > 0, so both popups start hidden.
		gate.transform.localScale = canvas.parentShopPopup.transform.localScale = new Vector2(0f, 0f);

		add("ParentGateButton").AddComponent<ParentGateButton>();
		add("PurchaseEngine").AddComponent<PurchaseEngine>().mProductIds = new[] { "animals_pack", "colors_pack" };
		add("PromoteEngine").AddComponent<PromoteEngine>().mAppStoreUrl = "https://example.com/store/promoted-app";
		add("WebviewEngine").AddComponent<WebviewEngine>().mWebviewPrefab = new GameObject("Webview");

		// Every Awake runs before any Start, in the dictionary's enumeration order; the lookup is
		// NonPublic only, and the null check passes over components that lack one.
		foreach (string message in new[] { "Awake", "Start" })
		{
			foreach (Component component in objects.Values.SelectMany(g => g.mComponents))
			{
				component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
		return objects;
	}

	/// <summary>
	/// Sends a click to the named object's public method, as a Button's OnClick does; false if nothing takes it.
	/// </summary>
	public static bool click(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int number = 0;
		// Rejects fewer than two or more than three words, an unknown object, or a non-integer
		// third word; for example, "ParentGatePopup showPopup 2" gives number = 2.
		if (words.Length < 2 || words.Length > 3 || !sObjects.TryGetValue(words[0], out GameObject target)
			|| (words.Length == 3 && !int.TryParse(words[2], out number)))
		{
			return false;
		}
		foreach (Component component in target.mComponents)
		{
			// DeclaredOnly skips inherited members, and the parameter count must equal the word
			// count minus two, so a two-word line only matches a parameterless method.
			MethodInfo method = component.GetType().GetMethod(words[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (method != null && method.GetParameters().Length == words.Length - 2)
			{
				method.Invoke(component, words.Length == 3 ? new object[] { number } : null);
				return true;
			}
		}
		return false;
	}

	static bool shown(string name) => sObjects[name].transform.localScale.x > 0f;

	static string screen()
	{
		string shop = "Shop: " + (shown("ShopPopup") ? "shown" : "hidden");
		if (!shown("ParentGatePopup"))
		{
			return shop + " | Gate: hidden";
		}
		ParentGatePopup gate = ParentGatePopup.instance;
		return shop + $" | Gate: {gate.mNum1.text} x {gate.mNum2.text} = ? Answer1..4: "
			+ string.Join(" ", new[] { gate.mNum3, gate.mNum4, gate.mNum5, gate.mNum6 }.Select(t => t.text));
	}

	static void Main()
	{
		Console.WriteLine(screen());
		string line;
		// Reads until end of input, reports a line that nothing takes, and prints the screen after
		// every line either way.
		while ((line = Console.ReadLine()) != null)
		{
			if (!click(line))
			{
				Console.WriteLine("Unknown click: " + line);
			}
			Console.WriteLine(screen());
		}
	}
}

// Unity's part, which the engine plays on a phone: it builds the game's scene from the real scripts, sends Awake and Start,
// turns a typed line into the event a tap or a slider sends, and sends Update each frame.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	public static void Load()
	{
		GameObject.all.Clear();
		var audio = new GameObject("Audio");
		// Twelve sources in this order; the scripts and tests pick sounds by index 0 to 11.
		for (int i = 0; i < 12; i++)
			audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioController>();
		new GameObject("Platform").AddComponent<PlatformCommon>();
		new GameObject("Json").AddComponent<jsontest>();

		var game = new GameObject("Game").AddComponent<GameController>();
		game.HomePage = Make("HomePage");
		game.GameOvrPage = Make("GameOvrPage", active: false);
		game.SettingsPage = Make("SettingsPage", active: false);
		var settings = game.SettingsPage.AddComponent<SettingsController>();
		settings.PushToggle = Make("PushToggle", game.SettingsPage).AddComponent<Toggle>();
		settings.SoundSlider = Make("SoundSlider", game.SettingsPage).AddComponent<Slider>();
		settings.MusicSlider = Make("MusicSlider", game.SettingsPage).AddComponent<Slider>();
		game.SidePanel = Make("SidePanel", active: false);
		game.SidePanel.AddComponent<SidePanelParentScrpt>();
		foreach (var name in new[] { "HomeBtn", "SettingsBtn" })
		{
			var button = Make(name, game.SidePanel).AddComponent<SLidePanelBTNScrpt>();
			button.Icon = Make("Icon", button.gameObject).AddComponent<Image>();
			button.IconText = Make("IconText", button.gameObject).AddComponent<Text>();
			button.IconUnderline = Make("IconUnderline", button.gameObject).AddComponent<Image>();
		}
		// Round and middle rows both have seven buttons, because GameController indexes MidBtns
		// and midFrom with the same index as RoundBtns.
		game.RoundBtns = Letters("Round");
		game.MidBtns = Letters("Mid");

		// Every object gets Awake before any gets Start. GameController.Start publishes the static
		// instance and sizes midFrom from MidBtns, so all fields must be set before this point.
		SendAll("Awake");
		SendAll("Start");
	}

	static void SendAll(string methodName)
	{
		// Iterates a copy, so an object created while handling the message doesn't change the list
		// being walked.
		foreach (var o in GameObject.all.ToList())
			o.SendMessage(methodName);
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		// A null parent makes the object top-level, so only its own flag decides
		// activeInHierarchy.
		o.transform.parent = parent?.transform;
		o.SetActive(active);
		return o;
	}

	static Button[] Letters(string name)
	{
		var buttons = new Button[7];
		for (int i = 0; i < buttons.Length; i++)
		{
			var o = Make(name + i);
			buttons[i] = o.AddComponent<Button>();
			var each = o.AddComponent<EachBtnScript>();
			each.BtnNum = i;
			// Only round buttons get an Animator, which EachBtnScript finds through its
			// btnAnimator field.
			if (name == "Round")
				each.btnAnimator = o.AddComponent<Animator>();
			// The letter lives in this child Text, which the scripts reach through
			// GetComponentInChildren on the button.
			Make("Text", o).AddComponent<Text>();
		}
		return buttons;
	}

	// "Object Method [number]" sends that event, as a tap on a shown, interactable button does; "Object = value" moves a slider or toggle
	public static void Send(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// An empty line or a lone word does nothing.
		if (words.Length < 2)
			return;
		// Lookup is by name, first match, so every name the tests send must be unique in the
		// scene. Slider and toggle settings skip the active check, but method calls are refused on
		// hidden objects or non-interactable buttons.
		var o = GameObject.Find(words[0]);
		if (o == null)
			Console.WriteLine("no object " + words[0]);
		else if (words[1] == "=")
		{
			// Invariant culture makes "0.4" parse the same on any locale. For a toggle, any
			// nonzero value turns it on, so "PushToggle = 1" sets isOn to true.
			float value = float.Parse(words[2], CultureInfo.InvariantCulture);
			if (o.GetComponent<Slider>() != null)
				o.GetComponent<Slider>().value = value;
			else
				o.GetComponent<Toggle>().isOn = value != 0;
		}
		else if (!o.activeInHierarchy || o.GetComponent<Button>()?.interactable == false)
			Console.WriteLine(words[0] + " can't be tapped now");
		else
			o.SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
	}

	public static void Frame(float deltaTime)
	{
		// Set before Update is sent, so each script's Update reads the seconds since the previous
		// frame.
		Time.deltaTime = deltaTime;
		SendAll("Update");
	}
}

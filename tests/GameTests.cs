/*
 * Drives the game through Scene.Send and Scene.Frame, as example/Program.cs does, and then checks
 * buttons, pages, sound sources, PlayerPrefs and printed output. xUnit builds a new GameTests for
 * each test, so the constructor resets the stored prefs, captures the console and loads a fresh
 * scene every time. Calls to the phone's Java side are checked through the captured console text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// one class, so the tests run one at a time: the scene and PlayerPrefs are shared
public class GameTests
{
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Read on each use, because every Scene.Load creates a new controller whose Start replaces the
	/// static instance.
	/// </summary>
	GameController game => GameController.GameCntrllerScrpt;
	AudioSource[] sounds => AudioController.AudioCntrlrScrpt.SoundList;

	public GameTests()
	{
		// Cleared before Load, so volumes saved by an earlier test don't reach this test's
		// start-up.
		PlayerPrefs.DeleteAll();
		// Redirected before Load, so anything printed during Awake and Start is captured too.
		Console.SetOut(output);
		Scene.Load();
	}

	void Send(params string[] lines) => Array.ForEach(lines, Scene.Send);

	/// <summary>
	/// Joins the texts of the shown buttons. Empty middle slots add nothing, so the result is just
	/// the letters placed so far.
	/// </summary>
	string Letters(Button[] buttons) => string.Concat(buttons.Where(b => b.gameObject.activeSelf).Select(b => b.GetComponentInChildren<Text>().text));

	// taps, for each letter, the first round button that shows it and can be tapped
	void Spell(string word)
	{
		foreach (char letter in word)
			Send("Round" + Array.FindIndex(game.RoundBtns, b => b.interactable && b.GetComponentInChildren<Text>().text == letter.ToString()) + " OnClick 0");
	}

	[Fact]
	public void StartUpSetsVolumesAndFadesInMenuMusic()
	{
		Assert.Equal(1, PlayerPrefs.GetFloat("sound"));
		Assert.True(sounds[0].volume == 1 && sounds[8].volume == 1 && sounds[9].isPlaying);
		Assert.Equal(0, sounds[9].volume);
		// Frame passes its argument as Time.deltaTime, so these calls stand for 4 seconds and then
		// 14 more seconds of fading.
		Scene.Frame(4);
		Assert.Equal(0.4f, sounds[9].volume, 4);
		Scene.Frame(7);
		Scene.Frame(7);
		Assert.Equal(1.1f, sounds[9].volume, 4);

		PlayerPrefs.SetFloat("music", 0.5f);
		// Reloads within the same test, so Awake and Start run again and must pick up the saved
		// music volume.
		Scene.Load();
		Assert.True(sounds[1].volume == 0.5f && sounds[2].volume == 1);
	}

	[Fact]
	public void GameMusicStartsMutedLayersAndMenuBringsMenuMusicBack()
	{
		Send("Audio SoundPlayFn 1");
		Assert.True(sounds[1].isPlaying && sounds[4].isPlaying && sounds[5].isPlaying && sounds[4].mute && sounds[5].mute);
		Send("Audio SoundPlayFn 7");
		Assert.False(sounds[1].isPlaying || sounds[4].isPlaying || sounds[5].isPlaying);
		Assert.True(sounds[8].isPlaying && sounds[9].isPlaying);
	}

	[Fact]
	public void SettingsSaveVolumesAndReachPush()
	{
		// Button action 2 comes first because SettingsPage starts hidden and Scene.Send refuses
		// method calls on hidden objects. Slider and toggle settings bypass that check.
		Send("Game ButtonActions 2", "SoundSlider = 0.4", "SettingsPage ClickActions 0", "MusicSlider = 0.3", "SettingsPage ClickActions 1",
			"PushToggle = 1", "SettingsPage ClickActions 2");
		Assert.True(PlayerPrefs.GetFloat("sound") == 0.4f && PlayerPrefs.GetFloat("music") == 0.3f);
		// The listed indices split the twelve sources into those following the sound setting and
		// those following the music setting.
		Assert.All(new[] { 0, 2, 3, 6, 7, 10, 11 }, i => Assert.Equal(0.4f, sounds[i].volume));
		Assert.All(new[] { 1, 4, 5, 8, 9 }, i => Assert.Equal(0.3f, sounds[i].volume));
		Assert.Contains("com.belranix.tapword.JNIHelper.setEnablePush(True)", output.ToString());
	}

	[Fact]
	public void PhoneServicesReachTheJavaSide()
	{
		Send("Platform PCShareTwitter", "Platform PCUpdateScore 42");
		Assert.Contains("com.belranix.tapword.JNIHelper.tweet()", output.ToString());
		Assert.Contains("com.belranix.tapword.JNIHelper.updateScore(42)", output.ToString());
	}

	[Fact]
	public void SidePanelButtonsLightUpWhenPressed()
	{
		var button = GameObject.Find("HomeBtn").GetComponent<SLidePanelBTNScrpt>();
		Send("Game ButtonActions 1", "HomeBtn ClickBtnFn 0");
		Color yellow = new Color32(255, 216, 0, 255);
		Assert.Equal(new[] { yellow, yellow, yellow }, new[] { button.Icon.color, button.IconText.color, button.IconUnderline.color });
		Send("HomeBtn ClickBtnFn 1");
		Color white = new Color32(255, 255, 255, 255), purple = new Color32(94, 54, 123, 255);
		Assert.Equal(new[] { white, white, purple }, new[] { button.Icon.color, button.IconText.color, button.IconUnderline.color });
	}

	[Fact]
	public void PlayingWordsToTheGameOver()
	{
		// A round tap before any game starts must leave the button tappable.
		Send("Round0 OnClick 0");
		Assert.True(game.RoundBtns[0].interactable);

		var words = jsontest.JsonTestScrpt.jsonTestObj["words"];
		string word = words[0].Value;
		Send("Game ButtonActions 0");
		// Placing the second letter first puts it in slot 0 and the first letter in slot 1, so the
		// full word that follows is spelled wrong.
		Spell(word.Substring(1, 1));
		Assert.Equal(word.Substring(1, 1), Letters(game.MidBtns));
		Assert.Equal(1, game.RoundBtns.Count(b => !b.interactable));
		Assert.False(sounds[10].isPlaying);
		Spell(word.Substring(0, 1) + word.Substring(2));
		Assert.True(sounds[0].isPlaying);

		// Clearing slots 1 and 0 returns their round buttons. The remaining slots still hold the
		// word from its third letter on, and the next Spell fills slots 0 and 1 in order.
		Send("Mid1 OnClick 1", "Mid0 OnClick 1");
		Assert.Equal(word.Substring(2), Letters(game.MidBtns));
		Spell(word.Substring(0, 2));
		Assert.True(sounds[10].isPlaying && sounds[11].isPlaying);
		Assert.Equal("", Letters(game.MidBtns));
		// After a correct word, the next word is dealt onto exactly as many round buttons as it
		// has letters.
		Assert.Equal(words[1].Value.Length, Letters(game.RoundBtns).Length);

		for (int i = 1; i < words.Count; i++)
			Spell(words[i].Value);
		Assert.True(game.GameOvrPage.activeSelf);
		Assert.False(game.inplay || sounds[1].isPlaying);
	}

	[Fact]
	public void ClosingTheSidePanel()
	{
		// Opening the side panel pauses play, and closing it with no choice made resumes play.
		Send("Game ButtonActions 0", "Game ButtonActions 1");
		Assert.False(game.inplay);
		Send("SidePanel DisableTheGameObject");
		Assert.True(game.inplay);

		// After choosing settings, closing the panel shows the settings page and clears the flag.
		// Closing settings then resumes play because the home and game over pages are hidden.
		Send("Game ButtonActions 1", "Game ButtonActions 5", "SidePanel DisableTheGameObject");
		Assert.True(game.SettingsPage.activeSelf);
		Assert.False(game.inplay || game.SidePanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("SideToSettings"));
		Send("Game ButtonActions 3");
		Assert.True(game.inplay);

		Send("Game ButtonActions 1", "Game ButtonActions 4", "SidePanel DisableTheGameObject");
		Assert.True(game.HomePage.activeSelf && sounds[8].isPlaying);
		Assert.False(game.inplay || sounds[1].isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("SideToHome"));
		// Settings opened from the home page don't resume play when closed, because the home page
		// is still showing.
		Send("Game ButtonActions 1", "SidePanel DisableTheGameObject", "Game ButtonActions 2", "Game ButtonActions 3");
		Assert.False(game.inplay);
	}
}

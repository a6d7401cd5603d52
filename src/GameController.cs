/*
 * Runs a word-spelling round. NewWord takes the word at wordNum from jsontest's parsed "words"
 * array and deals its letters, shuffled, onto the round buttons. A round tap puts its letter in
 * the first empty middle slot, and midFrom remembers which round button filled each slot so that a
 * middle tap can give the letter back. Once every slot holds a letter, the spelled string is
 * compared with the word: a match deals the next word or shows the game over page. ButtonActions
 * switches pages by number and keeps inplay in step with them.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	public static GameController GameCntrllerScrpt;

	public GameObject HomePage;

	public GameObject GameOvrPage;

	public GameObject SettingsPage;

	public GameObject SidePanel;

	public Button[] RoundBtns;

	public Button[] MidBtns;

	[HideInInspector]
	public bool inplay;

	private string word;
	private int wordNum;
	private Button[] midFrom; //round button each middle slot's letter came from

	void Start () {
		GameCntrllerScrpt = this;
		midFrom = new Button[MidBtns.Length];
	}

	void NewWord()
	{
		word = jsontest.JsonTestScrpt.jsonTestObj["words"][wordNum].Value;
		string letters = word;
		// Walks all seven buttons and resets each one, showing only the first word.Length buttons
		// in both rows; for "CAT", buttons 0 to 2 are shown and 3 to 6 are hidden.
		for (int i = 0; i < RoundBtns.Length; i++)
		{
			RoundBtns[i].gameObject.SetActive(i < word.Length);
			MidBtns[i].gameObject.SetActive(i < word.Length);
			RoundBtns[i].interactable = true;
			MidBtns[i].GetComponentInChildren<Text>().text = "";
			midFrom[i] = null;
			if (i < word.Length)
			{
				// Picks from the letters not yet dealt and removes the pick, so each letter of the
				// word lands on exactly one button. For "CAT", pick 1 gives "A" and leaves "CT".
				int pick = Random.Range(0, letters.Length);
				RoundBtns[i].GetComponentInChildren<Text>().text = letters[pick].ToString();
				letters = letters.Remove(pick, 1);
			}
		}
	}

	public void TappingRoundLetters(string letter, int btnNum)
	{
		// The first null entry in midFrom marks the first empty middle slot, so letters fill the
		// slots left to right, including gaps left by middle taps.
		int slot = System.Array.IndexOf(midFrom, null);
		midFrom[slot] = RoundBtns[btnNum];
		MidBtns[slot].GetComponentInChildren<Text>().text = letter;
		// Sound 9 rewards a single letter placed in its right position, even before the word is
		// complete.
		if (letter == word[slot].ToString())
			AudioController.AudioCntrlrScrpt.SoundPlayFn(9);

		string spelled = "";
		for (int i = 0; i < word.Length; i++)
			spelled += MidBtns[i].GetComponentInChildren<Text>().text;
		// Empty slots add nothing to spelled. For "CAT" with two slots filled, the length is 2
		// against 3, so the method returns and waits for more taps.
		if (spelled.Length < word.Length)
			return;
		// A wrong full word stays in the slots; the player takes letters back with middle taps.
		if (spelled != word)
		{
			AudioController.AudioCntrlrScrpt.SoundPlayFn(0);
			return;
		}
		AudioController.AudioCntrlrScrpt.SoundPlayFn(10);
		wordNum++;
		if (wordNum < jsontest.JsonTestScrpt.jsonTestObj["words"].Count)
		{
			NewWord();
		}
		else
		{
			GameOvrPage.SetActive(true);
			inplay = false;
			AudioController.AudioCntrlrScrpt.SoundPlayFn(4);
		}
	}

	public void TappingMidLetters(int btnNum)
	{
		// A tap on an empty middle slot does nothing.
		if (midFrom[btnNum] == null)
			return;
		midFrom[btnNum].gameObject.SetActive(true);
		midFrom[btnNum].interactable = true;
		midFrom[btnNum] = null;
		MidBtns[btnNum].GetComponentInChildren<Text>().text = "";
	}

	public void ButtonActions(int type)
	{
		switch (type)
		{
		case 0:
			HomePage.SetActive(false);
			GameOvrPage.SetActive(false);
			wordNum = 0;
			NewWord();
			AudioController.AudioCntrlrScrpt.SoundPlayFn(1);
			inplay = true;
			break;
		case 1:
			SidePanel.SetActive(true);
			inplay = false;
			break;
		case 2:
			SettingsPage.SetActive(true);
			inplay = false;
			break;
		case 3:
			SettingsPage.SetActive(false);
			// Closing the settings page resumes play only when neither the home page nor the game
			// over page is showing.
			inplay = !HomePage.activeSelf && !GameOvrPage.activeSelf;
			break;
		case 4:
			// Cases 4 and 5 only store a flag; the tests show the page change happens when the
			// side panel closes.
			PlayerPrefs.SetInt("SideToHome", 1);
			break;
		case 5:
			PlayerPrefs.SetInt("SideToSettings", 1);
			break;
		case 9:
			HomePage.SetActive(true);
			GameOvrPage.SetActive(false);
			SettingsPage.SetActive(false);
			inplay = false;
			AudioController.AudioCntrlrScrpt.SoundPlayFn(7);
			break;
		}
	}
}

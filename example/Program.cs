// The game's start: loads the scene as Unity would, then each line from standard input is one tap and one frame, after which the screen is printed.
using System;
using System.Linq;
using UnityEngine.UI;

Scene.Load();
var last = DateTime.Now;
do
{
	var game = GameController.GameCntrllerScrpt;
	var pages = new[] { game.HomePage, game.GameOvrPage, game.SettingsPage, game.SidePanel }.Where(p => p.activeSelf).Select(p => p.name);
	Console.WriteLine($"pages: {string.Join(" ", pages)}; in play: {game.inplay}");
	Console.WriteLine("round: " + Show(game.RoundBtns));
	Console.WriteLine("middle: " + Show(game.MidBtns));
	var sounds = AudioController.AudioCntrlrScrpt.SoundList;
	var playing = Enumerable.Range(0, sounds.Length).Where(i => sounds[i].isPlaying);
	Console.WriteLine("sounds: " + string.Join(" ", playing.Select(i => $"{i}:{sounds[i].volume:0.00}" + (sounds[i].mute ? "(muted)" : ""))));

	var line = Console.ReadLine();
	// ReadLine gives null at the end of input, which ends the game loop.
	if (line == null)
		break;
	Scene.Send(line);
	// The frame time includes the wait for input, so timed effects move by how long a line took to
	// arrive.
	Scene.Frame((float)(DateTime.Now - last).TotalSeconds);
	last = DateTime.Now;
} while (true);

// a used round letter is marked *, an empty middle slot shows _
static string Show(Button[] buttons) => string.Join(" ", buttons.Where(b => b.gameObject.activeSelf)
	.Select(b => (b.GetComponentInChildren<Text>().text is var t && t != "" ? t : "_") + (b.interactable ? "" : "*")));

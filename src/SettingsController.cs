/*
 * Applies settings-screen input through ClickActions: 0 handles the sound slider, 1 the music
 * slider and 2 the push toggle. Slider values are saved to PlayerPrefs under "sound" or "music"
 * and copied onto fixed AudioController.SoundList entries. The toggle state goes to
 * PlatformCommon, which must have run Start first.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsController : MonoBehaviour {

	public static SettingsController SetngsCNtrlrScrpt;

	public Toggle PushToggle;

	public Slider SoundSlider;

	public Slider MusicSlider;

	[HideInInspector]
	public static bool SoundONBool;

	[HideInInspector]
	public static bool MusicONBool;

	void Start () {
		SetngsCNtrlrScrpt=this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickActions(int type)
	{
		switch (type)
		{
		case 0:
			// SoundList is split by index: entries 0, 2, 3, 6, 7, 10 and 11 follow the sound
			// slider, and entries 1, 4, 5, 8 and 9 follow the music slider. SoundList therefore
			// needs at least 12 entries.
			PlayerPrefs.SetFloat("sound",SoundSlider.value);
			AudioController.AudioCntrlrScrpt.SoundList[0].volume=SoundSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[2].volume=SoundSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[3].volume=SoundSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[6].volume=SoundSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[7].volume=SoundSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[10].volume=SoundSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[11].volume=SoundSlider.value;
			break;
		case 1:
			PlayerPrefs.SetFloat("music",MusicSlider.value);
			AudioController.AudioCntrlrScrpt.SoundList[1].volume=MusicSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[4].volume=MusicSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[5].volume=MusicSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[8].volume=MusicSlider.value;
			AudioController.AudioCntrlrScrpt.SoundList[9].volume=MusicSlider.value;
			break;
		case 2:
			PlatformCommon.platformCommonScrpt.SetPushEnabled(PushToggle.isOn);
			break;
		}
	}
}

/*
 * Plays, stops and fades the AudioSources on this object by numeric code through SoundPlayFn, and
 * exposes itself in a static field for other scripts. Start seeds volume preferences on first run,
 * applies them to fixed indices, then calls case 8 to start a fade on source 9. Update raises
 * source 9 by 0.1 per second until it reaches the music preference.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {

	public static AudioController AudioCntrlrScrpt;
	[HideInInspector]
	public AudioSource[] SoundList;

	private bool fadein = false;
	  // Use this for initialization
	  void Start () {
		// Assigned in Start, so calls through this field before Start runs find it unset.
		AudioCntrlrScrpt = this;
		// Indices up to 11 are used, so the object needs at least twelve AudioSources, in
		// component order.
		SoundList = GetComponents<AudioSource>();

		// GetInt gives 0 for a missing key, so both volumes are seeded to 1 only on the first
		// launch.
		if(PlayerPrefs.GetInt("forfrsttime")==0){
			PlayerPrefs.SetInt("forfrsttime",1);
			PlayerPrefs.SetFloat("sound", 1);
			PlayerPrefs.SetFloat("music", 1);
		}

		//set sound volume
		SoundList[0].volume = PlayerPrefs.GetFloat("sound");//wrong
		SoundList[2].volume = PlayerPrefs.GetFloat("sound");//right 
		SoundList[3].volume = PlayerPrefs.GetFloat("sound");//light
		SoundList[6].volume = PlayerPrefs.GetFloat("sound");//dullbuzz
		SoundList[7].volume = PlayerPrefs.GetFloat("sound");//sharpbuzz
		SoundList[10].volume = PlayerPrefs.GetFloat("sound");//LetterCorrect 
		SoundList[11].volume = PlayerPrefs.GetFloat("sound");//Wordcorrect
		
		//set music volume
		SoundList[1].volume = PlayerPrefs.GetFloat("music");
		SoundList[4].volume = PlayerPrefs.GetFloat("music");
		SoundList[5].volume = PlayerPrefs.GetFloat("music");
		SoundList[8].volume = PlayerPrefs.GetFloat("music");
		SoundPlayFn(8);
	}
	
	// Update is called once per frame
	void Update () {
		if(fadein){
			if(SoundList[9].volume<PlayerPrefs.GetFloat("music")){
				// With music at 1, the fade from 0 takes about ten seconds and may end slightly
				// above the target.
				SoundList[9].volume += 0.1f * Time.deltaTime;
			}
			else {
				fadein = false;
			}
		}
	}

	public void SoundPlayFn(int type)
	{
		switch (type)
		{
		case 0:
			SoundList[0].Play();
			
			break;
		case 1:
			SoundList[8].Stop();
			SoundList[1].Play();
			// Sources 4 and 5 start muted but playing alongside 1.
			SoundList[4].mute = true;
			SoundList[5].mute = true;
			SoundList[4].Play();
			SoundList[5].Play();
		
			break;
		case 2:
			SoundList[2].Play();
			
			break;
		case 3:
			SoundList[3].Play();
			break;
			
		case 4:
			SoundList[1].Stop();
			SoundList[4].Stop();
			SoundList[5].Stop();
			SoundList[8].Stop();
			break;
			
		case 5:
			SoundList[6].Play();
			break;
		case 6:
			SoundList[7].Play();
			break;
		case 7:
			SoundList[1].Stop();
			SoundList[4].Stop();
			SoundList[5].Stop();
			SoundList[8].Play();
			// Restarts the fade on source 9 after switching to source 8.
			SoundPlayFn(8);
		
			break;
		case 8:
	
			// Zeroed before playing so Update's fade starts from silence.
			SoundList[9].volume = 0;
			SoundList[9].Play();
			fadein = true;
			break;

		case 9:
	
			SoundList[10].Play();
			
			break;
		case 10:
			SoundList[11].Play();
			break;
		}
	}


}

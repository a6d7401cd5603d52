/*
 * Relays a letter button's click to GameController by type: type 0, only while inplay, locks the
 * button, sends its letter and BtnNum and triggers shrink; type 1 sends BtnNum.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EachBtnScript : MonoBehaviour {
	private Text LetterText;
	public int BtnNum;
	public Animator btnAnimator;
	private Button thisbtn;
	// Use this for initialization
	void Start () {
		// Cached in Start, so OnClick before Start would find these unset.
		LetterText = GetComponentInChildren<Text>();
		thisbtn = GetComponent<Button>();
	}
	
	public void OnClick(int type){
		switch(type){
		case 0:
			if(GameController.GameCntrllerScrpt.inplay){
				thisbtn.interactable = false;
				GameController.GameCntrllerScrpt.TappingRoundLetters(LetterText.text,BtnNum);
				btnAnimator.SetTrigger("shrink");
			}
			break;
		case 1:
			GameController.GameCntrllerScrpt.TappingMidLetters(BtnNum);
			break;
		}
	}

	public void makeActive(){
		gameObject.SetActive(false);
	}
	public void makeDisable(){
		thisbtn.interactable = true;
		gameObject.SetActive(false);
	}
	IEnumerator shrinkdelay(){
		yield return new WaitForSeconds(0.5f);
		// Re-enables the button half a second after starting.
		thisbtn.interactable = true;

	}
}

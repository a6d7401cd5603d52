/*
 * Hides the side panel and then consumes one pending PlayerPrefs flag. SideToHome runs
 * ButtonActions(9); otherwise SideToSettings runs ButtonActions(2), and either flag is reset to 0
 * afterwards. If neither flag is set, play resumes unless the home or game-over page is showing.
 */
using UnityEngine;

public class SidePanelParentScrpt : MonoBehaviour {

	public void DisableTheGameObject()
	{
		gameObject.SetActive(false);
		if(PlayerPrefs.GetInt("SideToHome")==1)
		{
			GameController.GameCntrllerScrpt.ButtonActions(9);
			PlayerPrefs.SetInt("SideToHome",0);
		}
		else if(PlayerPrefs.GetInt("SideToSettings")==1)
		{
			GameController.GameCntrllerScrpt.ButtonActions(2);
			PlayerPrefs.SetInt("SideToSettings",0);
		}
		else if(!GameController.GameCntrllerScrpt.HomePage.activeSelf && !GameController.GameCntrllerScrpt.GameOvrPage.activeSelf)
		{
			GameController.GameCntrllerScrpt.inplay=true;
		}
	}
}

/*
 * Recolors a side-panel button's icon, label and underline. Type 0 paints all three yellow
 * (255,216,0), and type 1 restores white with a (94,54,123) underline. Any other value changes
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class SLidePanelBTNScrpt : MonoBehaviour {

	public Image Icon;

	public Text IconText;

	public Image IconUnderline;

	// Use this for initialization
	void Start () {
	
	}
	public void ClickBtnFn(int type)
	{
		switch (type)
		{
		case 0:
			Icon.color=new Color32(255,216,0, 255);
			IconText.color=new Color32(255,216,0, 255);
			IconUnderline.color=new Color32(255,216,0, 255);
			break;
		case 1:
			Icon.color=new Color32(255,255,255, 255);
			IconText.color=new Color32(255,255,255, 255);
			IconUnderline.color=new Color32(94,54,123, 255);
			break;
		}
	}
}

using UnityEngine;
using SimpleJSON;


public class jsontest : MonoBehaviour {

	public static jsontest JsonTestScrpt;

	public JSONNode jsonTestObj;

	private float diagonalInches;
	private float width;
	private float height;
	private float ypotinousa;

	/// <summary>
	/// Example: 1080x1920 at 440 dpi gives about 2203 / 440 ≈ 5.0 inches. A dpi of 0 gives
	/// infinity.
	/// </summary>
	private float screenInch()
	{
		width = Screen.width * Screen.width; //need width in square
		height = Screen.height * Screen.height; //need height in square
		
		ypotinousa = width + height; //diameter in square
		
		ypotinousa = Mathf.Sqrt(ypotinousa); //diameter in pixles
		
		diagonalInches = ypotinousa / Screen.dpi; //diameter in inches
		return diagonalInches;
		
	}

	void Awake ()
	{
		JsonTestScrpt=this;
	}
	// Use this for initialization
	void Start () {
		LoadJson();
	}

	void LoadJson()
	{
		// Resources.Load returns null when the asset is absent, so the next line would throw.
		TextAsset jsonTextFile = Resources.Load<TextAsset>("json_7_26_2");

		jsonTestObj = JSON.Parse(jsonTextFile.text);
	}
}

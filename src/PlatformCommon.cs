/*
 * Passes game and UI requests to native Android code. Most PC* methods, and SetPushEnabled, log
 * their name and then, only on an Android player, call a named static method on a Java helper
 * class through AndroidJavaClass.CallStatic, passing the score, push flag or achievement ID where
 * one is given. Elsewhere, such as in the editor, only the log line runs. Other scripts reach this
 * component through the static platformCommonScrpt, which Start assigns, so calls made before this
 * component's Start find null.
 */
using UnityEngine;

public class PlatformCommon : MonoBehaviour {

	/// <summary>
	/// Holds the last instance to run Start. It is assigned in Start rather than Awake, so it is
	/// still null during scene-load Awake calls and during any Start that runs before this one.
	/// </summary>
	public static PlatformCommon platformCommonScrpt;

	void Start ()
	{
		platformCommonScrpt = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Like the other handle* methods, this only logs, on every platform; nothing here calls back
	/// into game code.
	/// </summary>
	public void handleTweetSuccess()
	{
		print ("handleTweetSuccess");
	}

	public void handleFBShareSuccess()
	{
		print ("handleFBShareSuccess");
	}

	public void handleFBLoginSuccess()
	{
		print ("handleFBLoginSuccess");
	}

	public void PCShareTwitter()
	{
		print ("PCShareTwitter");

		// Application.platform reports Android only in a device build, so the editor and other
		// players skip the JNI call and just log.
		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			// The string names a static Java method; if the Java class has no method with that
			// name and argument list, this only shows up at runtime on the device.
			cls_UnityPlayer.CallStatic("tweet");
		}
	}

	public void PCShareEmail()
	{
		print ("PCShareEmail");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("shareEmail");
		}	
	}

	public void PCShareFacebook()
	{
		print ("PCShareFacebook");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("shareOnFacebook");
		}	
	}

	public void PCRateApp()
	{
		print ("PCRateApp");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("rateApp");
		}
	}

	public void PCMoreApps()
	{
		print ("PCMoreApps");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("showMoreApps");
		}	
	}

	public void PCShowGameCircle()
	{
		print ("achievements");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("showAchievements");
		}
	}

	/// <summary>
	/// Logs only; unlike the share methods, it makes no native call on any platform.
	/// </summary>
	public void PCStartFBLogin()
	{
		print ("PCStartFBLogin");
	}

	public void PCShowAd()
	{
		print ("PCShowAd");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("showBannerAd");
		}	
	}

	public void PCHideAd()
	{
		print ("PCHideAd");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("hideBannerAd");
		}	
	}

	public void PCShowFullscreenAd()
	{
		print ("PCShowFullscreenAd");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("showFullscreenAd");
		}
	}

	public void PCShowChartboostInterstitial()
	{
		print ("PCShowChartboostInterstitial");
	}

	public void PCshowLeaderBoard()
	{
		print ("PCshowLeaderBoard");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("showLeaderBoard");
		}
	}
	
	public void PCUpdateScore(int _score)
	{
		print ("PCUpdateScore iOS too");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			// The score crosses JNI as a Java int, so the Java method must take exactly one int
			// argument.
			cls_UnityPlayer.CallStatic("updateScore",_score);
		}
	}

	public void SetPushEnabled(bool _enable)
	{
		print ("SetPushEnabled");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			// SettingsController calls this with the push toggle's state; the bool crosses JNI as
			// a Java boolean.
			cls_UnityPlayer.CallStatic("setEnablePush",_enable);
		}
	}

	public void PCCompleteAchievements(string _achvID)
	{
		print ("complete achiecvement");

		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.belranix.tapword.JNIHelper");
			cls_UnityPlayer.CallStatic("completeAchievement",_achvID);
		}
	}
}

/*
 * Drives the title screen. Start launches the UI tweens, sets background music from the Sound
 * preference, configures the ad SDK and polls for an interstitial. The character intro chains into
 * the logo intro, while the play-button hop and both characters' blinks repeat on timers and the
 * car loops by restarting itself. Button handlers queue the tap clip on the shared SoundEffects
 * object and act half a second later, either loading the selection scene or opening a link. The
 * network callbacks pass the downloaded data, or null on failure, into the ad SDK's init.
 */
using UnityEngine;
using System.Collections;
using GssAdSdk;

public class SplashScripts : GSSNetworkHandlerDelegate {



    public GameObject character1, character2, logo, rateUs, more, play;
    /// <summary>
    /// When moreBool is true, moreAnimation does nothing.
    /// </summary>
    bool rateUsBool, moreBool;
    /// <summary>
    /// Found by name in Start, and every button handler plays sound through it. A scene without an
    /// object named SoundEffects therefore throws in Start.
    /// </summary>
    SoundEffects MSState;
	
	// Use this for initialization
	void Start () 
	{
        MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffects>(); 
        StartCoroutine("CharacterAnimation");
        // All timers fire first after 1 s: the play hop repeats every 2 s and the blinks every 3 s
        // and 4 s. The two characters blink together only every 12 s (at 1 s, 13 s, 25 s…).
        InvokeRepeating("playAnimationStart", 1, 2);
        InvokeRepeating("eyeCloseAnimation1", 1, 3);
        InvokeRepeating("eyeCloseAnimation2", 1, 4);
        StartCoroutine("CarAnimation", GameObject.Find("car").gameObject);
        // 0 means sound on and 1 means off, matching the check in SoundEffects. Any other stored
        // value leaves the music as the scene set it.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            GameObject.Find("BgMusic").GetComponent<AudioSource>().Play();
        }
        else if (PlayerPrefs.GetInt("Sound") == 1)
        {
            GameObject.Find("BgMusic").GetComponent<AudioSource>().Pause();
        }
        initializeSDK();
        callAds();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void PrivacyClicked()
    {
        Application.OpenURL("http://studio.example/privacy.html");
    }

	#region Animations
	/// <summary>
	/// Each character runs its preset tween for 0.23 s. A 0.05 s replacement tween then nudges it
	/// left along x, 30 units for character2 (45→15) and 155 units for character1 (−13→−168).
	/// </summary>
	IEnumerator CharacterAnimation()
	{
		yield return new WaitForSeconds(0.5f);
        print("Alex");
		character2.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.23f);
		// Destroy takes effect at the end of the frame. The 0.01 s wait lets the old tween go
		// before AddComponent, so the GetComponent calls below find the new one.
		Destroy(character2.GetComponent<TweenPosition>());
		yield return new WaitForSeconds(0.01f);
		character2.AddComponent<TweenPosition>();
        character2.GetComponent<TweenPosition>().from = new Vector2(45,-158);
        character2.GetComponent<TweenPosition>().to = new Vector2(15, -158);
		character2.GetComponent<TweenPosition>().duration = 0.05f;
		character2.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.05f);
		Destroy(character2.GetComponent<TweenPosition>());
		
		character1.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.23f);
		Destroy(character1.GetComponent<TweenPosition>());
		yield return new WaitForSeconds(0.01f);
		character1.AddComponent<TweenPosition>();
        character1.GetComponent<TweenPosition>().from = new Vector2(-13, -208);
        character1.GetComponent<TweenPosition>().to = new Vector2(-168, -208);
		character1.GetComponent<TweenPosition>().duration = 0.05f;
		character1.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.05f);
		Destroy(character1.GetComponent<TweenPosition>());
		
		
		// Reached about 0.5 + 2 × (0.23 + 0.01 + 0.05) = 1.08 s after this coroutine began.
		StartCoroutine("LogoAnimation", logo.gameObject);
	}
	
	/// <summary>
	/// The logo pops with its preset TweenScale for 0.23 s, then settles from 1.25 to 1 in 0.05 s.
	/// One second later its preset TweenPosition is enabled and left running.
	/// </summary>
	IEnumerator LogoAnimation(GameObject image)
	{
		yield return new WaitForSeconds(0.3f);
		logo.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.23f);
		Destroy(logo.GetComponent<TweenScale>());
		yield return new WaitForSeconds(0.01f);
		logo.AddComponent<TweenScale>();
        logo.GetComponent<TweenScale>().from = new Vector2(1.25f,1.25f);
        logo.GetComponent<TweenScale>().to = new Vector2(1, 1);
		logo.GetComponent<TweenScale>().duration = 0.05f;
		logo.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.05f);
		Destroy(logo.GetComponent<TweenScale>());
		
		yield return new WaitForSeconds(1f);
		logo.GetComponent<TweenPosition>().enabled = true;
	}
	public void eyeCloseAnimation1()
	{
		StartCoroutine("eyeCloseAnimation1Start");
	}
	/// <summary>
	/// Shows the eyes-closed sprite for 0.5 s, then restores the open-eyes one. Both sprites are
	/// loaded from Resources by path on every blink, so the assets must stay at these paths under a
	/// Resources folder or the image gets no sprite.
	/// </summary>
	IEnumerator eyeCloseAnimation1Start()
	{
		yield return new WaitForSeconds(0.01f);
        character1.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("1- Main Screen/main_characters/main_char_1_eyeclose");
		yield return new WaitForSeconds(0.5f);
        character1.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("1- Main Screen/main_characters/main_char_1_normal");
	}
	
	public void eyeCloseAnimation2()
	{
		StartCoroutine("eyeCloseAnimation2Start");
	}
	
	
	IEnumerator eyeCloseAnimation2Start()
	{
		yield return new WaitForSeconds(0.01f);
        character2.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("1- Main Screen/main_characters/main_char_2_eyeclose");
		yield return new WaitForSeconds(0.5f);
        character2.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("1- Main Screen/main_characters/main_char_2_normal");
	}
	public void moreAnimationStart()
	{
		StartCoroutine("moreAnimation" , more.gameObject);
	}
	/// <summary>
	/// Otherwise it spins the first child one full turn over 1 s. The tween is removed after 1.1 s
	/// so the next call can add a fresh one.
	/// </summary>
	IEnumerator moreAnimation(GameObject image)
	{
		yield return new WaitForSeconds(0.1f);
		if(!moreBool)
		{
		image.transform.GetChild(0).gameObject.AddComponent<TweenRotation>();
		image.transform.GetChild(0).GetComponent<TweenRotation>().from = new Vector3(0,0,0);
		image.transform.GetChild(0).GetComponent<TweenRotation>().to = new Vector3(0,0,-360);
		image.transform.GetChild(0).GetComponent<TweenRotation>().duration = 1;
		image.transform.GetChild(0).GetComponent<TweenRotation>().style = UITweener.Style.Once;
		image.transform.GetChild(0).GetComponent<TweenRotation>().enabled = true;
		yield return new WaitForSeconds(1.1f);
		Destroy(image.transform.GetChild(0).GetComponent<TweenRotation>());
		}
	}
	public void rateUsAnimationStart()
	{
		StartCoroutine("rateUsAnimation" , rateUs.gameObject);
	}
	/// <summary>
	/// Bounces children 0, 1 and 2 down to rest one after another, 0.25 s apart, with child 1
	/// resting at 1.14 rather than 1. The object needs at least three children. All three tweens
	/// are removed together 0.1 + 3 × 0.25 = 0.85 s after the call.
	/// </summary>
	IEnumerator rateUsAnimation(GameObject image)
	{
		yield return new WaitForSeconds(0.1f);
		image.transform.GetChild(0).gameObject.AddComponent<TweenScale>();
		image.transform.GetChild(0).GetComponent<TweenScale>().from = new Vector3(1.3f,1.3f,1.3f);
		image.transform.GetChild(0).GetComponent<TweenScale>().to = new Vector3(1,1,1);
		image.transform.GetChild(0).GetComponent<TweenScale>().duration = 0.25f;
		image.transform.GetChild(0).GetComponent<TweenScale>().method = UITweener.Method.BounceIn;
		image.transform.GetChild(0).GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		image.transform.GetChild(1).gameObject.AddComponent<TweenScale>();
		image.transform.GetChild(1).GetComponent<TweenScale>().from = new Vector3(1.45f,1.45f,1.45f);
		image.transform.GetChild(1).GetComponent<TweenScale>().to = new Vector3(1.14f,1.14f,1.14f);
		image.transform.GetChild(1).GetComponent<TweenScale>().duration = 0.25f;
		image.transform.GetChild(1).GetComponent<TweenScale>().method = UITweener.Method.BounceIn;
		image.transform.GetChild(1).GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		image.transform.GetChild(2).gameObject.AddComponent<TweenScale>();
		image.transform.GetChild(2).GetComponent<TweenScale>().from = new Vector3(1.3f,1.3f,1.3f);
		image.transform.GetChild(2).GetComponent<TweenScale>().to = new Vector3(1,1,1);
		image.transform.GetChild(2).GetComponent<TweenScale>().duration = 0.25f;
		image.transform.GetChild(2).GetComponent<TweenScale>().method = UITweener.Method.BounceIn;
		image.transform.GetChild(2).GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		Destroy(image.transform.GetChild(0).gameObject.GetComponent<TweenScale>());
		Destroy(image.transform.GetChild(1).gameObject.GetComponent<TweenScale>());
		Destroy(image.transform.GetChild(2).gameObject.GetComponent<TweenScale>());
	}
	
	public void playAnimationStart()
	{
    	StartCoroutine("playAnimation" , play.gameObject);
	}
	/// <summary>
	/// Hops children 0 to 3 in turn, each tween starting 0.2 s after the last. A 0.2 s PingPong
	/// goes out and back in 0.4 s, and each tween is destroyed 0.4 s after it starts, so every
	/// child makes one hop. Child 3 is cleared at 0.1 + 0.6 + 0.4 = 1.1 s, inside the 2 s repeat
	/// set in Start, so runs do not overlap.
	/// </summary>
	IEnumerator playAnimation(GameObject image)
	{
		yield return new WaitForSeconds(0.1f);
		image.transform.GetChild(0).gameObject.AddComponent<TweenPosition>();
		image.transform.GetChild(0).GetComponent<TweenPosition>().from = new Vector3(-64f,0,0);
		image.transform.GetChild(0).GetComponent<TweenPosition>().to = new Vector3(-62.5f,13.1f,0);
		image.transform.GetChild(0).GetComponent<TweenPosition>().duration = 0.2f;
		image.transform.GetChild(0).GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
		image.transform.GetChild(0).GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		image.transform.GetChild(1).gameObject.AddComponent<TweenPosition>();
		image.transform.GetChild(1).GetComponent<TweenPosition>().from = new Vector3(-23f,5,0);
		image.transform.GetChild(1).GetComponent<TweenPosition>().to = new Vector3(-23f,18.1f,0);
		image.transform.GetChild(1).GetComponent<TweenPosition>().duration = 0.2f;
		image.transform.GetChild(1).GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
		image.transform.GetChild(1).GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		Destroy(image.transform.GetChild(0).GetComponent<TweenPosition>());
		image.transform.GetChild(2).gameObject.AddComponent<TweenPosition>();
		image.transform.GetChild(2).GetComponent<TweenPosition>().from = new Vector3(25.4f,1.1f,0);
		image.transform.GetChild(2).GetComponent<TweenPosition>().to = new Vector3(23.2f,18.6f,0);
		image.transform.GetChild(2).GetComponent<TweenPosition>().duration = 0.2f;
		image.transform.GetChild(2).GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
		image.transform.GetChild(2).GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		Destroy(image.transform.GetChild(1).GetComponent<TweenPosition>());
		image.transform.GetChild(3).gameObject.AddComponent<TweenPosition>();
		image.transform.GetChild(3).GetComponent<TweenPosition>().from = new Vector3(69,0,0);
		image.transform.GetChild(3).GetComponent<TweenPosition>().to = new Vector3(68.3f,18.2f,0);
		image.transform.GetChild(3).GetComponent<TweenPosition>().duration = 0.2f;
		image.transform.GetChild(3).GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
		image.transform.GetChild(3).GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		Destroy(image.transform.GetChild(2).GetComponent<TweenPosition>());
		yield return new WaitForSeconds(0.2f);
		Destroy(image.transform.GetChild(3).GetComponent<TweenPosition>());
	}
	/// <summary>
	/// Slides the car from x=686 to −26 over 2 s, holds 3 s, slides to −650 over 2 s, waits 5 s and
	/// starts itself again. One loop lasts 0.5 + 2 + 3 + 2 + 5 = 12.5 s, and the next loop's tween
	/// starts from 686, so the car jumps back to that x.
	/// </summary>
	IEnumerator CarAnimation(GameObject image)
	{
		yield return new WaitForSeconds(0.5f);
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = new Vector2(686,-281);
		image.GetComponent<TweenPosition>().to = new Vector2(-26,-281);
		image.GetComponent<TweenPosition>().duration = 2;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(2);
		Destroy(image.GetComponent<TweenPosition>());
		yield return new WaitForSeconds(3);
		image.AddComponent<TweenPosition>();
		image.GetComponent<TweenPosition>().from = new Vector2(-26,-281);
		image.GetComponent<TweenPosition>().to = new Vector2(-650,-281);
		image.GetComponent<TweenPosition>().duration = 2;
		image.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(2);
		Destroy(image.GetComponent<TweenPosition>());
		yield return new WaitForSeconds(5);
		StartCoroutine("CarAnimation",image.gameObject);
	}
#endregion//animations
	/// <summary>
	/// Queues clip 1 on SoundEffects with no delay, then loads the scene 0.5 s later so the click
	/// is heard first. The scene named SelectionScreen must be included in the build.
	/// </summary>
	public void PlayClicked(GameObject image)
    {
			MSState.audioClipSound(1, 0);
		StartCoroutine("ChangeScenePlay");
	}
	private IEnumerator ChangeScenePlay()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("SelectionScreen");
	}
	/// <summary>
	/// Same tap sound and 0.5 s wait, then opens the rating link held in AdNetworkID_Android.
	/// </summary>
	public void RateClicked(GameObject obj)
    {
			MSState.audioClipSound(1, 0);
		StartCoroutine("ChangeSceneRate");
	}
	private IEnumerator ChangeSceneRate()
	{
		yield return new WaitForSeconds(0.5f);
        Application.OpenURL(AdNetworkID_Android.RateApp_URL);
	}
	public void MoreClicked(GameObject obj)
	{
			MSState.audioClipSound(1, 0);
		StartCoroutine("ChangeSceneMore");
	}
	private IEnumerator ChangeSceneMore()
	{
		yield return new WaitForSeconds(0.5f);
        Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
	}
    #region Callbacks
    /// <summary>
    /// On failure the ad SDK is still initialized, with null in place of downloaded data.
    /// </summary>
    public override void NetworkCallFailure(string errorMsg)
    {
        GssAdSdk.TenlogixAds.init(null);
    }

    /**
     * This function will be called after network call successful
     */
    public override void NetworkCallSuccess(string data)
    {
        // The success path hands the response text to the same init call.
        GssAdSdk.TenlogixAds.init(data);

    }
    void OnApplicationQuit()
    {
        // The SDK is told about quitting only on Android and iOS players; the editor and other
        // platforms send nothing.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GssAdSdk.TenlogixAds.onApplicationQuit();
        }
    }
    void onApplicationPause(bool isPaused)
    {
    }

    void onApplicationResume(bool isPaused)
    {
    }
    #endregion //Callbacks
    void initializeSDK()
    {
        // The SDK's own initialized flag keeps setConfig from running again when this scene loads
        // a second time. It configures portrait orientation and a NetworkHandler built around this
        // object.
        if (!GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized)
        {
            GssAdSdk.TenlogixAds.setConfig(false, "com.studio.example", "Game", "1.0", new NetworkHandler(this), GssAdSdk.TenlogixAds.ORIENTATION_PORTRAIT);
        }

    }
    void callAds()
    {
        // Polls once a second, first after 0.1 s, until callChartAds shows an ad and cancels the
        // repeat.
        InvokeRepeating("callChartAds",0.1f,1);
    }
    void callChartAds()
    {
		// When an interstitial is ready it is shown and polling stops, so at most one shows per
		// load of this scene. Otherwise a cache request is made and the next tick checks again.
		if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			print("Chart");
			CancelInvoke("callChartAds");
		}
		else
		{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		}
}
}

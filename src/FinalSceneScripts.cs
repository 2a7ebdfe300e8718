/*
 * Runs the closing scene. It shows the character with the tattoo removed and bounces in a popup
 * after one second. Every 3 seconds it blinks the character and fires three particle systems. An
 * ad is shown when the scene starts. The home button clears StaticVariables and returns to the
 * selection screen at once.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class FinalSceneScripts : MonoBehaviour {

	public GameObject character;

	SoundEffects MSState;

	[SerializeField] private string gameID = "YOUR_GAME_ID";

	// Use this for initialization
	void Start () {

		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffects> ();

		character.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Final Screen/TattooChar" + StaticVariables.characterSelect);

		InvokeRepeating("eyeCloseAnimation", 1f, 3f);

		StartCoroutine ("PopupAnimation");

		InvokeRepeating("ParticlesEffectStart", 1f, 3f);

		ShowAd ();
	}

	/// <summary>
	/// Awake runs before Start, so the ads service is initialized before Start calls ShowAd.
	/// </summary>
	void Awake(){
		Advertisement.Initialize (gameID, false);
	}
		
	// This part shows an Ad, if it's ready, otherwise falls back to an alternate interstitial ad
	public void ShowAd(string zone = ""){
		if(Advertisement.IsReady()){
			Advertisement.Show();
		}
		else{
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator LoadAdd(){
		yield return new WaitForSeconds (0.25f);

	}


	public void eyeCloseAnimation()
	{
		StartCoroutine ("eyeCloseAnimationStart");
	}

	IEnumerator PopupAnimation()
	{
		yield return new WaitForSeconds (1f);

		// FinalPopup must already carry a TweenScale, which is only enabled here.
		GameObject.Find("FinalPopup").GetComponent<TweenScale>().enabled = true;

	}


	IEnumerator eyeCloseAnimationStart()
	{
		yield return new WaitForSeconds (0.5f);
		// This is the same half-second blink as the intro scene, but it uses the final-scene
		// sprites.
		character.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Final Screen/eyeClose" + StaticVariables.characterSelect);
		yield return new WaitForSeconds (0.5f);
		character.GetComponent<Image> ().sprite = Resources.Load<Sprite>("Final Screen/TattooChar" + StaticVariables.characterSelect);

	}



	public void ParticlesEffectStart()
	{
		StartCoroutine ("ParticlesEffect");
	}

	IEnumerator ParticlesEffect()
	{
		// Plays particle1, particle3 and particle2 half a second apart; Play(true) also plays
		// their child systems.
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("particle1").GetComponent<ParticleSystem>().Play(true);
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("particle3").GetComponent<ParticleSystem>().Play(true);
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("particle2").GetComponent<ParticleSystem>().Play(true);

	}


	public void HomeClicked()
	{
		MSState.audioClipSound (1,0);
		StaticVariables.resetVariables ();
		Application.LoadLevel ("SelectionScreen");
	}



}

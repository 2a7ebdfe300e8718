/*
 * Drives a four-character selection screen. Arrow buttons rotate a carousel of four character
 * images one slot at a time, a settings button drops down home and sound buttons, and an
 * interstitial ad is shown when a character is picked. The carousel layout is held in
 * StaticVariables.rightClick and leftClick, which every click keeps as mirror counts of the same
 * rotation. Each rotation adds TweenPosition components that DestroyCharacterTweens removes before
 * the arrows work again. After a rotation only the front character is full color, clickable and
 * blinking. The PlayerPrefs key Sound (0 on, 1 off) is read in Start and flipped in SoundClicked,
 * and the ad requested in Start is shown by chacterClicked just before DiseaseScene loads.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;


public class SelectionScript : MonoBehaviour {
	
	
	/// <summary>
	/// Static, so ShowInterstitial checks whichever ad RequestInterstitial stored last; each
	/// request replaces it with a new InterstitialAd object.
	/// </summary>
	private static InterstitialAd interstitial;
	/// <summary>
	/// The four carousel images. Each needs an Image and a Button component, because rotations
	/// recolor them, toggle their interactable flag and swap their sprites during blinks.
	/// </summary>
	public GameObject character1,character2,character3, character4;
	/// <summary>
	/// Slot coordinates, indexed by slot. Slot 0 at (0, -247) is the raised front slot, and slots 1
	/// to 3 sit in a row at y -361 with x -187, -1 and 197. A character sent to slot s tweens to
	/// (xPosArray[s], yPosArray[s]).
	/// </summary>
	public static int [] xPosArray = {0, -187, -1, 197};
	public static int [] yPosArray = {-247, -361, -361, -361};

	/// <summary>
	/// Holds the same x values as xPosArray but is a separate array read only by LefttClicked, so
	/// editing one does not move the slots used by the other direction.
	/// </summary>
	public static int [] xPosArrayLeft = {0, -187, -1, 197};
	/// <summary>
	/// HomeButton and SoundButton are moved between fixed coordinates by DropDownAnimation and
	/// DropUpAnimation, and SettingButton stays disabled while they move.
	/// </summary>
	public GameObject SettingButton, HomeButton, SoundButton;
	SoundEffects MSState;
	int op1=1;
	/// <summary>
	/// True means the drop-down is closed, so the next settings click opens it; SettingsClicked
	/// flips it before starting either animation.
	/// </summary>
	bool settingClick=true;
	void Start () {
		// The scene must contain objects named SoundEffects, BgMusic, SoundButton and
		// selectionText, since Start looks each one up by name and uses the result directly.
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffects> ();
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the music plays and
		// the on sprite shows. A stored value other than 0 or 1 changes neither.
		if(PlayerPrefs.GetInt("Sound")==0)
		{
			GameObject.Find("BgMusic").GetComponent<AudioSource>().Play();
			GameObject.Find("SoundButton").GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("2- Selection Screen/sound_on_button");
		}else	if(PlayerPrefs.GetInt("Sound")==1)
		{
			GameObject.Find("BgMusic").GetComponent<AudioSource>().Pause();
			GameObject.Find("SoundButton").GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("2- Selection Screen/sound_off_button");
		}
			// The opening layout matches rotation state 0, with character1 in the front slot.
			// Characters 2 to 4 are dimmed to 40 percent, while character1 keeps the color set in
			// the scene.
			character1.GetComponent<UnityEngine.UI.Button>().interactable=true;
		character2.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
		character3.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
		character4.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);

		// Starts character1's blink one second after load and every three seconds after that; each
		// rotation swaps this for the new front character's blink.
		InvokeRepeating("eyeCloseAnimation1", 1, 3);
		// StartCoroutine by name accepts one argument, so the title object found here is handed to
		// the coroutine as its image parameter.
		StartCoroutine ("selectionTextAnimation", GameObject.Find ("selectionText").gameObject);

		print ("CallAd");
		// Requested on load so the ad can load while the player browses. Loading finishes
		// asynchronously, which is why ShowInterstitial checks IsLoaded first.
		RequestInterstitial ();

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator CallAd()
	{
		yield return new WaitForSeconds (0.25f);

	}
	/// <summary>
	/// Rotates the carousel one step. StaticVariables.rightClick (0 to 3) records which of the four
	/// layouts is current and wraps from 3 back to 0. For example, from state 0, character2 moves
	/// to slot 0 and character1 goes to slot 3. It then sets leftClick to the same layout.
	/// </summary>
	public void RightClicked(GameObject obj)
	{
		MSState.audioClipSound (1, 0f);
		// Both arrows stay disabled until DestroyCharacterTweens re-enables them. This stops a second
		// click from adding another TweenPosition while one is still running.
		obj.GetComponent<UnityEngine.UI.Button>().interactable=false;
		GameObject.Find("left").GetComponent<UnityEngine.UI.Button>().interactable=false;
		// Each branch moves all four characters to the layout of the next state. For the new state
		// r, character k goes to slot (k - 1 - r) mod 4, so character r + 1 is in front. For r =
		// 1, character1 goes to slot 3, character2 to slot 0, character3 to slot 1 and character4
		// to slot 2.
		if(StaticVariables.rightClick==0)
		{
			// The blink follows the front slot: the character arriving there gets a repeating
			// blink and the other three are cancelled. CancelInvoke does not stop a blink
			// coroutine that is already running, so a character leaving the front still gets its
			// normal sprite back.
			InvokeRepeating("eyeCloseAnimation2", 1, 3);
			CancelInvoke("eyeCloseAnimation1");
			CancelInvoke("eyeCloseAnimation3");
			CancelInvoke("eyeCloseAnimation4");
			character1.AddComponent<TweenPosition>();
			// Each tween starts from the character's current local position with z forced to 0, so
			// the move begins wherever the character stands.
			character1.GetComponent<TweenPosition>().from=new Vector3(character1.transform.localPosition.x,character1.transform.localPosition.y,0);
			character1.GetComponent<TweenPosition>().to=new Vector3(xPosArray[3],yPosArray[3],0);
			character1.GetComponent<TweenPosition>().duration=0.2f;
			character1.GetComponent<TweenPosition>().enabled=true;
			character1.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character2.AddComponent<TweenPosition>();
			character2.GetComponent<TweenPosition>().from=new Vector3(character2.transform.localPosition.x,character2.transform.localPosition.y,0);
			character2.GetComponent<TweenPosition>().to=new Vector3(xPosArray[0],yPosArray[0],0);
			character2.GetComponent<TweenPosition>().duration=0.2f;
			// Later siblings draw on top in the UI hierarchy, so moving the front character to the
			// end of its parent's children draws it over the other three.
			character2.transform.SetAsLastSibling();
			character2.GetComponent<TweenPosition>().enabled=true;
			// The front character is drawn at full color and is the only clickable one; the other
			// three are dimmed to 0.4 and made non-interactable.
			character2.GetComponent<UnityEngine.UI.Image>().color=new Color(1f,1f,1f);
			character2.GetComponent<UnityEngine.UI.Button>().interactable=true;
			
			character1.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character3.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character4.GetComponent<UnityEngine.UI.Button>().interactable=false;
			
			character3.AddComponent<TweenPosition>();
			character3.GetComponent<TweenPosition>().from=new Vector3(character3.transform.localPosition.x,character3.transform.localPosition.y,0);
			character3.GetComponent<TweenPosition>().to=new Vector3(xPosArray[1],yPosArray[1],0);
			character3.GetComponent<TweenPosition>().duration=0.2f;
			character3.GetComponent<TweenPosition>().enabled=true;
			character3.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character4.AddComponent<TweenPosition>();
			character4.GetComponent<TweenPosition>().from=new Vector3(character4.transform.localPosition.x,character4.transform.localPosition.y,0);
			character4.GetComponent<TweenPosition>().to=new Vector3(xPosArray[2],yPosArray[2],0);
			character4.GetComponent<TweenPosition>().duration=0.2f;
			character4.GetComponent<TweenPosition>().enabled=true;
			character4.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			// The next rotation reads this state, and it can only arrive after
			// DestroyCharacterTweens has re-enabled the arrows.
			StaticVariables.rightClick=1;
			// The coroutine gets the clicked arrow so it can re-enable both arrows by name once
			// the tweens are removed.
			StartCoroutine("DestroyCharacterTweens", obj.gameObject);
		}
		
		else if(StaticVariables.rightClick==1)
		{
			// State 1 to 2: character3 comes to the front and character2 moves to the last slot,
			// 3.
			InvokeRepeating("eyeCloseAnimation3", 1, 3);
			CancelInvoke("eyeCloseAnimation1");
			CancelInvoke("eyeCloseAnimation2");
			CancelInvoke("eyeCloseAnimation4");
			character1.AddComponent<TweenPosition>();
			character1.GetComponent<TweenPosition>().from=new Vector3(character1.transform.localPosition.x,character1.transform.localPosition.y,0);
			character1.GetComponent<TweenPosition>().to=new Vector3(xPosArray[2],yPosArray[2],0);
			character1.GetComponent<TweenPosition>().duration=0.2f;
			character1.GetComponent<TweenPosition>().enabled=true;
			character1.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character2.AddComponent<TweenPosition>();
			character2.GetComponent<TweenPosition>().from=new Vector3(character2.transform.localPosition.x,character2.transform.localPosition.y,0);
			character2.GetComponent<TweenPosition>().to=new Vector3(xPosArray[3],yPosArray[3],0);
			character2.GetComponent<TweenPosition>().duration=0.2f;
			character2.GetComponent<TweenPosition>().enabled=true;
			character2.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character3.AddComponent<TweenPosition>();
			character3.GetComponent<TweenPosition>().from=new Vector3(character3.transform.localPosition.x,character3.transform.localPosition.y,0);
			character3.GetComponent<TweenPosition>().to=new Vector3(xPosArray[0],yPosArray[0],0);
			character3.GetComponent<TweenPosition>().duration=0.2f;
			character3.transform.SetAsLastSibling();
			character3.GetComponent<TweenPosition>().enabled=true;
			character3.GetComponent<UnityEngine.UI.Image>().color=new Color(1f,1f,1f);
			character3.GetComponent<UnityEngine.UI.Button>().interactable=true;
			
			character1.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character2.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character4.GetComponent<UnityEngine.UI.Button>().interactable=false;
			
			character4.AddComponent<TweenPosition>();
			character4.GetComponent<TweenPosition>().from=new Vector3(character4.transform.localPosition.x,character4.transform.localPosition.y,0);
			character4.GetComponent<TweenPosition>().to=new Vector3(xPosArray[1],yPosArray[1],0);
			character4.GetComponent<TweenPosition>().duration=0.2f;
			character4.GetComponent<TweenPosition>().enabled=true;
			character4.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			StaticVariables.rightClick=2;
			StartCoroutine("DestroyCharacterTweens", obj.gameObject);
		}
		else if(StaticVariables.rightClick==2)
		{
			// State 2 to 3: character4 comes forward. In every right rotation, the character in
			// slot s moves to slot s - 1, and the front one wraps to slot 3.
			InvokeRepeating("eyeCloseAnimation4", 1, 3);
			CancelInvoke("eyeCloseAnimation1");
			CancelInvoke("eyeCloseAnimation3");
			CancelInvoke("eyeCloseAnimation2");
			character1.AddComponent<TweenPosition>();
			character1.GetComponent<TweenPosition>().from=new Vector3(character1.transform.localPosition.x,character1.transform.localPosition.y,0);
			character1.GetComponent<TweenPosition>().to=new Vector3(xPosArray[1],yPosArray[1],0);
			character1.GetComponent<TweenPosition>().duration=0.2f;
			character1.GetComponent<TweenPosition>().enabled=true;
			character1.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character2.AddComponent<TweenPosition>();
			character2.GetComponent<TweenPosition>().from=new Vector3(character2.transform.localPosition.x,character2.transform.localPosition.y,0);
			character2.GetComponent<TweenPosition>().to=new Vector3(xPosArray[2],yPosArray[2],0);
			character2.GetComponent<TweenPosition>().duration=0.2f;
			character2.GetComponent<TweenPosition>().enabled=true;
			character2.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character3.AddComponent<TweenPosition>();
			character3.GetComponent<TweenPosition>().from=new Vector3(character3.transform.localPosition.x,character3.transform.localPosition.y,0);
			character3.GetComponent<TweenPosition>().to=new Vector3(xPosArray[3],yPosArray[3],0);
			character3.GetComponent<TweenPosition>().duration=0.2f;
			character3.GetComponent<TweenPosition>().enabled=true;
			character3.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character4.AddComponent<TweenPosition>();
			character4.GetComponent<TweenPosition>().from=new Vector3(character4.transform.localPosition.x,character4.transform.localPosition.y,0);
			character4.GetComponent<TweenPosition>().to=new Vector3(xPosArray[0],yPosArray[0],0);
			character4.GetComponent<TweenPosition>().duration=0.2f;
			character4.transform.SetAsLastSibling();
			character4.GetComponent<TweenPosition>().enabled=true;
			character4.GetComponent<UnityEngine.UI.Image>().color=new Color(1f,1f,1f);
			character4.GetComponent<UnityEngine.UI.Button>().interactable=true;
			
			character1.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character2.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character3.GetComponent<UnityEngine.UI.Button>().interactable=false;
			
			StaticVariables.rightClick=3;
			StartCoroutine("DestroyCharacterTweens", obj.gameObject);
		}
		else if(StaticVariables.rightClick==3)
		{
			// State 3 back to 0 restores the opening layout: character1 in front and characters 2
			// to 4 in slots 1 to 3, in order.
			InvokeRepeating("eyeCloseAnimation1", 1, 3);
			CancelInvoke("eyeCloseAnimation2");
			CancelInvoke("eyeCloseAnimation3");
			CancelInvoke("eyeCloseAnimation4");
			
			character1.AddComponent<TweenPosition>();
			character1.GetComponent<TweenPosition>().from=new Vector3(character1.transform.localPosition.x,character1.transform.localPosition.y,0);
			character1.GetComponent<TweenPosition>().to=new Vector3(xPosArray[0],yPosArray[0],0);
			character1.GetComponent<TweenPosition>().duration=0.2f;
			character1.transform.SetAsLastSibling();
			character1.GetComponent<TweenPosition>().enabled=true;
			character1.GetComponent<UnityEngine.UI.Image>().color=new Color(1f,1f,1f);
			character1.GetComponent<UnityEngine.UI.Button>().interactable=true;
			
			character3.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character2.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character4.GetComponent<UnityEngine.UI.Button>().interactable=false;
			
			character2.AddComponent<TweenPosition>();
			character2.GetComponent<TweenPosition>().from=new Vector3(character2.transform.localPosition.x,character2.transform.localPosition.y,0);
			character2.GetComponent<TweenPosition>().to=new Vector3(xPosArray[1],yPosArray[1],0);
			character2.GetComponent<TweenPosition>().duration=0.2f;
			character2.GetComponent<TweenPosition>().enabled=true;
			character2.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character3.AddComponent<TweenPosition>();
			character3.GetComponent<TweenPosition>().from=new Vector3(character3.transform.localPosition.x,character3.transform.localPosition.y,0);
			character3.GetComponent<TweenPosition>().to=new Vector3(xPosArray[2],yPosArray[2],0);
			character3.GetComponent<TweenPosition>().duration=0.2f;
			character3.GetComponent<TweenPosition>().enabled=true;
			character3.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character4.AddComponent<TweenPosition>();
			character4.GetComponent<TweenPosition>().from=new Vector3(character4.transform.localPosition.x,character4.transform.localPosition.y,0);
			character4.GetComponent<TweenPosition>().to=new Vector3(xPosArray[3],yPosArray[3],0);
			character4.GetComponent<TweenPosition>().duration=0.2f;
			character4.GetComponent<TweenPosition>().enabled=true;
			character4.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			StaticVariables.rightClick=0;
			StartCoroutine("DestroyCharacterTweens", obj.gameObject);
		}
		// Keeps the left counter as the mirror of the right one, so a later left click continues
		// from the same layout. After rightClick becomes 1, leftClick is (4 - 1) % 4 = 3; a return
		// to 0 gives (4 - 0) % 4 = 0.
		StaticVariables.leftClick=(4-StaticVariables.rightClick)%4;
	}
	/// <summary>
	/// Mirror of RightClicked in the other direction, tracked by StaticVariables.leftClick, which
	/// counts the layouts the other way round (leftClick is (4 - rightClick) % 4, and each click
	/// keeps the two in step). From state 0 it brings character4 to the front.
	/// </summary>
	public void LefttClicked(GameObject obj)
	{
		MSState.audioClipSound (1, 0f);

		// Same lock as in RightClicked: both arrows stay off until DestroyCharacterTweens has
		// removed the tweens.
		obj.GetComponent<UnityEngine.UI.Button>().interactable=false;
		GameObject.Find("right").GetComponent<UnityEngine.UI.Button>().interactable=false;
		// For the new state l, character k goes to slot (k - 1 + l) mod 4. Each character in slot
		// s moves to slot s + 1, and the back one wraps to the front. For l = 1, character4 comes
		// forward and character1 goes to slot 1.
		if(StaticVariables.leftClick==0)
		{
			InvokeRepeating("eyeCloseAnimation4", 1, 3);
			CancelInvoke("eyeCloseAnimation2");
			CancelInvoke("eyeCloseAnimation3");
			CancelInvoke("eyeCloseAnimation1");
			character1.AddComponent<TweenPosition>();
			character1.GetComponent<TweenPosition>().from=new Vector3(character1.transform.localPosition.x,character1.transform.localPosition.y,0);
			// Only this method takes x from xPosArrayLeft; y still comes from yPosArray.
			character1.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[1],yPosArray[1],0);
			character1.GetComponent<TweenPosition>().duration=0.2f;
			character1.GetComponent<TweenPosition>().enabled=true;
			character1.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character2.AddComponent<TweenPosition>();
			character2.GetComponent<TweenPosition>().from=new Vector3(character2.transform.localPosition.x,character2.transform.localPosition.y,0);
			character2.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[2],yPosArray[2],0);
			character2.GetComponent<TweenPosition>().duration=0.2f;
			character2.GetComponent<TweenPosition>().enabled=true;
			character2.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character3.AddComponent<TweenPosition>();
			character3.GetComponent<TweenPosition>().from=new Vector3(character3.transform.localPosition.x,character3.transform.localPosition.y,0);
			character3.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[3],yPosArray[3],0);
			character3.GetComponent<TweenPosition>().duration=0.2f;
			character3.GetComponent<TweenPosition>().enabled=true;
			character3.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character4.AddComponent<TweenPosition>();
			character4.GetComponent<TweenPosition>().from=new Vector3(character4.transform.localPosition.x,character4.transform.localPosition.y,0);
			character4.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[0],yPosArray[0],0);
			character4.GetComponent<TweenPosition>().duration=0.2f;
			character4.transform.SetAsLastSibling();
			character4.GetComponent<TweenPosition>().enabled=true;
			character4.GetComponent<UnityEngine.UI.Image>().color=new Color(1f,1f,1f);
			character4.GetComponent<UnityEngine.UI.Button>().interactable=true;
			
			character1.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character2.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character3.GetComponent<UnityEngine.UI.Button>().interactable=false;
			StaticVariables.leftClick=1;
			StartCoroutine("DestroyCharacterTweens", obj.gameObject);
		}
		else if(StaticVariables.leftClick==1)
		{
			// State 1 to 2: character3 takes the front slot and character4 moves to slot 1.
			InvokeRepeating("eyeCloseAnimation3", 1, 3);
			CancelInvoke("eyeCloseAnimation2");
			CancelInvoke("eyeCloseAnimation1");
			CancelInvoke("eyeCloseAnimation4");
			character1.AddComponent<TweenPosition>();
			character1.GetComponent<TweenPosition>().from=new Vector3(character1.transform.localPosition.x,character1.transform.localPosition.y,0);
			character1.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[2],yPosArray[2],0);
			character1.GetComponent<TweenPosition>().duration=0.2f;
			character1.GetComponent<TweenPosition>().enabled=true;
			character1.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);

			character2.AddComponent<TweenPosition>();
			character2.GetComponent<TweenPosition>().from=new Vector3(character2.transform.localPosition.x,character2.transform.localPosition.y,0);
			character2.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[3],yPosArray[3],0);
			character2.GetComponent<TweenPosition>().duration=0.2f;
			character2.GetComponent<TweenPosition>().enabled=true;
			character2.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);

			character3.AddComponent<TweenPosition>();
			character3.GetComponent<TweenPosition>().from=new Vector3(character3.transform.localPosition.x,character3.transform.localPosition.y,0);
			character3.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[0],yPosArray[0],0);
			character3.GetComponent<TweenPosition>().duration=0.2f;
			character3.transform.SetAsLastSibling();
			character3.GetComponent<TweenPosition>().enabled=true;
			character3.GetComponent<UnityEngine.UI.Image>().color=new Color(1f,1f,1f);
			character3.GetComponent<UnityEngine.UI.Button>().interactable=true;
			
			character1.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character2.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character4.GetComponent<UnityEngine.UI.Button>().interactable=false;
			
			character4.AddComponent<TweenPosition>();
			character4.GetComponent<TweenPosition>().from=new Vector3(character4.transform.localPosition.x,character4.transform.localPosition.y,0);
			character4.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[1],yPosArray[1],0);
			character4.GetComponent<TweenPosition>().duration=0.2f;
			character4.GetComponent<TweenPosition>().enabled=true;
			character4.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			StaticVariables.leftClick=2;
			StartCoroutine("DestroyCharacterTweens", obj.gameObject);
		}			
		else if(StaticVariables.leftClick==2)
		{
			// State 2 to 3: character2 comes forward and character1 goes to the last slot.
			InvokeRepeating("eyeCloseAnimation2", 1, 3);
			CancelInvoke("eyeCloseAnimation1");
			CancelInvoke("eyeCloseAnimation3");
			CancelInvoke("eyeCloseAnimation4");
			character1.AddComponent<TweenPosition>();
			character1.GetComponent<TweenPosition>().from=new Vector3(character1.transform.localPosition.x,character1.transform.localPosition.y,0);
			character1.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[3],yPosArray[3],0);
			character1.GetComponent<TweenPosition>().duration=0.2f;
			character1.GetComponent<TweenPosition>().enabled=true;
			character1.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);

			character2.AddComponent<TweenPosition>();
			character2.GetComponent<TweenPosition>().from=new Vector3(character2.transform.localPosition.x,character2.transform.localPosition.y,0);
			character2.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[0],yPosArray[0],0);
			character2.GetComponent<TweenPosition>().duration=0.2f;
			character2.transform.SetAsLastSibling();
			character2.GetComponent<TweenPosition>().enabled=true;
			character2.GetComponent<UnityEngine.UI.Image>().color=new Color(1f,1f,1f);
			character2.GetComponent<UnityEngine.UI.Button>().interactable=true;

			character1.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character3.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character4.GetComponent<UnityEngine.UI.Button>().interactable=false;
			
			character3.AddComponent<TweenPosition>();
			character3.GetComponent<TweenPosition>().from=new Vector3(character3.transform.localPosition.x,character3.transform.localPosition.y,0);
			character3.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[1],yPosArray[1],0);
			character3.GetComponent<TweenPosition>().duration=0.2f;
			character3.GetComponent<TweenPosition>().enabled=true;
			character3.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character4.AddComponent<TweenPosition>();
			character4.GetComponent<TweenPosition>().from=new Vector3(character4.transform.localPosition.x,character4.transform.localPosition.y,0);
			character4.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[2],yPosArray[2],0);
			character4.GetComponent<TweenPosition>().duration=0.2f;
			character4.GetComponent<TweenPosition>().enabled=true;
			character4.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			StaticVariables.leftClick=3;
			StartCoroutine("DestroyCharacterTweens", obj.gameObject);
		}			
		else if(StaticVariables.leftClick==3)
		{
			// State 3 back to 0 gives the same layout as at load, with character1 in front.
			InvokeRepeating("eyeCloseAnimation1", 1, 3);
			CancelInvoke("eyeCloseAnimation2");
			CancelInvoke("eyeCloseAnimation3");
			CancelInvoke("eyeCloseAnimation4");
			character1.AddComponent<TweenPosition>();
			character1.GetComponent<TweenPosition>().from=new Vector3(character1.transform.localPosition.x,character1.transform.localPosition.y,0);
			character1.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[0],yPosArray[0],0);
			character1.GetComponent<TweenPosition>().duration=0.2f;
			character1.transform.SetAsLastSibling();
			character1.GetComponent<TweenPosition>().enabled=true;
			character1.GetComponent<UnityEngine.UI.Image>().color=new Color(1f,1f,1f);
			character1.GetComponent<UnityEngine.UI.Button>().interactable=true;
			
			character3.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character2.GetComponent<UnityEngine.UI.Button>().interactable=false;
			character4.GetComponent<UnityEngine.UI.Button>().interactable=false;
			
			character2.AddComponent<TweenPosition>();
			character2.GetComponent<TweenPosition>().from=new Vector3(character2.transform.localPosition.x,character2.transform.localPosition.y,0);
			character2.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[1],yPosArray[1],0);
			character2.GetComponent<TweenPosition>().duration=0.2f;
			character2.GetComponent<TweenPosition>().enabled=true;
			character2.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character3.AddComponent<TweenPosition>();
			character3.GetComponent<TweenPosition>().from=new Vector3(character3.transform.localPosition.x,character3.transform.localPosition.y,0);
			character3.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[2],yPosArray[2],0);
			character3.GetComponent<TweenPosition>().duration=0.2f;
			character3.GetComponent<TweenPosition>().enabled=true;
			character3.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			character4.AddComponent<TweenPosition>();
			character4.GetComponent<TweenPosition>().from=new Vector3(character4.transform.localPosition.x,character4.transform.localPosition.y,0);
			character4.GetComponent<TweenPosition>().to=new Vector3(xPosArrayLeft[3],yPosArray[3],0);
			character4.GetComponent<TweenPosition>().duration=0.2f;
			character4.GetComponent<TweenPosition>().enabled=true;
			character4.GetComponent<UnityEngine.UI.Image>().color=new Color(0.4f,0.4f,0.4f);
			
			StaticVariables.leftClick=0;
			StartCoroutine("DestroyCharacterTweens", obj.gameObject);
		}
		// Mirror of the update in RightClicked. leftClick 1 gives rightClick 3, so a right click
		// right after reads state 3 and brings character1 back to the front, undoing this click.
		StaticVariables.rightClick=(4-StaticVariables.leftClick)%4;
	}
	
	/// <summary>
	/// Waits 0.3 s, longer than the 0.2 s tweens, so the characters reach their slots before the
	/// tweens are removed; then it re-enables both arrows.
	/// </summary>
	IEnumerator DestroyCharacterTweens(GameObject obj)
	{
		yield return new WaitForSeconds(0.3f);
		// If a tween stayed on a character, the next click's GetComponent calls would return that
		// old component and configure it instead of the newly added one.
		Destroy(character1.GetComponent<TweenPosition>());
		Destroy(character2.GetComponent<TweenPosition>());
		Destroy(character3.GetComponent<TweenPosition>());
		Destroy(character4.GetComponent<TweenPosition>());
		obj.GetComponent<UnityEngine.UI.Button>().interactable=true;
		// The arrows must be named exactly "right" and "left". The clicked arrow is re-enabled
		// directly and the other is looked up by the opposite name; an obj with any other name
		// re-enables "right".
		GameObject.Find(obj.name=="right"?"left":"right").GetComponent<UnityEngine.UI.Button>().interactable=true;
	}
	
	public void SettingsClicked(GameObject obj)
	{
		// The button stays disabled until settigAnimFinish runs at the end of the last move, so a
		// second click cannot start the opposite animation midway.
		SettingButton.GetComponent<UnityEngine.UI.Button>().interactable=false;

		MSState.audioClipSound (1, 0f);
		// Because the flag flips before the coroutine starts, clicks alternate open, close, open,
		// starting with open.
		if (settingClick) {
						settingClick = false;
						StartCoroutine ("DropDownAnimation");
				} else {
						settingClick = true;
						StartCoroutine ("DropUpAnimation");
			
				}
	}
	
	IEnumerator selectionTextAnimation(GameObject image)
	{
		
		// After a one-second delay the title scales from 0 to 0.85 with a bounce over 0.2 s. The
		// scale tween is destroyed once those 0.2 s have passed.
		yield return new WaitForSeconds(1.0f);
		image.AddComponent<TweenScale>();
		image.GetComponent<TweenScale>().from=new Vector2(0, 0);
		image.GetComponent<TweenScale>().to=new Vector2(0.85f, 0.85f);
		image.GetComponent<TweenScale>().duration=0.2f;
		image.GetComponent<TweenScale>().method = UITweener.Method.BounceIn;
		image.GetComponent<TweenScale>().enabled=true;
		
		yield return new WaitForSeconds (0.2f);

		Destroy (image.GetComponent<TweenScale> ());


		yield return new WaitForSeconds (0.01f);

		image.AddComponent<TweenPosition> ();
		image.GetComponent<TweenPosition> ().from = new Vector2 (6, 464);
		image.GetComponent<TweenPosition> ().to = new Vector2 (6, 484);
		image.GetComponent<TweenPosition> ().duration = 4;
		// PingPong keeps the title moving back and forth between y 464 and 484 at x 6, with a 4 s
		// duration. Nothing in this class removes this tween.
		image.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
		image.GetComponent<TweenPosition> ().enabled = true;
		
	}
	/// <summary>
	/// Opens the drop-down in two stages, each with fresh TweenPosition components on both buttons.
	/// </summary>
	IEnumerator DropDownAnimation()
	{
		yield return new WaitForSeconds(0.05f);
		HomeButton.AddComponent<TweenPosition>();
		HomeButton.GetComponent<TweenPosition>().from=new Vector2(281, 482f);
		// First stage, 0.15 s: both buttons start from y 482; HomeButton drops to y 256 and
		// SoundButton to y 356. The start points are fixed coordinates, not current positions, so
		// they must match where DropUpAnimation leaves the buttons.
		HomeButton.GetComponent<TweenPosition>().to=new Vector2(281,256f);
		HomeButton.GetComponent<TweenPosition>().duration=0.15f;
		HomeButton.GetComponent<TweenPosition>().enabled=true;
		
		SoundButton.AddComponent<TweenPosition>();
		SoundButton.GetComponent<TweenPosition>().from=new Vector2(281, 482f);
		SoundButton.GetComponent<TweenPosition>().to=new Vector2(281, 356f);
		
		SoundButton.GetComponent<TweenPosition>().duration=0.15f;
		SoundButton.GetComponent<TweenPosition>().enabled=true;
		
		yield return new WaitForSeconds(0.15f);
		
		Destroy(SoundButton.GetComponent<TweenPosition>());
		Destroy(HomeButton.GetComponent<TweenPosition>());
		
		// Destroy takes effect at the end of the frame. Without this short wait, the GetComponent
		// calls after AddComponent would still return the old tweens.
		yield return new WaitForSeconds(0.01f);
		
		// Second stage, 0.05 s: each button moves back about 30 units (HomeButton 256 to 290,
		// SoundButton 356 to 386). This gives a small rebound and ends at the open resting
		// positions.
		HomeButton.AddComponent<TweenPosition>();
		HomeButton.GetComponent<TweenPosition>().from=new Vector2(281,256);
		HomeButton.GetComponent<TweenPosition>().to=new Vector2(281, 290);
		HomeButton.GetComponent<TweenPosition>().duration=0.05f;
		HomeButton.GetComponent<TweenPosition>().enabled=true;
		
		SoundButton.AddComponent<TweenPosition>();
		SoundButton.GetComponent<TweenPosition>().from=new Vector2(281, 356);
		SoundButton.GetComponent<TweenPosition>().to=new Vector2(281, 386);
		SoundButton.GetComponent<TweenPosition>().duration=0.05f;
		// Only SoundButton's tween carries the callback. Its duration equals HomeButton's, so
		// settigAnimFinish runs as both finish and removes both tweens.
		SoundButton.GetComponent<TweenPosition>().AddOnFinished (new EventDelegate.Callback (settigAnimFinish));
		
		SoundButton.GetComponent<TweenPosition>().enabled=true;
		
	}
	
	/// <summary>
	/// Reverse of DropDownAnimation: a 0.05 s dip from the resting spots (290 and 386) to 256 and
	/// 356, then a 0.15 s climb of both buttons to y 482, the closed position DropDownAnimation
	/// starts from.
	/// </summary>
	IEnumerator DropUpAnimation()
	{
		yield return new WaitForSeconds(0.05f);
		
		HomeButton.AddComponent<TweenPosition> ();
		HomeButton.GetComponent<TweenPosition> ().from = new Vector2 (281, 290);
		HomeButton.GetComponent<TweenPosition> ().to = new Vector2 (281, 256);
		HomeButton.GetComponent<TweenPosition> ().duration = 0.05f;
		HomeButton.GetComponent<TweenPosition> ().enabled = true;
		
		SoundButton.AddComponent<TweenPosition> ();
		SoundButton.GetComponent<TweenPosition> ().from = new Vector2 (281, 386);
		SoundButton.GetComponent<TweenPosition> ().to = new Vector2 (281, 356);
		SoundButton.GetComponent<TweenPosition> ().duration = 0.05f;
		SoundButton.GetComponent<TweenPosition> ().enabled = true;
		
		yield return new WaitForSeconds(0.05f);
		Destroy(SoundButton.GetComponent<TweenPosition>());
		Destroy(HomeButton.GetComponent<TweenPosition>());
		// Same end-of-frame wait as in DropDownAnimation, so the re-added tweens are the ones
		// configured below.
		yield return new WaitForSeconds(0.01f);
		HomeButton.AddComponent<TweenPosition>();
		HomeButton.GetComponent<TweenPosition>().from=new Vector2(281, 256);
		HomeButton.GetComponent<TweenPosition>().to=new Vector2(281, 482f);
		
		HomeButton.GetComponent<TweenPosition>().duration=0.15f;
		HomeButton.GetComponent<TweenPosition>().enabled=true;
		
		SoundButton.AddComponent<TweenPosition>();
		SoundButton.GetComponent<TweenPosition>().from=new Vector2(281, 356);
		SoundButton.GetComponent<TweenPosition>().to=new Vector2(281, 482f);
		
		SoundButton.GetComponent<TweenPosition>().duration=0.15f;
		SoundButton.GetComponent<TweenPosition>().AddOnFinished (new EventDelegate.Callback (settigAnimFinish));
		
		SoundButton.GetComponent<TweenPosition>().enabled=true;
		
	}
	
	public void HomeClicked(GameObject obj)
	{
		// Looks for an object named BackgroundMusic, a different name from the BgMusic object that
		// Start and SoundClicked control.
		Destroy (GameObject.Find ("BackgroundMusic"));
		MSState.audioClipSound (1, 0f);
		// Shared state in StaticVariables is cleared through resetVariables before the Splash
		// scene loads.
		StaticVariables.resetVariables ();
		Application.LoadLevel ("Splash");
	}
	public void SoundClicked(GameObject obj)
	{
		MSState.audioClipSound (1, 0f);
		// A stored 0 means music on. From 0 the handler stores 1, pauses BgMusic and shows the off
		// sprite; any other stored value falls to the else branch, which resumes the music and
		// stores 0. The sprite is set on obj, the clicked button, while Start sets it on the
		// object found by the name SoundButton.
		if(PlayerPrefs.GetInt("Sound")==0)
		{
			PlayerPrefs.SetInt("Sound",1);
			
			GameObject.Find("BgMusic").GetComponent<AudioSource>().Pause();
			obj.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("2- Selection Screen/sound_off_button");
		}else
		{
			
			GameObject.Find("BgMusic").GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("Sound",0);
			obj.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("2- Selection Screen/sound_on_button");
		}
	}
	
	/// <summary>
	/// Runs from the SoundButton tween's finished event at the end of either drop animation. It
	/// unlocks the settings button and removes both buttons' tweens, so the next animation's
	/// GetComponent calls find fresh ones.
	/// </summary>
	public void settigAnimFinish()
	{	
		SettingButton.GetComponent<UnityEngine.UI.Button>().interactable=true;
		Destroy (HomeButton.GetComponent<TweenPosition> ());
		Destroy (SoundButton.GetComponent<TweenPosition> ());
	}
	public void chacterClicked(int tag)
	{
		MSState.audioClipSound (9, 0f);
		print ("tag : " + tag);
		// The tag passed by the caller is stored as the chosen character for the next scene.
		StaticVariables.characterSelect = tag;
		// Random.Range with int arguments excludes the upper bound, so this stores 1 or 2, never
		// 3.
		StaticVariables.randomBodyPart = Random.Range (1, 3);
		print ("randomBodyPart : " + StaticVariables.randomBodyPart);
		// The ad is handled before the scene change is requested; ShowInterstitial takes its
		// fallback path when no ad has finished loading.
		ShowInterstitial ();
		Application.LoadLevel ("DiseaseScene");
	}
	/// <summary>
	/// InvokeRepeating calls a parameterless method by name. Each of these four wrappers turns
	/// every call into a newly started blink coroutine, one per repeat.
	/// </summary>
	public void eyeCloseAnimation1()
	{
		StartCoroutine ("eyeCloseAnimation1Start");
	}
	public void eyeCloseAnimation2()
	{
		StartCoroutine ("eyeCloseAnimation2Start");

	}
	public void eyeCloseAnimation3()
	{
		StartCoroutine ("eyeCloseAnimation3Start");
	}
	public void eyeCloseAnimation4()
	{
		StartCoroutine ("eyeCloseAnimation4Start");
	}
	
	/// <summary>
	/// One blink: half a second after the call the closed-eye sprite is shown, and half a second
	/// later the normal sprite returns. With InvokeRepeating's 1 s delay and 3 s repeat, the eyes
	/// close at 1.5 s and open at 2.0 s, then again at 4.5 s and 5.0 s.
	/// </summary>
	IEnumerator eyeCloseAnimation1Start()
	{
		yield return new WaitForSeconds (0.5f);
		// Sprites are loaded from a Resources folder by path on every blink. The path must match
		// the asset exactly, or Load returns null and the image is left without a sprite.
		character1.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/charactersSelection/eyeCloseSelection/eyeClose1");
		yield return new WaitForSeconds (0.5f);
		character1.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/charactersSelection/char_1");
	}
	IEnumerator eyeCloseAnimation2Start()
	{
		yield return new WaitForSeconds (0.5f);
		character2.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/charactersSelection/eyeCloseSelection/eyeClose2");
		yield return new WaitForSeconds (0.5f);
		character2.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/charactersSelection/char_2");
	}
	IEnumerator eyeCloseAnimation3Start()
	{
		yield return new WaitForSeconds (0.5f);
		character3.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/charactersSelection/eyeCloseSelection/eyeClose3");
		yield return new WaitForSeconds (0.5f);
		character3.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/charactersSelection/char_3");
	}
	IEnumerator eyeCloseAnimation4Start()
	{
		yield return new WaitForSeconds (0.5f);
		character4.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/charactersSelection/eyeCloseSelection/eyeClose4");
		yield return new WaitForSeconds (0.5f);
		character4.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/charactersSelection/char_4");
	}
	public void RequestInterstitial()
	{
		print ("ReqAdmob");
		
		// Each call replaces interstitial with a new InterstitialAd for this unit id and starts
		// loading it with an empty request; LoadAd returns before the ad is ready.
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}
	public void ShowInterstitial()
	{
		// IsLoaded stays false until the last requested ad has finished loading, so a quick pick
		// after the screen opens takes the else branch.
		if (interstitial.IsLoaded()) 
		{
			print("devlog123");
			interstitial.Show();
			// Requests the next ad right after showing, so the static field again holds an ad that
			// is loading.
			RequestInterstitial();
		}
else
{
			print("devlog");
			// With no loaded ad, the pick is handed to AlternateAdCall.CallInterstitialAd with the
			// text "AdFail"; chacterClicked still loads DiseaseScene afterwards.
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
}

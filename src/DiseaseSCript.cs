/*
 * Runs the patient intro scene. After one second the chosen character slides in, a speech popup
 * bounces open, its text is typed out a few characters at a time, and a next button rises once the
 * whole line is shown. The character and the line come from StaticVariables, which the gameplay
 * scenes also read. Coroutines sequence the animation, while Update drives the typing through
 * GetCharacters. Both buttons play a sound and load a scene half a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DiseaseSCript : MonoBehaviour {

	public GameObject character, diseaseImage, next, popup;

	float timeElapsed;
	bool textAnimBool = false,  nextBool = false;


	SoundEffects MSState;


	/// <summary>
	/// characterSelect is 1-based here, so a value of 1 reads namesArray[0]. The name is built into
	/// these field initializers, so the static values must be set before this component is created.
	/// </summary>
	string fullText1 = "Hi! My name is "+StaticVariables.namesArray[StaticVariables.characterSelect - 1]+", please remove tattoo from my face because my new employers are strict about 'No Visible Tattoos' policy.";           
	string fullText2 = "Hi! My name is "+StaticVariables.namesArray[StaticVariables.characterSelect - 1]+", I want to remove tattoo from my hand beacause it's fading out and i am out of time for frequent touch ups..";           
	float charactersPerSecond = 2f;

	// Use this for initialization
	void Start () 
	{
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffects> ();

		character.GetComponent<Image> ().sprite = Resources.Load<Sprite>("2- Selection Screen/charactersSelection/char_" + StaticVariables.characterSelect);

		StartCoroutine ("CharacterAnimations");
	}

	// Update is called once per frame
	void Update () 
	{
		if (textAnimBool == true) {
			// The factor 5 speeds the reveal: after one second timeElapsed is 5, and GetCharacters
			// receives 10.
			timeElapsed += Time.deltaTime*5f;
			// A randomBodyPart of 1 shows the face request; any other value shows the hand
			// request.
			if (StaticVariables.randomBodyPart == 1) {
				GameObject.Find ("diseaseText").GetComponent<Text> ().text = GetCharacters (fullText1, timeElapsed * charactersPerSecond);
			} else {
				GameObject.Find ("diseaseText").GetComponent<Text> ().text = GetCharacters (fullText2, timeElapsed * charactersPerSecond);
			}
		}
	}

	IEnumerator CharacterAnimations()
	{
		yield return new WaitForSeconds (1f);


		MSState.audioClipSound (11,0);

		// Slides the character from x -824 to -75 in 0.2 seconds, then below from -75 to -123 as a
		// short settle.
		character.AddComponent<TweenPosition> ();
		character.GetComponent<TweenPosition> ().from = new Vector2 (-824, -349);
		character.GetComponent<TweenPosition> ().to = new Vector2 (-75, -349);
		character.GetComponent<TweenPosition> ().duration = 0.2f;
		character.GetComponent<TweenPosition> ().enabled = true;


		yield return new WaitForSeconds (0.2f);
		// Destroy takes effect only at the end of the frame, so the 0.01-second wait lets the old
		// tween go before AddComponent; otherwise GetComponent below could return the old tween
		// instead of the new one.
		Destroy(character.GetComponent<TweenPosition>());

		yield return new WaitForSeconds (0.01f);

		character.AddComponent<TweenPosition> ();
		character.GetComponent<TweenPosition> ().from = new Vector2 (-75, -349);
		character.GetComponent<TweenPosition> ().to = new Vector2 (-123, -349);
		character.GetComponent<TweenPosition> ().duration = 0.065f;
		character.GetComponent<TweenPosition> ().enabled = true;

		MSState.audioClipSound (8,0);

		yield return new WaitForSeconds (0.7f);

		popup.AddComponent<TweenScale> ();
		popup.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
		popup.GetComponent<TweenScale> ().to = new Vector2 (0.73f, 0.73f);
		popup.GetComponent<TweenScale> ().duration = 0.4f;
		popup.GetComponent<TweenScale> ().method = UITweener.Method.BounceIn;
		popup.GetComponent<TweenScale> ().enabled = true;

		yield return new WaitForSeconds (0.5f);

		// Typing starts half a second after the popup starts growing. Blinking begins one second
		// later and repeats every 3 seconds.
		textAnimBool = true;
		InvokeRepeating("eyeCloseAnimation", 1f, 3f);

	}
		

	public void eyeCloseAnimation()
	{
		StartCoroutine ("eyeCloseAnimationStart");
	}

	IEnumerator eyeCloseAnimationStart()
	{
		yield return new WaitForSeconds (0.5f);
		// Each blink shows the closed-eye sprite for half a second, then restores the normal
		// sprite loaded in Start.
		character.GetComponent<Image> ().sprite = Resources.Load<Sprite>("2- Selection Screen/charactersSelection/eyeCloseSelection/eyeClose" + StaticVariables.characterSelect);
		yield return new WaitForSeconds (0.5f);
		character.GetComponent<Image> ().sprite = Resources.Load<Sprite>("2- Selection Screen/charactersSelection/char_" + StaticVariables.characterSelect);

	}

	/// <summary>
	/// With a count of 10 the first 10 characters are returned. A count of 0 or less returns an
	/// empty string.
	/// </summary>
	string GetCharacters(string text, float characterCount)
	{
		// The count drops by one per character, and the text is cut at the index where it reaches
		// zero or below. A count of 10 returns Substring(0, 9), and 10.5 returns 10 characters.
		// Only a count above the text length gets past the last character.
		for (int i = 0; i < text.Length; i++) {

			characterCount--;
			if (characterCount <= 0) {
				return text.Substring(0, i);
			}
			else if (i == text.Length-1 && nextBool == false) {
				nextBool = true;
				StartCoroutine ("NextButtonAnimation", next.gameObject);
			}
		}
		return text;
	}


	IEnumerator NextButtonAnimation(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);

		obj.AddComponent<TweenPosition> ();
		// The button rises from y -777 to -460 in 0.3 seconds, then drops to -490, using the same
		// destroy-and-wait step as the character tween.
		obj.GetComponent<TweenPosition> ().from = new Vector2 (205, -777);
		obj.GetComponent<TweenPosition> ().to = new Vector2 (205, -460);
		obj.GetComponent<TweenPosition> ().duration = 0.3f;
		obj.GetComponent<TweenPosition> ().enabled = true;

		yield return new WaitForSeconds (0.3f);
		Destroy(obj.GetComponent<TweenPosition>());

		yield return new WaitForSeconds (0.01f);

		obj.AddComponent<TweenPosition> ();
		obj.GetComponent<TweenPosition> ().from = new Vector2 (205, -460);
		obj.GetComponent<TweenPosition> ().to = new Vector2 (205, -490);
		obj.GetComponent<TweenPosition> ().duration = 0.08f;
		obj.GetComponent<TweenPosition> ().enabled = true;


	}

	public void homeClicked(GameObject image)
	{
		MSState.audioClipSound (1,0);
		// Clears the shared selection values; homeClickedStart loads the selection screen 0.5
		// seconds later.
		StaticVariables.resetVariables ();
		StartCoroutine ("homeClickedStart");
	}
	IEnumerator homeClickedStart()
	{
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("SelectionScreen");
	}

	public void NextClicked(GameObject obj)
	{
		MSState.audioClipSound (1,0);

		StartCoroutine ("nextClickedDelay");
	}

	IEnumerator nextClickedDelay()
	{
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("GamePlay1");
	}
}

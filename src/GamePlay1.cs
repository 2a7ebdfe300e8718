/*
 * Sets up the first gameplay scene. It picks a random tattoo, shows the face or hand view that
 * matches the body part stored in StaticVariables, and slides the four tool buttons up one after
 * another. CharacterSetup runs at once from Start, while the button coroutine first waits one
 * second. Scene objects are looked up by names built from the shared selection values, so the
 * scene's object names must follow that pattern. The home button clears the shared state and
 * returns to the selection screen after half a second.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class GamePlay1 : MonoBehaviour {


	public GameObject Face, Hand, sprayIcon, tubeIcon, pasteIcon, tapeIcon;

	SoundEffects MSState;

	// Use this for initialization
	void Start () {

		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffects> ();

		print ("characterSelect : "+StaticVariables.characterSelect);

		StartCoroutine ("ButtonsAnimations");

		CharacterSetup ();
	}

	// Update is called once per frame
	void Update () {

	}

	IEnumerator ButtonsAnimations()
	{
		yield return new WaitForSeconds (1f);


		// Each icon rises from y -841 to -448 in 0.3 seconds, then settles to -486 in 0.05 seconds
		// before the next icon starts. With the 0.01-second gaps each icon takes about 0.37
		// seconds, so all four finish about 1.48 seconds after the first second.
		sprayIcon.AddComponent<TweenPosition> ();
		sprayIcon.GetComponent<TweenPosition> ().from = new Vector2 (-243, -841);
		sprayIcon.GetComponent<TweenPosition> ().to = new Vector2 (-243, -448);
		sprayIcon.GetComponent<TweenPosition> ().duration = 0.3f;
		sprayIcon.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		// Destroy is deferred to the end of the frame, so the 0.01-second wait lets the old tween
		// go; GetComponent below then finds the new tween, not the finished one.
		Destroy(sprayIcon.GetComponent<TweenPosition>());


		yield return new WaitForSeconds (0.01f);

		sprayIcon.AddComponent<TweenPosition> ();
		sprayIcon.GetComponent<TweenPosition> ().from = new Vector2 (-243, -448);
		sprayIcon.GetComponent<TweenPosition> ().to = new Vector2 (-243, -486);
		sprayIcon.GetComponent<TweenPosition> ().duration = 0.05f;
		sprayIcon.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		Destroy(sprayIcon.GetComponent<TweenPosition>());




		yield return new WaitForSeconds (0.01f);


		// Same two-step motion as the spray icon, at x -81.
		tubeIcon.AddComponent<TweenPosition> ();
		tubeIcon.GetComponent<TweenPosition> ().from = new Vector2 (-81, -841);
		tubeIcon.GetComponent<TweenPosition> ().to = new Vector2 (-81, -448);
		tubeIcon.GetComponent<TweenPosition> ().duration = 0.3f;
		tubeIcon.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Destroy(tubeIcon.GetComponent<TweenPosition>());


		yield return new WaitForSeconds (0.01f);

		tubeIcon.AddComponent<TweenPosition> ();
		tubeIcon.GetComponent<TweenPosition> ().from = new Vector2 (-81, -448);
		tubeIcon.GetComponent<TweenPosition> ().to = new Vector2 (-81, -486);
		tubeIcon.GetComponent<TweenPosition> ().duration = 0.05f;
		tubeIcon.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		Destroy(tubeIcon.GetComponent<TweenPosition>());



		yield return new WaitForSeconds (0.01f);


		pasteIcon.AddComponent<TweenPosition> ();
		pasteIcon.GetComponent<TweenPosition> ().from = new Vector2 (78, -841);
		pasteIcon.GetComponent<TweenPosition> ().to = new Vector2 (78, -448);
		pasteIcon.GetComponent<TweenPosition> ().duration = 0.3f;
		pasteIcon.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Destroy(pasteIcon.GetComponent<TweenPosition>());


		yield return new WaitForSeconds (0.01f);

		pasteIcon.AddComponent<TweenPosition> ();
		pasteIcon.GetComponent<TweenPosition> ().from = new Vector2 (78, -448);
		pasteIcon.GetComponent<TweenPosition> ().to = new Vector2 (78, -486);
		pasteIcon.GetComponent<TweenPosition> ().duration = 0.05f;
		pasteIcon.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		Destroy(pasteIcon.GetComponent<TweenPosition>());



		yield return new WaitForSeconds (0.01f);


		tapeIcon.AddComponent<TweenPosition> ();
		tapeIcon.GetComponent<TweenPosition> ().from = new Vector2 (244, -841);
		tapeIcon.GetComponent<TweenPosition> ().to = new Vector2 (244, -448);
		tapeIcon.GetComponent<TweenPosition> ().duration = 0.3f;
		tapeIcon.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Destroy(tapeIcon.GetComponent<TweenPosition>());


		yield return new WaitForSeconds (0.01f);

		tapeIcon.AddComponent<TweenPosition> ();
		tapeIcon.GetComponent<TweenPosition> ().from = new Vector2 (244, -448);
		tapeIcon.GetComponent<TweenPosition> ().to = new Vector2 (244, -486);
		tapeIcon.GetComponent<TweenPosition> ().duration = 0.05f;
		tapeIcon.GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		Destroy(tapeIcon.GetComponent<TweenPosition>());

	}

	public void CharacterSetup()
	{
		// Random.Range with int arguments excludes the upper bound, so randomTatoo is 1 to 5 and
		// picks sprites tattu1 to tattu5.
		StaticVariables.randomTatoo = Random.Range (1, 6);

		print ("randomBodyPart : "+StaticVariables.randomBodyPart);
		print ("characterSelect : "+StaticVariables.characterSelect);
		print ("randomTatoo : "+StaticVariables.randomTatoo);


		// Only 1 and 2 are handled; any other randomBodyPart leaves both Face and Hand as they
		// are.
		if (StaticVariables.randomBodyPart == 1) 
		{
			// Face must be active before the lookups below, because GameObject.Find returns only
			// active objects. For characterSelect 3, the lookups find character3_1 and tattoo1.
			Face.SetActive (true);
			GameObject.Find ("character" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("tattoo" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/tattu"+StaticVariables.randomTatoo);
		} 
		else if (StaticVariables.randomBodyPart == 2) 
		{
			Hand.SetActive (true);
			GameObject.Find ("character" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("tattoo" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite>  ("4- Gameplay 1/tattu"+StaticVariables.randomTatoo);
		}


	}



	public void homeClicked(GameObject image)
	{
		MSState.audioClipSound (1,0);
		// Clears the shared selection values before the selection screen loads 0.5 seconds later.
		StaticVariables.resetVariables ();
		StartCoroutine ("homeClickedStart");
	}
	IEnumerator homeClickedStart()
	{
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("SelectionScreen");
	}


}

/*
 * Runs a three-stage tattoo-removal mini game on a UI canvas. Drag and trigger events on the
 * tattoo image raise per-tool progress values kept in StaticVariables. Those values fade overlay
 * images and fill a progress bar. When a value crosses its limit, the tool is sent back, applause
 * or particles play, and either the clock run starts or the stage advances. Stage number
 * (gameplayNo), chosen body part and one-shot flags are all static, so every instance shares them.
 * Tool order is kept with tags: NotMove locks an icon, and each completion sets the next icon to
 * Untagged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Trigger handling reacts only on the object named "tattoo" plus the chosen body part, so other
/// objects can carry this component without reacting. Coroutines and repeats are started by string
/// name (StartCoroutine, InvokeRepeating, CancelInvoke). Renaming any of these methods breaks its
/// callers without a compile error.
/// </summary>
public class CollisionScript : MonoBehaviour {
 

	/// <summary>
	/// Stage 1 tool icons. ButtonsAnimationsMovesOut slides this row off screen when gameplayNo
	/// becomes 2.
	/// </summary>
	public GameObject sprayIcon;
	public GameObject tubeIcon;
	public GameObject pasteIcon;
	public GameObject tapeIcon;

	/// <summary>
	/// Stage 2 tool icons. ButtonsAnimations brings them in and ButtonsAnimationsMovesOut takes
	/// them out when gameplayNo becomes 3.
	/// </summary>
	public GameObject cottonIcon;
	public GameObject injectionIcon;
	public GameObject dryIceIcon;
	public GameObject smallLaserIcon;

	/// <summary>
	/// Stage 3 tool icons. ButtonsAnimations brings them in and ButtonsAnimationsMovesOut removes
	/// them when gameplayNo becomes 4.
	/// </summary>
	public GameObject pasteIconGp3;
	public GameObject laserIconGp3;
	public GameObject dryIceIconGp3;
	public GameObject waterSprayIconGp3;

	/// <summary>
	/// Clock slid in and out by ClockMoveIn and ClockMoveOut. Its first child is the part that gets
	/// rotated.
	/// </summary>
	public GameObject clock;
	/// <summary>
	/// Particle object that the stage 1 trigger handler moves onto the tattoo's local position.
	/// </summary>
	public GameObject particle;

	/// <summary>
	/// Popup scaled by ApplausePopup when a tool completes.
	/// </summary>
	public GameObject applauseImage;
	/// <summary>
	/// Popup scaled by LaserPopup on the first laser entry of stages 2 and 3.
	/// </summary>
	public GameObject laserImage;

	/// <summary>
	/// Sound player used for every audioClipSound call. The first argument picks the clip.
	/// </summary>
	private SoundEffects MSState;
	private float i = 0;
	/// <summary>
	/// True while no button pulse is running. ButtonViberation clears it and ButtonTweenDestroy
	/// sets it back, so only one pulse runs at a time per component.
	/// </summary>
	bool tweenDestroy = true;
	// Use this for initialization
	void Start () {
		// Found by object name. If no object is named SoundEffects, Find returns null and this
		// line throws.
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffects> ();

		// In stage 1, the overlays for the chosen body part are enabled and then set to zero alpha
		// at once (duration 0). They exist but stay invisible until the tool handlers raise their
		// alpha. The bandage is only enabled; BandageAnimation and DispatchTape change its
		// fillAmount instead of its alpha.
		if (StaticVariables.gameplayNo == 1) {
			GameObject.Find ("waterDrops" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("tubeLiquid" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("liquidPaste" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("bandage" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("waterDrops" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
			GameObject.Find ("tubeLiquid" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
			GameObject.Find ("liquidPaste" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
		}

		// Expressions cycle only for body part 1: eyeCloseAnimation runs 1 s after start, then
		// every 3 s.
		if (StaticVariables.randomBodyPart == 1) {
			InvokeRepeating ("eyeCloseAnimation", 1, 3);
		}




	}
	
	// Update is called once per frame
	void Update () {



	}
	/// <summary>
	/// Brings the current stage's icons up one after another, 1 s after ButtonsAnimationsMovesOut
	/// starts it. Each icon rises from y -841 to -448 in 0.3 s, then drops to -486 in 0.05 s as a
	/// small settle. Per icon that is 0.3 + 0.01 + 0.05 = 0.36 s, so a row of four is in place
	/// about 1 + 4 × 0.36 = 2.44 s after start.
	/// </summary>
	IEnumerator ButtonsAnimations(){
		yield return  new WaitForSeconds (1);
		if (StaticVariables.gameplayNo == 2) {
			cottonIcon.AddComponent<TweenPosition> ();
			cottonIcon.GetComponent<TweenPosition> ().from = new Vector3 (-243, -841);
			cottonIcon.GetComponent<TweenPosition> ().to = new Vector3 (-243, -448);
			cottonIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			cottonIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			// Destroy takes effect only at the end of the frame. The short wait before adding the
			// next TweenPosition keeps GetComponent from returning the component that is being
			// removed.
			Destroy (cottonIcon.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			cottonIcon.AddComponent<TweenPosition> ();
			cottonIcon.GetComponent<TweenPosition> ().from = new Vector3 (-243,-448);
			cottonIcon.GetComponent<TweenPosition> ().to = new Vector3 (-243, -486);
			cottonIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			cottonIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (cottonIcon.GetComponent<TweenPosition> ());

			// A different object, so its tween can be added right after the destroy above without
			// a wait.
			injectionIcon.AddComponent<TweenPosition> ();
			injectionIcon.GetComponent<TweenPosition> ().from = new Vector3 (-81, -841);
			injectionIcon.GetComponent<TweenPosition> ().to = new Vector3 (-81, -448);
			injectionIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			injectionIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (injectionIcon.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			injectionIcon.AddComponent<TweenPosition> ();
			injectionIcon.GetComponent<TweenPosition> ().from = new Vector3 (-81,-448);
			injectionIcon.GetComponent<TweenPosition> ().to = new Vector3 (-81, -486);
			injectionIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			injectionIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (injectionIcon.GetComponent<TweenPosition> ());

			dryIceIcon.AddComponent<TweenPosition> ();
			dryIceIcon.GetComponent<TweenPosition> ().from = new Vector3 (78, -841);
			dryIceIcon.GetComponent<TweenPosition> ().to = new Vector3 (78, -448);
			dryIceIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			dryIceIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (dryIceIcon.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			dryIceIcon.AddComponent<TweenPosition> ();
			dryIceIcon.GetComponent<TweenPosition> ().from = new Vector3 (78,-448);
			dryIceIcon.GetComponent<TweenPosition> ().to = new Vector3 (78, -486);
			dryIceIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			dryIceIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (dryIceIcon.GetComponent<TweenPosition> ());

			smallLaserIcon.AddComponent<TweenPosition> ();
			smallLaserIcon.GetComponent<TweenPosition> ().from = new Vector3 (244, -841);
			smallLaserIcon.GetComponent<TweenPosition> ().to = new Vector3 (244, -448);
			smallLaserIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			smallLaserIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (smallLaserIcon.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			smallLaserIcon.AddComponent<TweenPosition> ();
			smallLaserIcon.GetComponent<TweenPosition> ().from = new Vector3 (244,-448);
			smallLaserIcon.GetComponent<TweenPosition> ().to = new Vector3 (244, -486);
			smallLaserIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			smallLaserIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (smallLaserIcon.GetComponent<TweenPosition> ());
		}
		else if (StaticVariables.gameplayNo == 3) {
			
			pasteIconGp3.AddComponent<TweenPosition> ();
			pasteIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (-243, -841);
			pasteIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (-243, -448);
			pasteIconGp3.GetComponent<TweenPosition> ().duration = 0.3f;
			pasteIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (pasteIconGp3.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			pasteIconGp3.AddComponent<TweenPosition> ();
			pasteIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (-243,-448);
			pasteIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (-243, -486);
			pasteIconGp3.GetComponent<TweenPosition> ().duration = 0.05f;
			pasteIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (pasteIconGp3.GetComponent<TweenPosition> ());

			laserIconGp3.AddComponent<TweenPosition> ();
			laserIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (-81, -841);
			laserIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (-81, -448);
			laserIconGp3.GetComponent<TweenPosition> ().duration = 0.3f;
			laserIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (laserIconGp3.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			laserIconGp3.AddComponent<TweenPosition> ();
			laserIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (-81,-448);
			laserIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (-81, -486);
			laserIconGp3.GetComponent<TweenPosition> ().duration = 0.05f;
			laserIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (laserIconGp3.GetComponent<TweenPosition> ());

			dryIceIconGp3.AddComponent<TweenPosition> ();
			dryIceIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (78, -841);
			dryIceIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (78, -448);
			dryIceIconGp3.GetComponent<TweenPosition> ().duration = 0.3f;
			dryIceIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (dryIceIconGp3.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			dryIceIconGp3.AddComponent<TweenPosition> ();
			dryIceIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (78,-448);
			dryIceIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (78, -486);
			dryIceIconGp3.GetComponent<TweenPosition> ().duration = 0.05f;
			dryIceIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (dryIceIconGp3.GetComponent<TweenPosition> ());

			waterSprayIconGp3.AddComponent<TweenPosition> ();
			waterSprayIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (244, -841);
			waterSprayIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (244, -448);
			waterSprayIconGp3.GetComponent<TweenPosition> ().duration = 0.3f;
			waterSprayIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (waterSprayIconGp3.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			waterSprayIconGp3.AddComponent<TweenPosition> ();
			waterSprayIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (244,-448);
			waterSprayIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (244, -486);
			waterSprayIconGp3.GetComponent<TweenPosition> ().duration = 0.05f;
			waterSprayIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (waterSprayIconGp3.GetComponent<TweenPosition> ());
		} 
		else if (StaticVariables.gameplayNo == 4) {
			// Reached only after ChangeScene has moved past stage 3. The 1 s wait at the top still
			// delays the load.
			Application.LoadLevel ("FinalScreen");
		}
	
	}

	/// <summary>
	/// Called every frame while the pointer drags over this object's collider. In stage 1, once
	/// TubeSqueezing has set startTubeApplying, each frame moves 0.005 of alpha from the blob to
	/// the liquid on the body part. From a blob at alpha 1 that is about 200 drag frames.
	/// OnMouseDragBool lets the finishing branch run once and blocks later drags.
	/// </summary>
	void OnMouseDrag(){
		print ("Tracer1");
		if (StaticVariables.gameplayNo == 1) {
			print ("Tracer2");
			// Find returns null when nothing has that name, and a null Unity object converts to
			// false. So this also waits until the blob exists.
			if (GameObject.Find ("liquideTube") && StaticVariables.startTubeApplying) {
				print ("Tracer3");
				if (!StaticVariables.OnMouseDragBool) {
					print ("Tracer4");
					if (StaticVariables.tubeLiquideOpacity > 0) {
						print ("Tracer5");
						// Sound and smile are requested on every drag frame while liquid remains.
						MSState.audioClipSound (5, 0);
						StaticVariables.smileAnimationBool = true;
						StaticVariables.tubeLiquideOpacity -= 0.005f;
						StaticVariables.tubeLiquideHandOpacity += 0.005f;
						GameObject.Find ("liquideTube").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.tubeLiquideOpacity, 0, true);
						GameObject.Find ("tubeLiquid" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.tubeLiquideHandOpacity, 0, true);

					} else {
						// Finishing: hide the hand hint and remove its rocking tween, lock the
						// tube icon, then snap both alphas to their end values.
						print ("Tracer6");
						GameObject.Find ("handHint").GetComponent<Image> ().enabled = false;
						Destroy (GameObject.Find ("handHint").GetComponent<TweenRotation> ());
						GameObject.Find ("tubeIcon").tag = "NotMove";

						StaticVariables.OnMouseDragBool = true;
						GameObject.Find ("liquideTube").GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
						GameObject.Find ("tubeLiquid" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (1, 0, true);

						// The clock run carries tubeIcon, so ClockMoveOut later unlocks pasteIcon.
						// The liquid on the body part then fades out over 8 s.
						StartCoroutine ("ClockMoveIn",GameObject.Find ("tubeIcon").gameObject);
						GameObject.Find ("tubeLiquid" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 8, true);
					}
				}
			}
		}
	}
	/// <summary>
	/// Runs for each 2D collider that starts overlapping this object. The other object's name picks
	/// the tool and gameplayNo picks the stage, so a tool from another stage does nothing. Most
	/// tools add a fixed step to a shared progress value per entry. The player has to move the tool
	/// in and out of the tattoo to make progress.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collisionObject){

		if (StaticVariables.gameplayNo == 1) {
			if (gameObject.name == "tattoo" + StaticVariables.randomBodyPart) {
				// Moved onto the tattoo on each stage 1 entry, whatever the tool.
				particle.transform.localPosition = new Vector2 (gameObject.transform.localPosition.x,gameObject.transform.localPosition.y);
				if (collisionObject.name == "movingSpray") {
					// Each entry adds 0.1 to waterOpacity and shows the water drops at that alpha.
					// The bar gets waterOpacity/5 added, not set, so from 0 the steps are 0.02,
					// 0.04, 0.06 and so on. After seven entries the bar holds 0.56, after nine
					// 0.9. The tenth would give 1.1, which Image.fillAmount clamps to 1.
					StartCoroutine ("BarAnimation");

					StaticVariables.waterOpacity += 0.1f;

					GameObject.Find ("waterDrops" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.waterOpacity, 0, true);
					StartCoroutine ("BarAnimationFill",StaticVariables.waterOpacity/5);
					StaticVariables.smileAnimationBool = true;
					MSState.audioClipSound (10,0);

					// Completion. The bar leaves after 1 s, the playing sound is stopped, applause
					// pops up, the spray icon is locked and the spray's child particles stop
					// emitting. The condition stays true afterwards, so any later spray entry
					// repeats this block.
					if (StaticVariables.waterOpacity >= 1) {
						StartCoroutine ("MoveOutBarAnimation");
						GameObject.Find ("SoundEffects").GetComponent<AudioSource> ().Stop ();
						StartCoroutine ("ApplausePopup",applauseImage.gameObject);
						GameObject.Find ("sprayIcon").tag = "NotMove";
						StaticVariables.smileAnimationBool = true;
						collisionObject.transform.GetChild (0).GetComponent<ParticleSystem> ().enableEmission = false;
						// Local move back to the icon's spot: 1 s long after a 0.1 s delay.
						// MoveBackMovingObject swaps the dragged image back to the icon at 0.9 s.
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(-256,-576,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
						StartCoroutine ("MoveBackMovingObject",collisionObject.gameObject);

						// The clock run carries sprayIcon, so ClockMoveOut later unlocks tubeIcon.
						StartCoroutine ("ClockMoveIn",GameObject.Find ("sprayIcon").gameObject);
						GameObject.Find ("waterDrops" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 8, true);
					

				}
			} 
			else if (collisionObject.name == "movingTube") {
				// The tube builds no progress here. It locks its icon and snaps to a fixed spot
				// for the body part. Squeezing and spreading happen in TubeSqueezing and
				// OnMouseDrag.
				GameObject.Find ("tubeIcon").tag = "NotMove";
				if (StaticVariables.randomBodyPart == 1) {
					collisionObject.transform.localPosition = new Vector2 (-11, -217);
					// Only the first entry tilts the tube to -65° over 0.5 s and starts the
					// looping hand hint. movingTubeRotBool keeps later entries from adding a
					// second TweenRotation.
					if (!StaticVariables.movingTubeRotBool) {
						StaticVariables.movingTubeRotBool = true;
						collisionObject.gameObject.AddComponent<TweenRotation> ();
						collisionObject.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
						collisionObject.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -65);
						collisionObject.GetComponent<TweenRotation> ().duration = 0.5f;
						collisionObject.GetComponent<TweenRotation> ().enabled = true;
						StartCoroutine ("EnableHint", true);
					}
				} 
				else if (StaticVariables.randomBodyPart == 2) {
					collisionObject.transform.localPosition = new Vector2 (-66, 147);
					if (!StaticVariables.movingTubeRotBool) {
						StaticVariables.movingTubeRotBool = true;
						collisionObject.gameObject.AddComponent<TweenRotation> ();
						collisionObject.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
						collisionObject.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -65);
						collisionObject.GetComponent<TweenRotation> ().duration = 0.5f;
						collisionObject.GetComponent<TweenRotation> ().enabled = true;
						StartCoroutine ("EnableHint", true);
					}
				}
	
			} 	
			else if (collisionObject.name == "movingPaste") {
				// Same pattern as the spray: +0.1 alpha per entry, and the bar gets the value/5
				// added. Completion at 1 also starts liquidePasteHide, which disables the paste
				// image once its 8 s fade is over.
				StaticVariables.liquidPasteHandOpacity += 0.1f;
				GameObject.Find ("liquidPaste" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.liquidPasteHandOpacity, 0, true);
				MSState.audioClipSound (4,0);
				StartCoroutine ("BarAnimation");
				StartCoroutine ("BarAnimationFill",StaticVariables.liquidPasteHandOpacity/5);
				if (StaticVariables.liquidPasteHandOpacity >= 1) {
					StartCoroutine ("MoveOutBarAnimation");
					StartCoroutine ("ApplausePopup",applauseImage.gameObject);
					GameObject.Find ("pasteIcon").tag = "NotMove";
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(69,-476,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
					StartCoroutine ("MoveBackMovingObject",collisionObject.gameObject);

					StartCoroutine ("ClockMoveIn",GameObject.Find ("pasteIcon").gameObject);
					GameObject.Find ("liquidPaste" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 8, true);
					StartCoroutine ("liquidePasteHide");
				}
			} else if (collisionObject.name == "movingTape") {
				// The tape snaps to an angle for the body part. On the first entry only
				// (movingTapeBool), it is tweened across the body part over 3 s. BandageAnimation
				// then finishes the step on its own timer rather than per entry.
				GameObject.Find ("tapeIcon").tag = "NotMove";
				if (StaticVariables.randomBodyPart == 1) {

					collisionObject.transform.localRotation = Quaternion.Euler(0,0, 84.6f);
					if (!StaticVariables.movingTapeBool) {
						StaticVariables.movingTapeBool = true;
						collisionObject.gameObject.AddComponent<TweenPosition> ();
						collisionObject.GetComponent<TweenPosition> ().from = new Vector2 (110, 55);
						collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (57, -420);
						collisionObject.GetComponent<TweenPosition> ().duration = 3;
						collisionObject.GetComponent<TweenPosition> ().enabled = true;
						// Adds 0.01 fill every 0.05 s, so an empty bandage fills in about 100 ticks,
						// roughly 5 s. Started on the first entry only, like the tween.
						InvokeRepeating ("BandageAnimation", 0.05f, 0.05f);
					}
				} 
				else if (StaticVariables.randomBodyPart == 2) {
					collisionObject.transform.localRotation = Quaternion.Euler(0,0, 78.33f);
					if (!StaticVariables.movingTapeBool) {
						StaticVariables.movingTapeBool = true;
						collisionObject.gameObject.AddComponent<TweenPosition> ();
						collisionObject.GetComponent<TweenPosition> ().from = new Vector2 (160, 412);
						collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-40, -39);
						collisionObject.GetComponent<TweenPosition> ().duration = 3;
						collisionObject.GetComponent<TweenPosition> ().enabled = true;
						InvokeRepeating ("BandageAnimation", 0.05f, 0.05f);
					}
				}

			}
			}

		} else if (StaticVariables.gameplayNo == 2) {
			if (gameObject.name == "tattoo" + StaticVariables.randomBodyPart) {
				// Stage 2 cotton: +0.1 per entry on the cotton layer and the same bar steps as the
				// spray. Completion at 1 starts the clock run, which unlocks injectionIcon
				// afterwards.
				if (collisionObject.name == "movingCotton") {
					StaticVariables.cottonLiqOpacity += 0.1f;
					GameObject.Find ("cottonMed" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.cottonLiqOpacity, 0, true);
					StaticVariables.smileAnimationBool = true;
					StartCoroutine ("BarAnimation");
					StartCoroutine ("BarAnimationFill",StaticVariables.cottonLiqOpacity/5);
					MSState.audioClipSound (4,0);
					if (StaticVariables.cottonLiqOpacity >= 1) {
						StartCoroutine ("MoveOutBarAnimation");
						StartCoroutine ("ApplausePopup",applauseImage.gameObject);
						GameObject.Find ("cottonIcon").tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(-253,-482,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
						StartCoroutine ("MoveBackMovingObject",collisionObject.gameObject);

						StartCoroutine ("ClockMoveIn",GameObject.Find ("cottonIcon").gameObject);
						GameObject.Find ("cottonMed" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 8, true);
					}
				}	 
				else if (collisionObject.name == "injSyrup") {
					GameObject.Find ("injectionIcon").tag = "NotMove";
					collisionObject.tag = "NotMove";

					if (!StaticVariables.movingInjectionBool) {
						StaticVariables.movingInjectionBool = true;
						StaticVariables.sadAnimationBool = true;

						if (StaticVariables.randomBodyPart == 1) {


							collisionObject.transform.localPosition = new Vector2 (50, -314);
							GameObject.Find ("handle").transform.localPosition = new Vector2 (0, -90.3f);

							collisionObject.gameObject.AddComponent<TweenRotation> ();
							collisionObject.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							collisionObject.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, 299.35f);
							collisionObject.GetComponent<TweenRotation> ().duration = 0.5f;
							collisionObject.GetComponent<TweenRotation> ().enabled = true;

							collisionObject.gameObject.AddComponent<TweenPosition> ();
							collisionObject.GetComponent<TweenPosition> ().from = new Vector3 (50, -314,0);
							collisionObject.GetComponent<TweenPosition> ().to = new Vector3 (-111, -282,0);
							collisionObject.GetComponent<TweenPosition> ().duration = 0.5f;
							collisionObject.GetComponent<TweenPosition> ().enabled = true;
							// The hand hint is looped next to the injection spot for body part 1
							// by injectionHint.
							StartCoroutine ("injectionHint",GameObject.Find("handHint").gameObject);
						} else if (StaticVariables.randomBodyPart == 2) {
							collisionObject.gameObject.AddComponent<TweenRotation> ();
							collisionObject.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							collisionObject.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, 299.35f);
							collisionObject.GetComponent<TweenRotation> ().duration = 0.5f;
							collisionObject.GetComponent<TweenRotation> ().enabled = true;

							collisionObject.gameObject.AddComponent<TweenPosition> ();
							collisionObject.GetComponent<TweenPosition> ().from = new Vector3 (50, -314,0);
							collisionObject.GetComponent<TweenPosition> ().to = new Vector3 (-121, 127,0);
							collisionObject.GetComponent<TweenPosition> ().duration = 0.5f;
							collisionObject.GetComponent<TweenPosition> ().enabled = true;
							StartCoroutine ("injectionHint",GameObject.Find("handHint").gameObject);
						}
						StaticVariables.injHandleBool = true;
						// The 0.8 s wait in InjectionAnimationDestroy outlasts the 0.5 s tweens,
						// so they finish before they are removed.
						StartCoroutine ("InjectionAnimationDestroy",collisionObject.gameObject);
					}

				} 
				else if (collisionObject.name == "movingDryIce") {
					StaticVariables.waterOpacityGp2 += 0.1f;
					GameObject.Find ("waterDropsGP2_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.waterOpacityGp2, 0, true);
					StaticVariables.smileAnimationBool = true;
					StartCoroutine ("BarAnimation");
					StartCoroutine ("BarAnimationFill",StaticVariables.waterOpacityGp2/5);
					MSState.audioClipSound (4,0);
					if (StaticVariables.waterOpacityGp2 >= 1) {
						StartCoroutine ("ApplausePopup",applauseImage.gameObject);
						StartCoroutine ("MoveOutBarAnimation");
						GameObject.Find ("dryiceIcon").tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(81,-493,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
						StartCoroutine ("MoveBackMovingObject",collisionObject.gameObject);

						StartCoroutine ("ClockMoveIn",GameObject.Find ("dryiceIcon").gameObject);
						GameObject.Find ("waterDropsGP2_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 8, true);
					}
				} 
				else if (collisionObject.name == "movingSmallLaser") {

					// Each entry adds 0.05 to the wound alpha and takes 0.05 from the tattoo
					// alpha. The bar divides by 2.5 instead of 5, so its steps are still 0.02 per
					// entry. Completion sits at 0.5, so from 0 both need about ten entries.
					StaticVariables.smallLaserOpacity += 0.05f;
					StaticVariables.originalTattooOpacity -= 0.05f;
					StartCoroutine ("BarAnimation");
					StartCoroutine ("BarAnimationFill",StaticVariables.smallLaserOpacity/2.5f);
					MSState.audioClipSound (7,0);
					GameObject.Find ("tattoo" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.originalTattooOpacity, 0, true);
					GameObject.Find ("laserWound" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.smallLaserOpacity, 0, true);
					StaticVariables.sadAnimationBool = true;
					// laserPopupBoolGp2 makes the laser popup play once per run, not on every
					// entry.
					if (!StaticVariables.laserPopupBoolGp2) {
						StaticVariables.laserPopupBoolGp2 = true;
						StartCoroutine ("LaserPopup", laserImage.gameObject);
					}
					// Completion hides the tattoo at once and plays particles instead of running
					// the clock. MoveBackMovingObject then starts ChangeScene for stage 2 when the
					// laser is put back.
					if (StaticVariables.smallLaserOpacity >= 0.5f) {
						StartCoroutine ("MoveOutBarAnimation");

						MSState.audioClipSound (2,0);
						GameObject.Find ("particle1").GetComponent<ParticleSystem> ().Play (true);
						GameObject.Find ("particle2").GetComponent<ParticleSystem> ().Play (true);
						GameObject.Find ("particle3").GetComponent<ParticleSystem> ().Play (true);
						StaticVariables.smileAnimationBool = true;
						GameObject.Find ("tattoo" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
						GameObject.Find ("smallLaserIcon").tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(333,-830,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
						StartCoroutine ("MoveBackMovingObject", collisionObject.gameObject);
					}
				}
			}	 
		} else if (StaticVariables.gameplayNo == 3) {

			if (gameObject.name == "tattoo" + StaticVariables.randomBodyPart) {
				// Stage 3 paste: +0.1 per entry and the usual bar steps. Completion at 1 starts
				// the clock run for pasteGp3, and ClockMoveOut then unlocks laserGp3.
				if (collisionObject.name == "movingPasteGp3") {
					StaticVariables.pasteOpacityGp3 += 0.1f;
					GameObject.Find ("liquidPasteGP3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.pasteOpacityGp3, 0, true);
					StartCoroutine ("BarAnimation");
					StartCoroutine ("BarAnimationFill",StaticVariables.pasteOpacityGp3/5);
					MSState.audioClipSound (4,0);
					if (StaticVariables.pasteOpacityGp3 >= 1) {
						StartCoroutine ("MoveOutBarAnimation");
						StartCoroutine ("ApplausePopup",applauseImage.gameObject);
						GameObject.Find ("pasteGp3").tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(-240,-466,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
						StartCoroutine ("MoveBackMovingObject",collisionObject.gameObject);

						StartCoroutine ("ClockMoveIn",GameObject.Find ("pasteGp3").gameObject);
						GameObject.Find ("liquidPasteGP3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 8, true);
					}
				}
				else if (collisionObject.name == "movingLaserGp3") {
					print ("brownTattooOpacity" + StaticVariables.brownTattooOpacity);
					print ("laserOpacityGp3" + StaticVariables.laserOpacityGp3);
					// The new wound layer rises 0.1 per entry while the laserWound layer fades
					// 0.05 per entry. By completion at 1 (about ten entries from 0) that layer has
					// lost about 0.5, and it is then hidden outright.
					StaticVariables.laserOpacityGp3 += 0.1f;
					StaticVariables.brownTattooOpacity -= 0.05f;
					StartCoroutine ("BarAnimation");
					StartCoroutine ("BarAnimationFill",StaticVariables.laserOpacityGp3/5);
					MSState.audioClipSound (7,0);
					GameObject.Find ("laserWound" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.brownTattooOpacity, 0, true);
					GameObject.Find ("laserWoundGp3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.laserOpacityGp3, 0, true);
					StaticVariables.sadAnimationBool = true;
					if (!StaticVariables.laserPopupBoolGp3) {
						StaticVariables.laserPopupBoolGp3 = true;
						StartCoroutine ("LaserPopup", laserImage.gameObject);
					}
					if (StaticVariables.laserOpacityGp3 >= 1) {
						StartCoroutine ("MoveOutBarAnimation");

						MSState.audioClipSound (2,0);
						GameObject.Find ("particle1").GetComponent<ParticleSystem> ().Play (true);
						GameObject.Find ("particle2").GetComponent<ParticleSystem> ().Play (true);
						GameObject.Find ("particle3").GetComponent<ParticleSystem> ().Play (true);
						StaticVariables.smileAnimationBool = true;

						GameObject.Find ("laserWound" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
						// On completion the stage 3 layer is forced fully visible, whatever the
						// summed steps reached.
						GameObject.Find ("laserWoundGp3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (1, 0, true);

						GameObject.Find ("laserGp3").tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(-20,-570,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
						StartCoroutine ("MoveBackMovingObject", collisionObject.gameObject);
					}
				} 
				else if (collisionObject.name == "movingDryIceGp3") {
					// Stage 3 dry ice: completion at 1 plays particles and applause without a
					// clock run. MoveBackMovingObject then unlocks waterSprayGp3.
					StaticVariables.waterOpacityGp3 += 0.1f;
					GameObject.Find ("waterDropsGP3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.waterOpacityGp3, 0, true);
					MSState.audioClipSound (4,0);
					StartCoroutine ("BarAnimation");
					StartCoroutine ("BarAnimationFill",StaticVariables.waterOpacityGp3/5);
					if (StaticVariables.waterOpacityGp3 >= 1) {
						StartCoroutine ("MoveOutBarAnimation");
						StartCoroutine ("ApplausePopup",applauseImage.gameObject);

						MSState.audioClipSound (2,0);
						GameObject.Find ("particle1").GetComponent<ParticleSystem> ().Play (true);
						GameObject.Find ("particle2").GetComponent<ParticleSystem> ().Play (true);
						GameObject.Find ("particle3").GetComponent<ParticleSystem> ().Play (true);
						StaticVariables.smileAnimationBool = true;
						GameObject.Find ("dryIceGp3").tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(76,-465,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
						StartCoroutine ("MoveBackMovingObject",collisionObject.gameObject);
					}
				} 
				else if (collisionObject.name == "movingWaterGp3") {
					print ("waterDrierOpacityGp3 : " + StaticVariables.waterDrierOpacityGp3);
					// Counts down. waterDrierOpacityGp3 drops 0.1 per entry and drives the drops'
					// alpha, while the separate counter waterDrierOpacityGp3Bar climbs for the
					// bar.
					StaticVariables.waterDrierOpacityGp3 -= 0.1f;
					StaticVariables.waterDrierOpacityGp3Bar += 0.1f;
					GameObject.Find ("waterDropsGP3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (StaticVariables.waterDrierOpacityGp3, 0, true);
					MSState.audioClipSound (10,0);
					StaticVariables.smileAnimationBool = true;
					StartCoroutine ("BarAnimation");
					StartCoroutine ("BarAnimationFill",StaticVariables.waterDrierOpacityGp3Bar/5);
					// Strictly below zero: a value that lands exactly on 0 needs one more entry
					// before this completes.
					if (StaticVariables.waterDrierOpacityGp3 < 0) {
						StartCoroutine ("MoveOutBarAnimation");
						collisionObject.transform.GetChild (0).GetComponent<ParticleSystem> ().enableEmission = false;
						StartCoroutine ("ApplausePopup",applauseImage.gameObject);

						MSState.audioClipSound (2,0);
						GameObject.Find ("particle1").GetComponent<ParticleSystem> ().Play (true);
						GameObject.Find ("particle2").GetComponent<ParticleSystem> ().Play (true);
						GameObject.Find ("particle3").GetComponent<ParticleSystem> ().Play (true);
						StaticVariables.smileAnimationBool = true;
						GameObject.Find ("waterSprayGp3").tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3(199,-567,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
						StartCoroutine ("MoveBackMovingObject",collisionObject.gameObject);
					}
				} 
			}
		}
	}
	/// <summary>
	/// Waits out the 8 s fade started beside it, then disables the paste image so it no longer
	/// draws.
	/// </summary>
	IEnumerator liquidePasteHide(){
		yield return new WaitForSeconds (8);
		GameObject.Find ("liquidPaste" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = false;
	}
	/// <summary>
	/// Removes the syringe's tweens once their 0.5 s run is over, so another tween of the same type
	/// can be added later.
	/// </summary>
	IEnumerator InjectionAnimationDestroy(GameObject obj){
		yield return new WaitForSeconds (0.8f);
		Destroy (obj.GetComponent<TweenPosition> ());
		Destroy (obj.GetComponent<TweenRotation> ());
	}
	/// <summary>
	/// Repeated by InvokeRepeating from the tape trigger. A full bandage (fillAmount 1) ends it: it
	/// cancels its own repeat, locks the tape icon, sends the tape back and starts the clock run.
	/// It also flags isTissueApplyingDone1 and leaves the tattoo at half alpha.
	/// </summary>
	public void BandageAnimation(){
		if (GameObject.Find ("bandage" + StaticVariables.randomBodyPart).GetComponent<Image> ().fillAmount < 1) {
			GameObject.Find ("bandage" + StaticVariables.randomBodyPart).GetComponent<Image> ().fillAmount += 0.01f;
		} else {
			CancelInvoke ("BandageAnimation");
			GameObject.Find ("tapeIcon").tag = "NotMove";
			iTween.MoveTo(GameObject.Find ("movingTape").gameObject,iTween.Hash("position", new Vector3(226,-485,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
			StartCoroutine ("MoveBackMovingObject",GameObject.Find ("movingTape").gameObject);

			StartCoroutine ("ClockMoveIn",GameObject.Find ("tapeIcon").gameObject);
			StaticVariables.isTissueApplyingDone1 = true;
			GameObject.Find ("tattoo" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0.5f, 0, true);
		}

	}
	/// <summary>
	/// Peels the bandage, but only after the clock run that follows taping has set
	/// isTissueApplyingDone2; before that it does nothing. Each call removes 0.1 of fill and
	/// requests the sad face, so a full bandage empties in about ten calls. fillAmount cannot go
	/// below 0.
	/// </summary>
	public void DispatchTape(){
		print ("isTissueApplyingDone2 : " + StaticVariables.isTissueApplyingDone2);
			if (StaticVariables.isTissueApplyingDone2) {
				if (GameObject.Find ("bandage" + StaticVariables.randomBodyPart).GetComponent<Image> ().fillAmount > 0) {
					GameObject.Find ("bandage" + StaticVariables.randomBodyPart).GetComponent<Image> ().fillAmount -= 0.1f;
				StaticVariables.sadAnimationBool = true;
				} else {
						print ("C1");
						// changeSceneBoolGp1 lets the particles and ChangeScene run once, even if
						// more calls arrive at zero fill.
						if (!StaticVariables.changeSceneBoolGp1) {
							GameObject.Find ("particle1").GetComponent<ParticleSystem> ().Play (true);
							GameObject.Find ("particle2").GetComponent<ParticleSystem> ().Play (true);
							GameObject.Find ("particle3").GetComponent<ParticleSystem> ().Play (true);
							GameObject.Find ("bandage" + StaticVariables.randomBodyPart).GetComponent<Image> ().fillAmount = 0;
						StaticVariables.changeSceneBoolGp1 = true;
						StaticVariables.smileAnimationBool = true;
						StartCoroutine ("ChangeScene");
					} 
			}
		}
	}
	/// <summary>
	/// While both scales are at most 1, each call grows the blob by 0.1 in both axes and plays a
	/// sound. Once both exceed 1 (from a start of 1, one call makes 1.1), the next call switches to
	/// spreading. The two axes grow together; if only one were above 1, neither branch would run.
	/// </summary>
	public void TubeSqueezing(GameObject image ){
		if (StaticVariables.tubeLiquideScaleX <= 1 && StaticVariables.tubeLiquideScaleY <= 1) {
			MSState.audioClipSound(0,0);
			StaticVariables.tubeLiquideScaleX += 0.1f;
			StaticVariables.tubeLiquideScaleY += 0.1f;
			GameObject.Find ("liquideTube").transform.localScale = new Vector2(StaticVariables.tubeLiquideScaleX,StaticVariables.tubeLiquideScaleY);
		} else if (StaticVariables.tubeLiquideScaleX > 1 && StaticVariables.tubeLiquideScaleY > 1) {
			// The squeeze hint is hidden and its TweenPosition removed before TubeMixingHint gives
			// the same hand a rocking hint.
			GameObject.Find ("handHint").GetComponent<Image> ().enabled = false;
			Destroy (GameObject.Find ("handHint").GetComponent<TweenPosition> ());
			StartCoroutine ("TubeMixingHint",GameObject.Find("handHint").gameObject);

			StaticVariables.startTubeApplying = true;
			// After the blob is reparented under the tattoo, localScale 1 is relative to the
			// tattoo, not to the squeeze values.
			GameObject.Find ("liquideTube").transform.parent = GameObject.Find ("tattoo" + StaticVariables.randomBodyPart).transform;
			GameObject.Find ("liquideTube").transform.localScale = new Vector2 (1, 1);
			iTween.MoveTo(image.gameObject ,iTween.Hash("position", new Vector3(-80,-452,0),"time",1,"isLocal",true,"delay",0.1,"isRunning",false)); 
			StartCoroutine ("MoveBackMovingObject",image.gameObject);
		}
	}
	/// <summary>
	/// Finishes a tool's return. 0.9 s after the iTween move was started, it hides the dragged
	/// image and restores the icon's button sprite from Resources. Where no clock runs, it also
	/// moves the tool order on. The last tool of stages 2 and 3 starts ChangeScene once per stage
	/// through its own changeSceneBool flag. Names not listed here do nothing.
	/// </summary>
	IEnumerator MoveBackMovingObject(GameObject gobject){

		if (StaticVariables.gameplayNo == 1) {
			if (gobject.name == "movingSpray") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("sprayIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/buttons_1/spray_button");
				GameObject.Find ("sprayIcon").GetComponent<Image> ().enabled = true;

			} else if (gobject.name == "movingTube") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("tubeIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/buttons_1/tube_button");
				GameObject.Find ("tubeIcon").GetComponent<Image> ().enabled = true;
			} else if (gobject.name == "movingPaste") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("pasteIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/buttons_1/paste_button");
				GameObject.Find ("pasteIcon").GetComponent<Image> ().enabled = true;
			} else if (gobject.name == "movingTape") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("tapeIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/buttons_1/tape_button");
				GameObject.Find ("tapeIcon").GetComponent<Image> ().enabled = true;
				// The tape icon stays locked after its sprite returns; peeling goes through
				// DispatchTape instead.
				GameObject.Find ("tapeIcon").tag = "NotMove";
			} 
		} 
		else if (StaticVariables.gameplayNo == 2) {
			if (gobject.name == "movingCotton") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("cottonIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Gameplay 2/buttons_2/Cotton_button");
				GameObject.Find ("cottonIcon").GetComponent<Image> ().enabled = true;

			} else if (gobject.name == "movingDryIce") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("dryiceIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Gameplay 2/buttons_2/dryice_button");
				GameObject.Find ("dryiceIcon").GetComponent<Image> ().enabled = true;
			} else if (gobject.name == "movingSmallLaser") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("smallLaserIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Gameplay 2/buttons_2/laser_button");
				GameObject.Find ("smallLaserIcon").GetComponent<Image> ().enabled = true;

				if (!StaticVariables.changeSceneBoolGp2) {
					StaticVariables.changeSceneBoolGp2 = true;
					print ("C2");
					StartCoroutine ("ChangeScene");
				}
			}
		} 
		else if (StaticVariables.gameplayNo == 3) {
			if (gobject.name == "movingPasteGp3") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("pasteGp3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("6- Gameplay 3/buttons_3/paste_2_button");
				GameObject.Find ("pasteGp3").GetComponent<Image> ().enabled = true;

			} else if (gobject.name == "movingLaserGp3") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("laserGp3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("6- Gameplay 3/buttons_3/laser2_button");
				GameObject.Find ("laserGp3").GetComponent<Image> ().enabled = true;
				// Laser done: unlock the stage 3 dry ice.
				GameObject.Find ("dryIceGp3").tag = "Untagged";

			}else if (gobject.name == "movingDryIceGp3") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("dryIceGp3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("6- Gameplay 3/buttons_3/dryice_button");
				GameObject.Find ("dryIceGp3").GetComponent<Image> ().enabled = true;
				// Dry ice done: unlock the stage 3 water spray.
				GameObject.Find ("waterSprayGp3").tag = "Untagged";

			}else if (gobject.name == "movingWaterGp3") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("waterSprayGp3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("6- Gameplay 3/buttons_3/water_spray_button");
				GameObject.Find ("waterSprayGp3").GetComponent<Image> ().enabled = true;
				if (!StaticVariables.changeSceneBoolGp3) {
					StaticVariables.changeSceneBoolGp3 = true;
					print ("C2");
					StartCoroutine ("ChangeScene");
				}
			}
		}
	}

	/// <summary>
	/// 0.02 s after start, pulses the object to 1.2 scale and back with PlayReverse. It does so
	/// only if the object is not tagged NotMove and no other pulse is running. ButtonTweenDestroy
	/// removes the TweenScale and clears the single tweenDestroy flag 0.1 s after the reverse
	/// starts.
	/// </summary>
	IEnumerator ButtonViberation(GameObject  obj){
		yield return new WaitForSeconds (0.02f);
		if (obj.gameObject.tag != "NotMove" ) {
			if (tweenDestroy) {
				tweenDestroy = false;
				obj.gameObject.AddComponent<TweenScale> ();
				obj.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
				obj.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				obj.GetComponent<TweenScale> ().duration = 0.1f;
				obj.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.1f);
				obj.GetComponent<TweenScale> ().PlayReverse ();
				StartCoroutine ("ButtonTweenDestroy", obj.gameObject);
			}
		}
	}
	IEnumerator ButtonTweenDestroy(GameObject gobject){
		yield return new WaitForSeconds (0.1f);
		Destroy (gobject.GetComponent<TweenScale> ());
		tweenDestroy = true;
	}
	/// <summary>
	/// One second after a stage's last tool finishes, sets gameplayNo to the next value and starts
	/// ButtonsAnimationsMovesOut. That coroutine reads the new value to choose which row to remove.
	/// Entering stage 2 or 3 also prepares that stage's overlays: enabled, then set to zero alpha
	/// so the tools can fade them in. The tattoo sprites are chosen by the randomTatoo number.
	/// </summary>
	IEnumerator ChangeScene(){
		yield return new WaitForSeconds (1);
		print ("Replace2");
		if (StaticVariables.gameplayNo == 1) {
			print ("Replace1");

			StaticVariables.gameplayNo = 2;
			StartCoroutine ("ButtonsAnimationsMovesOut");

		
			// gameplayNo was just set to 2, so this check always passes.
			if (StaticVariables.gameplayNo == 2) {
				GameObject.Find ("cottonMed" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
				GameObject.Find ("laserWound" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
				GameObject.Find ("waterDropsGP2_" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
				GameObject.Find ("cottonMed" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
				GameObject.Find ("waterDropsGP2_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
				GameObject.Find ("laserWound" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Gameplay 2/Tattoo/tattu" + StaticVariables.randomTatoo + "-" + StaticVariables.randomTatoo);
				GameObject.Find ("laserWound" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);

				GameObject.Find ("innerTattoo" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
				GameObject.Find ("innerTattoo" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Gameplay 2/Tattoo/tattu" + StaticVariables.randomTatoo + "-" + StaticVariables.randomTatoo);
				// The inner tattoo is shown at half alpha beneath the stage 2 layers.
				GameObject.Find ("innerTattoo" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0.5f, 0, true);

			}
		}

		else if (StaticVariables.gameplayNo == 2) {
			StaticVariables.gameplayNo = 3;
			StartCoroutine ("ButtonsAnimationsMovesOut");

			GameObject.Find ("liquidPasteGP3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("waterDropsGP3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("liquidPasteGP3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
			GameObject.Find ("waterDropsGP3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
			GameObject.Find ("laserWoundGp3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("laserWoundGp3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Gameplay 2/Tattoo/tattoosFinalGP/tattuFinal-" + StaticVariables.randomTatoo);
			GameObject.Find ("laserWoundGp3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);

			GameObject.Find ("innerTattooGp3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().enabled = true;
			GameObject.Find ("innerTattooGp3_" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("5- Gameplay 2/Tattoo/tattoosFinalGP/tattuFinal-" + StaticVariables.randomTatoo);

		}
		else if (StaticVariables.gameplayNo == 3) {
			// Going from 3 to 4 only removes the stage 3 row. ButtonsAnimations then loads
			// FinalScreen.
			StaticVariables.gameplayNo = 4;
			StartCoroutine ("ButtonsAnimationsMovesOut");



		}

	}
	/// <summary>
	/// Removes the previous stage's row: gameplayNo 2 moves the stage 1 icons, 3 the stage 2 icons
	/// and 4 the stage 3 icons. All four hop up from -486 to -448 together in 0.05 s, then drop to
	/// -841 in 0.3 s. ButtonsAnimations starts 0.3 + 0.05 + 0.01 + 0.3 + 0.01 = 0.67 s after this
	/// coroutine began.
	/// </summary>
	IEnumerator ButtonsAnimationsMovesOut(){
		yield return  new WaitForSeconds (0.3f);
		if (StaticVariables.gameplayNo == 2) {
			sprayIcon.AddComponent<TweenPosition> ();
			sprayIcon.GetComponent<TweenPosition> ().from = new Vector3 (-243, -486);
			sprayIcon.GetComponent<TweenPosition> ().to = new Vector3 (-243, -448);
			sprayIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			sprayIcon.GetComponent<TweenPosition> ().enabled = true;

			tubeIcon.AddComponent<TweenPosition> ();
			tubeIcon.GetComponent<TweenPosition> ().from = new Vector3 (-81, -486);
			tubeIcon.GetComponent<TweenPosition> ().to = new Vector3 (-81, -448);
			tubeIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			tubeIcon.GetComponent<TweenPosition> ().enabled = true;

			pasteIcon.AddComponent<TweenPosition> ();
			pasteIcon.GetComponent<TweenPosition> ().from = new Vector3 (78, -486);
			pasteIcon.GetComponent<TweenPosition> ().to = new Vector3 (78, -448);
			pasteIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			pasteIcon.GetComponent<TweenPosition> ().enabled = true;

			tapeIcon.AddComponent<TweenPosition> ();
			tapeIcon.GetComponent<TweenPosition> ().from = new Vector3 (244, -486);
			tapeIcon.GetComponent<TweenPosition> ().to = new Vector3 (244, -448);
			tapeIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			tapeIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (sprayIcon.GetComponent<TweenPosition> ());
			Destroy (tubeIcon.GetComponent<TweenPosition> ());
			Destroy (pasteIcon.GetComponent<TweenPosition> ());
			Destroy (tapeIcon.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			sprayIcon.AddComponent<TweenPosition> ();
			sprayIcon.GetComponent<TweenPosition> ().from = new Vector3 (-243, -448);
			sprayIcon.GetComponent<TweenPosition> ().to = new Vector3 (-243, -841);
			sprayIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			sprayIcon.GetComponent<TweenPosition> ().enabled = true;

			tubeIcon.AddComponent<TweenPosition> ();
			tubeIcon.GetComponent<TweenPosition> ().from = new Vector3 (-81,  -448);
			tubeIcon.GetComponent<TweenPosition> ().to = new Vector3 (-81, -841);
			tubeIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			tubeIcon.GetComponent<TweenPosition> ().enabled = true;

			pasteIcon.AddComponent<TweenPosition> ();
			pasteIcon.GetComponent<TweenPosition> ().from = new Vector3 (78,  -448);
			pasteIcon.GetComponent<TweenPosition> ().to = new Vector3 (78, -841);
			pasteIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			pasteIcon.GetComponent<TweenPosition> ().enabled = true;

			tapeIcon.AddComponent<TweenPosition> ();
			tapeIcon.GetComponent<TweenPosition> ().from = new Vector3 (244,  -448);
			tapeIcon.GetComponent<TweenPosition> ().to = new Vector3 (244, -841);
			tapeIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			tapeIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (sprayIcon.GetComponent<TweenPosition> ());
			Destroy (tubeIcon.GetComponent<TweenPosition> ());
			Destroy (pasteIcon.GetComponent<TweenPosition> ());
			Destroy (tapeIcon.GetComponent<TweenPosition> ());
		} 
		else if (StaticVariables.gameplayNo == 3) {
			cottonIcon.AddComponent<TweenPosition> ();
			cottonIcon.GetComponent<TweenPosition> ().from = new Vector3 (-243, -486);
			cottonIcon.GetComponent<TweenPosition> ().to = new Vector3 (-243, -448);
			cottonIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			cottonIcon.GetComponent<TweenPosition> ().enabled = true;

			injectionIcon.AddComponent<TweenPosition> ();
			injectionIcon.GetComponent<TweenPosition> ().from = new Vector3 (-81, -486);
			injectionIcon.GetComponent<TweenPosition> ().to = new Vector3 (-81, -448);
			injectionIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			injectionIcon.GetComponent<TweenPosition> ().enabled = true;

			dryIceIcon.AddComponent<TweenPosition> ();
			dryIceIcon.GetComponent<TweenPosition> ().from = new Vector3 (78, -486);
			dryIceIcon.GetComponent<TweenPosition> ().to = new Vector3 (78, -448);
			dryIceIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			dryIceIcon.GetComponent<TweenPosition> ().enabled = true;

			smallLaserIcon.AddComponent<TweenPosition> ();
			smallLaserIcon.GetComponent<TweenPosition> ().from = new Vector3 (244, -486);
			smallLaserIcon.GetComponent<TweenPosition> ().to = new Vector3 (244, -448);
			smallLaserIcon.GetComponent<TweenPosition> ().duration = 0.05f;
			smallLaserIcon.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (cottonIcon.GetComponent<TweenPosition> ());
			Destroy (injectionIcon.GetComponent<TweenPosition> ());
			Destroy (dryIceIcon.GetComponent<TweenPosition> ());
			Destroy (smallLaserIcon.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			cottonIcon.AddComponent<TweenPosition> ();
			cottonIcon.GetComponent<TweenPosition> ().from = new Vector3 (-243,  -448);
			cottonIcon.GetComponent<TweenPosition> ().to = new Vector3 (-243, -841);
			cottonIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			cottonIcon.GetComponent<TweenPosition> ().enabled = true;

			injectionIcon.AddComponent<TweenPosition> ();
			injectionIcon.GetComponent<TweenPosition> ().from = new Vector3 (-81,  -448);
			injectionIcon.GetComponent<TweenPosition> ().to = new Vector3 (-81, -841);
			injectionIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			injectionIcon.GetComponent<TweenPosition> ().enabled = true;

			dryIceIcon.AddComponent<TweenPosition> ();
			dryIceIcon.GetComponent<TweenPosition> ().from = new Vector3 (78,  -448);
			dryIceIcon.GetComponent<TweenPosition> ().to = new Vector3 (78, -841);
			dryIceIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			dryIceIcon.GetComponent<TweenPosition> ().enabled = true;

			smallLaserIcon.AddComponent<TweenPosition> ();
			smallLaserIcon.GetComponent<TweenPosition> ().from = new Vector3 (244,  -448);
			smallLaserIcon.GetComponent<TweenPosition> ().to = new Vector3 (244, -841);
			smallLaserIcon.GetComponent<TweenPosition> ().duration = 0.3f;
			smallLaserIcon.GetComponent<TweenPosition> ().enabled = true;



			yield return  new WaitForSeconds (0.3f);
			Destroy (cottonIcon.GetComponent<TweenPosition> ());
			Destroy (injectionIcon.GetComponent<TweenPosition>());
			Destroy (dryIceIcon.GetComponent<TweenPosition> ());
			Destroy (smallLaserIcon.GetComponent<TweenPosition> ());
		} 
		else if (StaticVariables.gameplayNo == 4) {
			pasteIconGp3.AddComponent<TweenPosition> ();
			pasteIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (-243, -486);
			pasteIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (-243, -448);
			pasteIconGp3.GetComponent<TweenPosition> ().duration = 0.05f;
			pasteIconGp3.GetComponent<TweenPosition> ().enabled = true;

			laserIconGp3.AddComponent<TweenPosition> ();
			laserIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (-81, -486);
			laserIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (-81, -448);
			laserIconGp3.GetComponent<TweenPosition> ().duration = 0.05f;
			laserIconGp3.GetComponent<TweenPosition> ().enabled = true;

			dryIceIconGp3.AddComponent<TweenPosition> ();
			dryIceIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (78, -486);
			dryIceIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (78, -448);
			dryIceIconGp3.GetComponent<TweenPosition> ().duration = 0.05f;
			dryIceIconGp3.GetComponent<TweenPosition> ().enabled = true;

			waterSprayIconGp3.AddComponent<TweenPosition> ();
			waterSprayIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (244, -486);
			waterSprayIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (244, -448);
			waterSprayIconGp3.GetComponent<TweenPosition> ().duration = 0.05f;
			waterSprayIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.05f);
			Destroy (pasteIconGp3.GetComponent<TweenPosition> ());
			Destroy (laserIconGp3.GetComponent<TweenPosition> ());
			Destroy (dryIceIconGp3.GetComponent<TweenPosition> ());
			Destroy (waterSprayIconGp3.GetComponent<TweenPosition> ());
			yield return  new WaitForSeconds (0.01f);

			pasteIconGp3.AddComponent<TweenPosition> ();
			pasteIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (-243,  -448);
			pasteIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (-243, -841);
			pasteIconGp3.GetComponent<TweenPosition> ().duration = 0.3f;
			pasteIconGp3.GetComponent<TweenPosition> ().enabled = true;

			laserIconGp3.AddComponent<TweenPosition> ();
			laserIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (-81,  -448);
			laserIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (-81, -841);
			laserIconGp3.GetComponent<TweenPosition> ().duration = 0.3f;
			laserIconGp3.GetComponent<TweenPosition> ().enabled = true;

			dryIceIconGp3.AddComponent<TweenPosition> ();
			dryIceIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (78,  -448);
			dryIceIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (78, -841);
			dryIceIconGp3.GetComponent<TweenPosition> ().duration = 0.3f;
			dryIceIconGp3.GetComponent<TweenPosition> ().enabled = true;

			waterSprayIconGp3.AddComponent<TweenPosition> ();
			waterSprayIconGp3.GetComponent<TweenPosition> ().from = new Vector3 (244,  -448);
			waterSprayIconGp3.GetComponent<TweenPosition> ().to = new Vector3 (244, -841);
			waterSprayIconGp3.GetComponent<TweenPosition> ().duration = 0.3f;
			waterSprayIconGp3.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.3f);
			Destroy (pasteIconGp3.GetComponent<TweenPosition> ());
			Destroy (laserIconGp3.GetComponent<TweenPosition>());
			Destroy (dryIceIconGp3.GetComponent<TweenPosition> ());
			Destroy (waterSprayIconGp3.GetComponent<TweenPosition> ());
		}
		yield return  new WaitForSeconds (0.01f);

		StartCoroutine ("ButtonsAnimations");
	}

	/// <summary>
	/// Clock run after a tool completes. After 1.5 s the clock slides from x -717 to -160 in 0.2 s
	/// and settles back to -196. Its first child then turns a full -360° over 4 s after a 1 s
	/// delay, while beepsound repeats. About 1.5 + 0.2 + 0.001 + 0.1 + 5 ≈ 6.8 s pass before
	/// ScaleClock. ScaleClock and then ClockMoveOut receive obj, the icon that started the run.
	/// </summary>
	IEnumerator ClockMoveIn(GameObject  obj){
		yield return new WaitForSeconds (1.5f);
		clock.AddComponent<TweenPosition> ();
		clock.GetComponent<TweenPosition> ().from = new Vector2 (-717, 389);
		clock.GetComponent<TweenPosition> ().to = new Vector2 (-160, 389);
			clock.GetComponent<TweenPosition> ().duration = 0.2f;
			clock.GetComponent<TweenPosition> ().enabled = true;
			yield return  new WaitForSeconds (0.2f);
			Destroy (clock.GetComponent<TweenPosition> ());

			yield return  new WaitForSeconds (0.001f);
			clock.AddComponent<TweenPosition> ();
			clock.GetComponent<TweenPosition> ().from = new Vector2 (-160, 389);
			clock.GetComponent<TweenPosition> ().to = new Vector2 (-196, 389);
			clock.GetComponent<TweenPosition> ().duration = 0.07f;
			clock.GetComponent<TweenPosition> ().enabled = true;

			yield return  new WaitForSeconds (0.1f);
			Destroy (clock.GetComponent<TweenPosition> ());
	
			clock.transform.GetChild(0).gameObject.AddComponent<TweenRotation> ();
			clock.transform.GetChild(0).GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
			clock.transform.GetChild(0).GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -360);
			clock.transform.GetChild(0).GetComponent<TweenRotation> ().duration = 4;
			clock.transform.GetChild(0).GetComponent<TweenRotation> ().enabled = true;
			clock.transform.GetChild(0).GetComponent<TweenRotation> ().delay = 1;
			// No initial delay and a 1 s period: beeps at 0, 1, 2, 3 and 4 s until CancelInvoke at
			// 5 s.
			InvokeRepeating ("beepsound",0,1);
			yield return new WaitForSeconds (5);
			CancelInvoke ("beepsound");

			// Removed so that the next clock run can add a fresh TweenRotation to the same child.
			Destroy (clock.transform.GetChild(0).GetComponent<TweenRotation> ());
			StartCoroutine ("ScaleClock",obj.gameObject);
	}
	/// <summary>
	/// Called by name from InvokeRepeating in ClockMoveIn and stopped there by CancelInvoke with
	/// the same string.
	/// </summary>
	public void beepsound(){
		MSState.audioClipSound (12,0);
	}
	/// <summary>
	/// Ends the clock run for icon obj. Most icons get particles and a sound. For tapeIcon, the
	/// object named "hint" is popped with LaserPopup instead. The clock then bounces right to -160
	/// and slides out to -717.
	/// </summary>
	IEnumerator ClockMoveOut(GameObject  obj){
			yield return new WaitForSeconds (0.1f);
		if (obj.name != "tapeIcon") {
			MSState.audioClipSound (2,0);
			GameObject.Find ("particle1").GetComponent<ParticleSystem> ().Play (true);
			GameObject.Find ("particle2").GetComponent<ParticleSystem> ().Play (true);
			GameObject.Find ("particle3").GetComponent<ParticleSystem> ().Play (true);
		} else {
			StartCoroutine ("LaserPopup", GameObject.Find ("hint"));
		}
			clock.AddComponent<TweenPosition> ();
			clock.GetComponent<TweenPosition> ().from = new Vector2 (-196, 389);
			clock.GetComponent<TweenPosition> ().to = new Vector2 (-160, 389);
			clock.GetComponent<TweenPosition> ().duration = 0.07f;
			clock.GetComponent<TweenPosition> ().enabled = true;
			yield return  new WaitForSeconds (0.07f);
			Destroy (clock.GetComponent<TweenPosition> ());
			
			yield return  new WaitForSeconds (0.001f);
			clock.AddComponent<TweenPosition> ();
			clock.GetComponent<TweenPosition> ().from = new Vector2 (-160, 389);
			clock.GetComponent<TweenPosition> ().to = new Vector2 (-717, 389);
			clock.GetComponent<TweenPosition> ().duration = 0.2f;
			clock.GetComponent<TweenPosition> ().enabled = true;
			yield return  new WaitForSeconds (0.2f);
			Destroy (clock.GetComponent<TweenPosition> ());
		print ("isTissueApplyingDone1 : " + StaticVariables.isTissueApplyingDone1);
		print ("gameplayNo : " + StaticVariables.gameplayNo);

		if (StaticVariables.gameplayNo == 1) {


			// After the bandage step, isTissueApplyingDone2 lets DispatchTape start removing the
			// bandage. fillOrigin 0 sets the end the fill is measured from while it shrinks.
			if (StaticVariables.isTissueApplyingDone1) {
				print ("isTissueApplyingDone2 : " + StaticVariables.isTissueApplyingDone2);
				StaticVariables.isTissueApplyingDone2 = true;
				GameObject.Find ("bandage" + StaticVariables.randomBodyPart).GetComponent<Image> ().fillOrigin = 0;



				
			}


		} 

		// Locks the finished icon and unlocks the next one. The chains are spray, tube, paste,
		// tape in stage 1; cotton, injection, dry ice, small laser in stage 2; and pasteGp3 to
		// laserGp3 in stage 3. The rest of stage 3 is unlocked in MoveBackMovingObject.
		if (obj.name == "sprayIcon") {
			obj.tag = "NotMove";
			GameObject.Find ("tubeIcon").tag = "Untagged";
		} else if (obj.name == "tubeIcon") {
			obj.tag = "NotMove";
			GameObject.Find ("pasteIcon").tag = "Untagged";
		} else if (obj.name == "pasteIcon") {
			obj.tag = "NotMove";

			GameObject.Find ("tapeIcon").tag = "Untagged";
		} else if (obj.name == "tapeIcon") {
			obj.tag = "NotMove";

		} 
		else if (obj.name == "cottonIcon") {
				obj.tag = "NotMove";

			GameObject.Find ("injectionIcon").tag = "Untagged";
		} else if (obj.name == "injectionIcon") {
				obj.tag = "NotMove";

			GameObject.Find ("dryiceIcon").tag = "Untagged";
		} else if (obj.name == "dryiceIcon") {
				obj.tag = "NotMove";

			GameObject.Find ("smallLaserIcon").tag = "Untagged";
		} else if (obj.name == "smallLaserIcon") {
				obj.tag = "NotMove";

		} 
		else if (obj.name == "pasteGp3") {
				obj.tag = "NotMove";
			GameObject.Find ("laserGp3").tag = "Untagged";
		} 
	}
	/// <summary>
	/// A small bounce: the tween starts the clock at 1.2 scale and shrinks it to 1 in 0.2 s, then
	/// hands obj on to ClockMoveOut.
	/// </summary>
	IEnumerator ScaleClock(GameObject obj){
			yield return new WaitForSeconds (0.1f);
			clock.AddComponent<TweenScale> ();
			clock.GetComponent<TweenScale> ().from = new Vector2 (1.2f, 1.2f);
			clock.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			clock.GetComponent<TweenScale> ().duration = 0.2f;
			clock.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.2f);
			Destroy (clock.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			StartCoroutine ("ClockMoveOut",obj.gameObject);
	}

	/// <summary>
	/// Places the hand hint for the chosen body part; any value other than 1 takes the second
	/// layout. It sets a 0.5 s looping bob. isTrue enables both the tween and the image, so false
	/// leaves the hint placed but hidden. TubeSqueezing later removes this TweenPosition.
	/// </summary>
	IEnumerator EnableHint(bool isTrue){
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("handHint").AddComponent<TweenPosition> ();

		if (StaticVariables.randomBodyPart == 1) {
			GameObject.Find ("handHint").transform.localPosition = new Vector2 (-114, -65);
			GameObject.Find ("handHint").transform.localRotation = Quaternion.Euler(0,0, 60.75f);
			GameObject.Find ("handHint").GetComponent<TweenPosition> ().from = new Vector2 (-144, -65);
			GameObject.Find ("handHint").GetComponent<TweenPosition> ().to = new Vector2 (-144, -112);
		} else {
			GameObject.Find ("handHint").transform.localPosition = new Vector2 (-197, 237);
			GameObject.Find ("handHint").transform.localRotation = Quaternion.Euler(0,0, 53.3f);
			GameObject.Find ("handHint").GetComponent<TweenPosition> ().from = new Vector2 (-197, 287);
			GameObject.Find ("handHint").GetComponent<TweenPosition> ().to = new Vector2 (-197, 237);

		}
		GameObject.Find ("handHint").GetComponent<TweenPosition> ().duration = 0.5f;
		// Loop restarts the bob from the from position each time, instead of swinging back.
		GameObject.Find ("handHint").GetComponent<TweenPosition> ().style = UITweener.Style.Loop;
		GameObject.Find ("handHint").GetComponent<TweenPosition> ().enabled = isTrue;
		GameObject.Find ("handHint").GetComponent<Image> ().enabled = isTrue;
	}
	/// <summary>
	/// After squeezing, the same hand is moved beside the blob and rocks between about 338° and
	/// 359°. OnMouseDrag removes this TweenRotation once spreading is done.
	/// </summary>
	IEnumerator TubeMixingHint(GameObject obj){
		yield return new WaitForSeconds (0.2f);
		obj.gameObject.AddComponent<TweenRotation> ();
		if (StaticVariables.randomBodyPart == 1) {
			obj.transform.localPosition = new Vector2 (217, -118);
			obj.gameObject.GetComponent<TweenRotation> ().from = new Vector3 (0, 0,338);
			obj.gameObject.GetComponent<TweenRotation> ().to = new Vector3 (0, 0,359);
		} else {
			obj.transform.localPosition = new Vector2 (158, 257);
			obj.gameObject.GetComponent<TweenRotation> ().from = new Vector3 (0, 0,338.6f);
			obj.gameObject.GetComponent<TweenRotation> ().to = new Vector3 (0, 0,359);
		}
		// PingPong swings the hand back and forth, unlike the looping bob in EnableHint.
		obj.gameObject.GetComponent<TweenRotation> ().style =UITweener.Style.PingPong;
		obj.gameObject.GetComponent<TweenRotation> ().duration = 0.3f;
		obj.gameObject.GetComponent<TweenRotation> ().enabled = true;
		obj.gameObject.GetComponent<Image> ().enabled = true;
	}
	/// <summary>
	/// Turns the hand to 74.6° and loops a 0.65 s slide toward the injection spot for the chosen
	/// body part. Any value other than 1 takes the second path.
	/// </summary>
	IEnumerator injectionHint(GameObject image){
		yield return new WaitForSeconds (0.2f);
		image.transform.localRotation = Quaternion.Euler (0, 0, 74.6f);
		image.gameObject.AddComponent<TweenPosition> ();
		if (StaticVariables.randomBodyPart == 1) {
			image.gameObject.GetComponent<TweenPosition> ().from = new Vector2 (-283, -208);
			image.gameObject.GetComponent<TweenPosition> ().to = new Vector2 (-174, -144);
		} else {
			image.gameObject.GetComponent<TweenPosition> ().from = new Vector2 (-307, 191);
			image.gameObject.GetComponent<TweenPosition> ().to = new Vector2 (-220, 251);
		}
		image.gameObject.GetComponent<TweenPosition> ().duration = 0.65f;
		image.gameObject.GetComponent<TweenPosition> ().style =UITweener.Style.Loop;
		image.gameObject.GetComponent<TweenPosition> ().enabled = true;
		image.gameObject.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Target of InvokeRepeating in Start. It only starts the coroutine, because a repeated method
	/// cannot wait itself.
	/// </summary>
	public void eyeCloseAnimation(){
		StartCoroutine ("eyeCloseAnimationStart");
	}
	/// <summary>
	/// Sad takes priority over smile. Each shows for 0.7 s and then clears its flag, so one request
	/// lasts one cycle. With no request, the face blinks for 0.5 s and then returns to the neutral
	/// face sprite. The character object and sprite paths are built from characterSelect and
	/// randomBodyPart.
	/// </summary>
	IEnumerator eyeCloseAnimationStart(){
		yield return  new WaitForSeconds (0.01f);
		if (StaticVariables.sadAnimationBool) {
			GameObject.Find ("character" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/Expressions/Character_" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart + "/char_" + StaticVariables.characterSelect + "_sad");
			yield return new WaitForSeconds (0.7f);
			StaticVariables.sadAnimationBool = false;
		} else if (StaticVariables.smileAnimationBool) {
			GameObject.Find ("character" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/Expressions/Character_" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart + "/char_" + StaticVariables.characterSelect + "_smile");
			yield return new WaitForSeconds (0.7f);
			StaticVariables.smileAnimationBool = false;
		} else {
				
			GameObject.Find ("character" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/Expressions/Character_" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart + "/char_" + StaticVariables.characterSelect + "_eyeclose");
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("character" + StaticVariables.characterSelect + "_" + StaticVariables.randomBodyPart).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4- Gameplay 1/character Face/char_face_" + StaticVariables.characterSelect);
		}
	}
	IEnumerator ApplausePopup(GameObject image){
		yield return  new WaitForSeconds (0.2f);
		// With int bounds the upper value is excluded, so rand is 1 or 2 and picks applause-1 or
		// applause-2.
		int rand = Random.Range (1, 3);
		print ("rand :" + rand);
		image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("applause-" + rand);

		// Scale goes 0 to 1.2 in 0.2 s, settles to 1, holds 1 s, bumps to 1.2 and shrinks to 0.
		// That is about 1.72 s in all.
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (0, 0, 0);
		image.GetComponent<TweenScale> ().to = new Vector3 (1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale> ().duration = 0.2f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return  new WaitForSeconds (0.2f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return  new WaitForSeconds (0.01f);

		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale> ().to = new Vector3 (1, 1, 1);
		image.GetComponent<TweenScale> ().duration = 0.05f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return  new WaitForSeconds (0.05f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return  new WaitForSeconds (1);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (1, 1, 1);
		image.GetComponent<TweenScale> ().to = new Vector3 (1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale> ().duration = 0.05f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return  new WaitForSeconds (0.05f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return  new WaitForSeconds (0.01f);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (1.2f, 1.2f, 1.2f);
		image.GetComponent<TweenScale> ().to = new Vector3 (0, 0, 0);
		image.GetComponent<TweenScale> ().duration = 0.2f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return  new WaitForSeconds (0.2f);
		Destroy (image.GetComponent<TweenScale> ());
	}
	/// <summary>
	/// Waits 1 s, then pops the image toward 0.94 with a 0.05 s tween and eases it to 0.74. It
	/// holds 1.5 s, bumps back to 0.94 and shrinks to 0. ClockMoveOut also reuses it for the hint
	/// shown after taping.
	/// </summary>
	IEnumerator LaserPopup(GameObject  image){

		yield return  new WaitForSeconds (1);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (0, 0, 0);
		image.GetComponent<TweenScale> ().to = new Vector3 (0.94f, 0.94f, 0.94f);
		image.GetComponent<TweenScale> ().duration = 0.05f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return  new WaitForSeconds (0.2f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return  new WaitForSeconds (0.01f);

		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (0.94f, 0.94f, 0.94f);
		image.GetComponent<TweenScale> ().to = new Vector3 (0.74f, 0.74f, 0.74f);
		image.GetComponent<TweenScale> ().duration = 0.05f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return  new WaitForSeconds (0.05f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return  new WaitForSeconds (1.5f);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (0.74f, 0.74f, 0.74f);
		image.GetComponent<TweenScale> ().to = new Vector3 (0.94f, 0.94f, 0.94f);
		image.GetComponent<TweenScale> ().duration = 0.05f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return  new WaitForSeconds (0.05f);
		Destroy (image.GetComponent<TweenScale> ());
		yield return  new WaitForSeconds (0.01f);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector3 (0.94f, 0.94f, 0.94f);
		image.GetComponent<TweenScale> ().to = new Vector3 (0, 0, 0);
		image.GetComponent<TweenScale> ().duration = 0.2f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return  new WaitForSeconds (0.2f);
		Destroy (image.GetComponent<TweenScale> ());
	}
	/// <summary>
	/// Slides the bar background down from y 706 to 470 and back up to 494. isBusy is set on the
	/// first call and cleared only by MoveOutBarAnimation, so later entries while the bar is shown
	/// do not restart the slide.
	/// </summary>
	IEnumerator BarAnimation(){
		yield return new WaitForSeconds (0.01f);

		if (!StaticVariables.isBusy) {
			StaticVariables.isBusy = true;
			GameObject.Find ("BarBg").AddComponent<TweenPosition> ();
			GameObject.Find ("BarBg").GetComponent<TweenPosition> ().from = new Vector2 (-122, 706);
			GameObject.Find ("BarBg").GetComponent<TweenPosition> ().to = new Vector2 (-122, 470);
			GameObject.Find ("BarBg").GetComponent<TweenPosition> ().duration = 0.2f;

			GameObject.Find ("BarBg").GetComponent<TweenPosition> ().enabled = true;

			yield return new WaitForSeconds (0.21f);
			Destroy (GameObject.Find ("BarBg").GetComponent<TweenPosition> ());


			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("BarBg").AddComponent<TweenPosition> ();
			GameObject.Find ("BarBg").GetComponent<TweenPosition> ().from = new Vector2 (-122, 470);
			GameObject.Find ("BarBg").GetComponent<TweenPosition> ().to = new Vector2 (-122, 494);
			GameObject.Find ("BarBg").GetComponent<TweenPosition> ().duration = 0.05f;

			GameObject.Find ("BarBg").GetComponent<TweenPosition> ().enabled = true;

			yield return new WaitForSeconds (0.08f);
			Destroy (GameObject.Find ("BarBg").GetComponent<TweenPosition> ());
		}

	}
	/// <summary>
	/// One second after a step completes, bobs the bar down to 470 and then slides it up to 706. It
	/// then clears isBusy and resets the fill to 0 for the next tool.
	/// </summary>
	IEnumerator MoveOutBarAnimation(){
		yield return new WaitForSeconds (1);
		GameObject.Find ("BarBg").AddComponent<TweenPosition> ();
		GameObject.Find ("BarBg").GetComponent<TweenPosition> ().from = new Vector2 (-122, 494);
		GameObject.Find ("BarBg").GetComponent<TweenPosition> ().to = new Vector2 (-122, 470);
		GameObject.Find ("BarBg").GetComponent<TweenPosition> ().duration = 0.05f;

		GameObject.Find ("BarBg").GetComponent<TweenPosition> ().enabled = true;

		yield return new WaitForSeconds (0.06f);
		Destroy (GameObject.Find ("BarBg").GetComponent<TweenPosition> ());

		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("BarBg").AddComponent<TweenPosition> ();
		GameObject.Find ("BarBg").GetComponent<TweenPosition> ().from = new Vector2 (-122, 470);
		GameObject.Find ("BarBg").GetComponent<TweenPosition> ().to = new Vector2 (-122, 706);
		GameObject.Find ("BarBg").GetComponent<TweenPosition> ().duration = 0.2f;

		GameObject.Find ("BarBg").GetComponent<TweenPosition> ().enabled = true;

		yield return new WaitForSeconds (0.21f);
		Destroy (GameObject.Find ("BarBg").GetComponent<TweenPosition> ());
		// BarAnimationFill adds to the fill rather than setting it, so this reset keeps one tool's
		// progress from carrying over to the next.
		StaticVariables.isBusy = false;
		GameObject.Find ("bar").GetComponent<Image> ().fillAmount  = 0;
	}
	/// <summary>
	/// Adds to the bar 0.25 s later, once BarAnimation has started sliding it in. Callers pass
	/// their running progress divided by a constant, so each entry adds a larger step than the one
	/// before.
	/// </summary>
	IEnumerator BarAnimationFill(float fill){
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("bar").GetComponent<Image> ().fillAmount  += fill;
	}
}

/*
 * Lets the player drag tool buttons out of a UI tray and over the scene, then returns them to the
 * tray, and drives a separate push-to-fill interaction for the injection tool. The drag event
 * methods share one moving image. BeginDrag swaps the pressed button for an empty sprite and shows
 * a matching scene image, Drag makes that image follow the pointer, and EndDeag tweens it back and
 * queues DisableImage. DisableImage hides the image, restores the button's sprite and starts a
 * short scale pulse, ButtonViberation, which a flag limits to one at a time. Buttons tagged
 * "NotMove" are not dragged; pressing one only pulses it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TouchTools : MonoBehaviour {

    /// <summary>
    /// The scene image for the tool currently in hand. BeginDrag sets it, and Drag and EndDeag move
    /// it, so they rely on BeginDrag having run first for the same button.
    /// </summary>
    GameObject imageToMove;
    SoundEffects MSState;
    /// <summary>
    /// True when no button pulse is running. ButtonViberation clears it and ButtonTweenDestroy sets
    /// it again, so a pulse requested while another is in progress is dropped.
    /// </summary>
    bool tweenDestroy = true;

    /// <summary>
    /// Pointer position seen on the previous injectionFillingDrag call, starting at (0,0). It is
    /// compared against the current pointer to tell whether the pointer moved up.
    /// </summary>
    private Vector2 lastTouchPosition;
    // Use this for initialization
    void Start () {
        // Looks up the sound player by object name once. A GameObject named "SoundEffects" with
        // that component must be in the scene before a spray button is dragged.
        MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffects>();
    }

    // Update is called once per frame
    void Update () {
		
	}


    /// <summary>
    /// Each branch matches one button name and is skipped for "NotMove" buttons. It hides the
    /// button art by loading the empty sprite, picks the named scene image into imageToMove and
    /// enables it, so the tool appears where the button was.
    /// </summary>
    public void BeginDrag(RectTransform image)
    {
        // A tool grabbed again within 0.2 s of its release keeps its pending DisableImage from
        // hiding it mid-drag.
        if (image.tag != "NotMove")
        {
            StopCoroutine("DisableImage");
        }
        // Only the two spray tools play a sound on pickup and turn on the particle emission of the
        // moving image's first child.
        if (image.name == "sprayIcon" && image.tag != "NotMove")
        {
            MSState.audioClipSound(10, 0);
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingSpray");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
            imageToMove.transform.GetChild(0).GetComponent<ParticleSystem>().enableEmission = true;
        }
        else if (image.name == "tubeIcon" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingTube");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "pasteIcon" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingPaste");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "tapeIcon" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingTape");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "cottonIcon" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingCotton");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "injectionIcon" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            // The injection is made of three images. injSyrup becomes the dragged object, and the
            // handle and injection body are only shown, so they are hidden again in DisableImage
            // or InjectionMoveBack.
            imageToMove = GameObject.Find("injSyrup");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;

            GameObject.Find("handle").GetComponent<UnityEngine.UI.Image>().enabled = true;
            GameObject.Find("movingInjection").GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "dryiceIcon" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingDryIce");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "smallLaserIcon" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingSmallLaser");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "pasteGp3" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingPasteGp3");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "laserGp3" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingLaserGp3");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "dryIceGp3" && image.tag != "NotMove")
        {
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingDryIceGp3");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else if (image.name == "waterSprayGp3" && image.tag != "NotMove")
        {
            MSState.audioClipSound(10, 0);
            image.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/empty_button");
            imageToMove = GameObject.Find("movingWaterGp3");
            imageToMove.GetComponent<UnityEngine.UI.Image>().enabled = true;
            imageToMove.transform.GetChild(0).GetComponent<ParticleSystem>().enableEmission = true;
        }
        else
        {
            // Reached for an unknown name and for any "NotMove" button, so a locked tool gives
            // feedback with a pulse instead of moving.
            print("image : " + image.name);
            StartCoroutine("ButtonViberation", image.gameObject);
        }
    }

    /// <summary>
    /// Runs on every drag event. It places the moving image at the pointer, projected 10 units in
    /// front of the main camera, which gives it a definite depth in world space.
    /// </summary>
    public void Drag(RectTransform image)
    {
        if (image.tag != "NotMove")
        {
            imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
            // Moves the image's parent to sibling index 40. Later siblings are drawn over earlier
            // ones in a UI canvas, so the tool draws above the tray and patient art.
            imageToMove.transform.parent.SetSiblingIndex(40);
        }
    }

    /// <summary>
    /// Mirrors BeginDrag by button name. Each tool tweens back over 0.25 s to its own local tray
    /// position, and DisableImage is then queued to hide it. A name with no branch leaves the image
    /// where it was dropped.
    /// </summary>
    public void EndDeag(RectTransform image)
    {
        if (image.name == "sprayIcon" && image.tag != "NotMove")
        {
            // The spray's emission is turned off at release, so particles stop while it slides
            // home.
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-256f, -576f, 0f), "time", 0.25, "islocal", true));
            imageToMove.transform.GetChild(0).GetComponent<ParticleSystem>().enableEmission = false;
            // DisableImage is started by string name so that BeginDrag's
            // StopCoroutine("DisableImage") can cancel it if the tool is grabbed again.
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "tubeIcon" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-80f, -453f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "pasteIcon" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(69f, -476f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "tapeIcon" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(226f, -485f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "cottonIcon" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-253f, -482f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "injectionIcon" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-79f, -461f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "dryiceIcon" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(81f, -493f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "smallLaserIcon" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(351f, -709f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "pasteGp3" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-240f, -446f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "laserGp3" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(-20f, -570f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "dryIceGp3" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(76f, -465f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
        }
        else if (image.name == "waterSprayGp3" && image.tag != "NotMove")
        {
            iTween.MoveTo(imageToMove, iTween.Hash("position", new Vector3(199f, -567f, 0f), "time", 0.25, "islocal", true));
            StartCoroutine("DisableImage", imageToMove.gameObject);
            // The water spray's emission is switched off after the coroutine starts, but still in
            // the same call, so the result matches the spray branch.
            imageToMove.transform.GetChild(0).GetComponent<ParticleSystem>().enableEmission = false;
        }
    }

    /// <summary>
    /// Finishes putting a tool back. It maps the moving image's name to its tray button, reloads
    /// that button's own sprite from Resources and pulses it.
    /// </summary>
    IEnumerator DisableImage(GameObject obj)
    {
        // The image is hidden at 0.2 s, slightly before the 0.25 s return tween started in EndDeag
        // ends.
        yield return new WaitForSeconds(0.2f);
        print("obj : " + obj.name);
        obj.GetComponent<UnityEngine.UI.Image>().enabled = false;

        if (obj.name == "movingSpray")
        {
            GameObject.Find("sprayIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/spray_button");
            StartCoroutine("ButtonViberation", GameObject.Find("sprayIcon").gameObject);
        }
        else if (obj.name == "movingTube")
        {
            GameObject.Find("tubeIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/tube_button");
            StartCoroutine("ButtonViberation", GameObject.Find("tubeIcon").gameObject);
        }
        else if (obj.name == "movingPaste")
        {
            GameObject.Find("pasteIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/paste_button");
            StartCoroutine("ButtonViberation", GameObject.Find("pasteIcon").gameObject);
        }
        else if (obj.name == "movingTape")
        {
            GameObject.Find("tapeIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("4- Gameplay 1/buttons_1/tape_button");
            StartCoroutine("ButtonViberation", GameObject.Find("tapeIcon").gameObject);
        }
        else if (obj.name == "movingCotton")
        {
            GameObject.Find("cottonIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/buttons_2/Cotton_button");
            StartCoroutine("ButtonViberation", GameObject.Find("cottonIcon").gameObject);
        }
        else if (obj.name == "injSyrup")
        {
            GameObject.Find("injectionIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/buttons_2/injection_button");
            StartCoroutine("ButtonViberation", GameObject.Find("injectionIcon").gameObject);

            GameObject.Find("handle").GetComponent<UnityEngine.UI.Image>().enabled = false;
            GameObject.Find("movingInjection").GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        else if (obj.name == "movingDryIce")
        {
            GameObject.Find("dryiceIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/buttons_2/dryice_button");
            StartCoroutine("ButtonViberation", GameObject.Find("dryiceIcon").gameObject);
        }
        else if (obj.name == "movingSmallLaser")
        {
            GameObject.Find("smallLaserIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/buttons_2/laser_button");
            StartCoroutine("ButtonViberation", GameObject.Find("smallLaserIcon").gameObject);
        }
        else if (obj.name == "movingPasteGp3")
        {
            GameObject.Find("pasteGp3").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("6- Gameplay 3/buttons_3/paste_2_button");
            StartCoroutine("ButtonViberation", GameObject.Find("pasteGp3").gameObject);
        }
        else if (obj.name == "movingLaserGp3")
        {
            GameObject.Find("laserGp3").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("6- Gameplay 3/buttons_3/laser2_button");
            StartCoroutine("ButtonViberation", GameObject.Find("laserGp3").gameObject);
        }
        else if (obj.name == "movingDryIceGp3")
        {
            GameObject.Find("dryIceGp3").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("6- Gameplay 3/buttons_3/dryice_button");
            StartCoroutine("ButtonViberation", GameObject.Find("dryIceGp3").gameObject);
        }
        else if (obj.name == "movingWaterGp3")
        {
            GameObject.Find("waterSprayGp3").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("6- Gameplay 3/buttons_3/water_spray_button");
            StartCoroutine("ButtonViberation", GameObject.Find("waterSprayGp3").gameObject);
        }
    }

    /// <summary>
    /// Drag handler for the injection plunger. Each drag event, while StaticVariables.injHandleBool
    /// is true and the plunger's local y is below 25, moves the plunger up 5 units if the pointer
    /// did not rise since the last event. For example, from y = 10, three qualifying events give
    /// 15, 20 and 25, and the third one triggers completion.
    /// </summary>
    public void injectionFillingDrag(RectTransform image)
    {
        print("injHandleBool : " + StaticVariables.injHandleBool);
        print("localPosition : " + image.transform.localPosition.y);
        print("lastTouchPosition : " + lastTouchPosition.y);
        print("mousePosition : " + Input.mousePosition.y);
        if (StaticVariables.injHandleBool)
        {
            if (image.transform.localPosition.y < 25f)
            {
                // Pointer y at or below the previous event means a downward or still stroke.
                // Because lastTouchPosition starts at 0, the very first event only counts when the
                // pointer is at the bottom edge.
                if (Input.mousePosition.y <= lastTouchPosition.y)
                {
                    image.transform.localPosition = new Vector2(image.transform.localPosition.x, image.transform.localPosition.y + 5);
                    print("Inject");
                    // Completion fires once. injectionAnimFinishBool is set here and checked
                    // first, so later events that reach 25 again do not replay the particles or
                    // add a second tween.
                    if (image.transform.localPosition.y >= 25f && StaticVariables.injectionAnimFinishBool == false)
                    {
                        GameObject.Find("particle1").GetComponent<ParticleSystem>().Play(true);
                        GameObject.Find("particle2").GetComponent<ParticleSystem>().Play(true);
                        GameObject.Find("particle3").GetComponent<ParticleSystem>().Play(true);
                        StaticVariables.injectionAnimFinishBool = true;

                        GameObject.Find("handHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
                        // Hides the hand hint and removes its tween component so that it stops
                        // moving.
                        Destroy(GameObject.Find("handHint").GetComponent<TweenPosition>());


                        // Adds a TweenPosition to the injection's parent that slides it to (-109,
                        // -509) over 0.3 s, starting from where it is now. InjectionMoveBack runs
                        // when that tween finishes.
                        image.transform.parent.gameObject.AddComponent<TweenPosition>();
                        image.transform.parent.gameObject.GetComponent<TweenPosition>().from = image.transform.parent.localPosition;
                        image.transform.parent.gameObject.GetComponent<TweenPosition>().to = new Vector2(-109f, -509f);
                        image.transform.parent.gameObject.GetComponent<TweenPosition>().duration = 0.3f;
                        image.transform.parent.gameObject.GetComponent<TweenPosition>().enabled = true;
                        image.transform.parent.gameObject.GetComponent<TweenPosition>().AddOnFinished(InjectionMoveBack);
                    }
                }
            }
        }

        // Recorded on every call, including ones that change nothing, so the next comparison
        // always uses the latest pointer.
        lastTouchPosition = Input.mousePosition;
    }

    /// <summary>
    /// Runs after the injection has finished and slid away. It hides all three injection images and
    /// shows the injection button again with its normal sprite.
    /// </summary>
    public void InjectionMoveBack()
    {
        GameObject.Find("injSyrup").GetComponent<UnityEngine.UI.Image>().enabled = false;
        GameObject.Find("handle").GetComponent<UnityEngine.UI.Image>().enabled = false;
        GameObject.Find("movingInjection").GetComponent<UnityEngine.UI.Image>().enabled = false;

        GameObject.Find("injectionIcon").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/buttons_2/injection_button");
        GameObject.Find("injectionIcon").GetComponent<UnityEngine.UI.Image>().enabled = true;
        // Tagging the injection button "NotMove" means any later press goes to BeginDrag's pulse
        // branch, so the tool cannot be used twice.
        GameObject.Find("injectionIcon").tag = "NotMove";

        // Clearing the dry ice button's tag lets BeginDrag drag it, so dry ice becomes usable only
        // after the injection is done.
        GameObject.Find("dryiceIcon").tag = "Untagged";
    }

    /// <summary>
    /// Pulses a button's scale 1 → 1.2 → 1. After a 0.02 s delay, it adds a TweenScale that grows
    /// over 0.1 s, waits 0.1 s, plays the tween in reverse, then hands the component to
    /// ButtonTweenDestroy. The whole pulse keeps tweenDestroy false for about 0.32 s.
    /// </summary>
    IEnumerator ButtonViberation(GameObject obj)
    {
        yield return new WaitForSeconds(0.02f);
        if (tweenDestroy)
        {
            tweenDestroy = false;
            obj.gameObject.AddComponent<TweenScale>();
            obj.GetComponent<TweenScale>().from = new Vector2(1, 1);
            obj.GetComponent<TweenScale>().to = new Vector2(1.2f, 1.2f);
            obj.GetComponent<TweenScale>().duration = 0.1f;
            obj.GetComponent<TweenScale>().enabled = true;
            yield return new WaitForSeconds(0.1f);
            // Reversing the same component shrinks the button back toward scale 1 over the tween's
            // 0.1 s duration.
            obj.GetComponent<TweenScale>().PlayReverse();
            StartCoroutine("ButtonTweenDestroy", obj.gameObject);
        }
    }

    /// <summary>
    /// Waits out the reverse tween, then removes the TweenScale so the next pulse can add a new one
    /// with a fresh start scale.
    /// </summary>
    IEnumerator ButtonTweenDestroy(GameObject gobject)
    {
        yield return new WaitForSeconds(0.1f);
        Destroy(gobject.GetComponent<TweenScale>());
        // Releasing the flag last means a pulse requested during the 0.1 s wait is still ignored
        // rather than stacking a second TweenScale.
        tweenDestroy = true;
    }
}

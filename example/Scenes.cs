/*
 * Builds each of the game's five scenes in code. Register binds every scene name to a builder that
 * closes over the one Game. Each builder first calls Begin to drop the previous scene's click
 * handlers and tool list and make a fresh Canvas, then hangs named GameObjects under it with Make.
 * Picture, Tool and Pressable add an Image, a collider or a Button to an object and hand the same
 * object back, so calls nest and their results go straight into the scene scripts' public fields.
 * Tweens are added switched off and popups start at scale zero, so the scene scripts decide when
 * anything moves or shows.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part that Unity keeps in its scene files: for each scene, the objects, scripts,
/// public fields, tags, positions and first states, and what a click or a drag on an object calls.
/// Every scene's objects stand under one "Canvas", as Unity's UI does.
/// </summary>
static class Scenes
{
	/// <summary>
	/// The four x columns of the tool buttons. All three rows of four reuse them, so button i sits
	/// at rowX[i % 4]: cottonIcon, index 4, sits at -243, the same x as sprayIcon.
	/// </summary>
	static readonly float[] rowX = { -243, -81, 78, 244 };

	/// <summary>
	/// These names are the ones the scripts and tests load, as in
	/// Application.LoadLevel("FinalScreen"). The lambdas build nothing here; a builder runs only
	/// when it is called, and all of them write their wiring into the same Game.
	/// </summary>
	internal static void Register(Game game)
	{
		Engine.RegisterScene("Splash", () => Splash(game));
		Engine.RegisterScene("SelectionScreen", () => Selection(game));
		Engine.RegisterScene("DiseaseScene", () => Disease(game));
		Engine.RegisterScene("GamePlay1", () => GamePlay(game));
		Engine.RegisterScene("FinalScreen", () => Final(game));
	}

	static void Splash(Game game)
	{
		Transform canvas = Begin(game);
		// SoundEffects and BackgroundMusic are made as root objects outside the Canvas, each with
		// DontDestroy.
		GameObject effects = new GameObject("SoundEffects");
		SoundEffects sounds = effects.AddComponent<SoundEffects>();
		// Every public AudioClip field of SoundEffects gets a clip named after the field, so the
		// field tap holds a clip named "tap", the name JobTests looks for. Fields of other types
		// are left as they are.
		foreach (FieldInfo field in typeof(SoundEffects).GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(sounds, new AudioClip { name = field.Name });
			}
		}
		effects.AddComponent<AudioSource>();
		effects.AddComponent<DontDestroy>();
		GameObject music = new GameObject("BackgroundMusic");
		music.AddComponent<DontDestroy>();
		// The music's AudioSource sits on the child BgMusic, the name the music lines in JobTests
		// report.
		Make("BgMusic", music.transform).AddComponent<AudioSource>();

		SplashScripts splash = Make("Splash", canvas).AddComponent<SplashScripts>();
		splash.character1 = Make("character1", canvas, -800, -208);
		Picture(splash.character1);
		// Slide only stores from, to and duration on a disabled tween; once enabled, it would move
		// character1 from x -800 to -13 over 0.23 s.
		Slide(splash.character1, new Vector2(-800, -208), new Vector2(-13, -208), 0.23f);
		splash.character2 = Make("character2", canvas, 800, -158);
		Picture(splash.character2);
		Slide(splash.character2, new Vector2(800, -158), new Vector2(45, -158), 0.23f);
		splash.logo = Make("logo", canvas, 0, 330);
		// The logo starts invisible at scale zero. Its Grow runs from 0 to 1.25, and a separate
		// Slide lowers it from y 330 to 300.
		splash.logo.transform.localScale = new Vector3(0, 0, 0);
		Grow(splash.logo, 0, 1.25f, 0.23f);
		Slide(splash.logo, new Vector2(0, 330), new Vector2(0, 300), 0.5f);
		// The lambda reads splash.rateUs only when clicked, after this assignment has stored the
		// button, so RateClicked gets the same object. The tap animation starts before RateClicked
		// runs.
		splash.rateUs = Pressable(game, Make("rateUs", canvas), () =>
		{
			splash.rateUsAnimationStart();
			splash.RateClicked(splash.rateUs);
		});
		splash.more = Pressable(game, Make("more", canvas), () =>
		{
			splash.moreAnimationStart();
			splash.MoreClicked(splash.more);
		});
		splash.play = Pressable(game, Make("play", canvas), () => splash.PlayClicked(splash.play));
		// rateUsPart1 to 3 and moreIcon are children of their buttons, so they move with them.
		// playLetter1 to 4 get their own offsets inside play.
		for (int i = 1; i <= 3; i++)
		{
			Make("rateUsPart" + i, splash.rateUs.transform);
		}
		Make("moreIcon", splash.more.transform);
		Make("playLetter1", splash.play.transform, -64, 0);
		Make("playLetter2", splash.play.transform, -23, 5);
		Make("playLetter3", splash.play.transform, 25.4f, 1.1f);
		Make("playLetter4", splash.play.transform, 69, 0);
		// PrivacyClicked is passed as a method group, so it takes no arguments, unlike the other
		// handlers, which receive their button.
		Pressable(game, Make("privacy", canvas), splash.PrivacyClicked);
		Make("car", canvas, 686, -281);
	}

	static void Selection(Game game)
	{
		Transform canvas = Begin(game);
		SelectionScript selection = Make("Selection", canvas).AddComponent<SelectionScript>();
		// Character adds each button disabled, and the line after these enables only character1,
		// the one in the front spot (0, -247). The other three stand in the back row at y -361.
		selection.character1 = Character(game, selection, canvas, 1, 0, -247);
		selection.character2 = Character(game, selection, canvas, 2, -187, -361);
		selection.character3 = Character(game, selection, canvas, 3, -1, -361);
		selection.character4 = Character(game, selection, canvas, 4, 197, -361);
		selection.character1.GetComponent<Button>().interactable = true;
		Make("selectionText", canvas);
		// The arrows are kept as locals and captured by their lambdas; LefttClicked is called by
		// its name as it stands.
		GameObject right = Make("right", canvas);
		Pressable(game, right, () => selection.RightClicked(right));
		GameObject left = Make("left", canvas);
		Pressable(game, left, () => selection.LefttClicked(left));
		selection.SettingButton = Pressable(game, Make("SettingButton", canvas), () => selection.SettingsClicked(selection.SettingButton));
		// HomeButton and SoundButton start stacked on the same spot (281, 482). JobTests sees the
		// settings click drop them to y 290 and y 386.
		selection.HomeButton = Pressable(game, Picture(Make("HomeButton", canvas, 281, 482)), () => selection.HomeClicked(selection.HomeButton));
		selection.SoundButton = Pressable(game, Picture(Make("SoundButton", canvas, 281, 482)), () => selection.SoundClicked(selection.SoundButton));
	}

	/// <summary>
	/// number is a parameter, so each character's lambda keeps its own value from 1 to 4 and
	/// chacterClicked hears which character was pressed.
	/// </summary>
	static GameObject Character(Game game, SelectionScript selection, Transform canvas, int number, float x, float y)
	{
		GameObject character = Picture(Make("character" + number, canvas, x, y));
		Pressable(game, character, () => selection.chacterClicked(number));
		character.GetComponent<Button>().interactable = false;
		return character;
	}

	static void Disease(Game game)
	{
		Transform canvas = Begin(game);
		DiseaseSCript disease = Make("Disease", canvas).AddComponent<DiseaseSCript>();
		// The character starts off to the left at x -824. The popup starts at scale zero and holds
		// the Text the request appears in.
		disease.character = Picture(Make("character", canvas, -824, -349));
		disease.diseaseImage = Picture(Make("diseaseImage", canvas));
		disease.popup = Make("popup", canvas);
		disease.popup.transform.localScale = new Vector3(0, 0, 0);
		Make("diseaseText", disease.popup.transform).AddComponent<Text>();
		// next starts low at y -777; JobTests finds it at -490 once the request is done.
		disease.next = Pressable(game, Make("next", canvas, 205, -777), () => disease.NextClicked(disease.next));
		GameObject home = Make("home", canvas);
		Pressable(game, home, () => disease.homeClicked(home));
	}

	static void GamePlay(Game game)
	{
		Transform canvas = Begin(game);
		GameObject stage = Make("GamePlay", canvas);
		GamePlay1 gamePlay = stage.AddComponent<GamePlay1>();
		// game.touchTools is set after Begin has cleared it, so only this scene has one.
		game.touchTools = stage.AddComponent<TouchTools>();

		// The twelve tool buttons form three stage rows of four, all built at y -841. The first of
		// each row (sprayIcon, cottonIcon, pasteGp3) is tagged Untagged and the rest NotMove,
		// which JobTests treats as unlocked and locked.
		GameObject[] buttons = new GameObject[12];
		string[] names = { "sprayIcon", "tubeIcon", "pasteIcon", "tapeIcon", "cottonIcon", "injectionIcon", "dryiceIcon", "smallLaserIcon",
			"pasteGp3", "laserGp3", "dryIceGp3", "waterSprayGp3" };
		for (int i = 0; i < 12; i++)
		{
			// A null click leaves the button out of game.clicks; the button is listed in
			// game.tools instead.
			buttons[i] = Pressable(game, Picture(Make(names[i], canvas, rowX[i % 4], -841)), null);
			buttons[i].tag = i % 4 == 0 ? "Untagged" : "NotMove";
			game.tools.Add(buttons[i]);
		}
		// GamePlay1 gets only the first row, while CollisionScript in Part gets all twelve
		// buttons.
		gamePlay.sprayIcon = buttons[0];
		gamePlay.tubeIcon = buttons[1];
		gamePlay.pasteIcon = buttons[2];
		gamePlay.tapeIcon = buttons[3];

		// Each coordinate is a moving tool's home, where JobTests finds it after a drag:
		// movingSpray sits at (-256, -576). The particle systems ride on the spray and the water
		// tool as children.
		Transform tools = Make("tools", canvas).transform;
		Make("sprayParticles", Tool("movingSpray", tools, -256, -576).transform).AddComponent<ParticleSystem>();
		GameObject tube = Tool("movingTube", tools, -80, -453);
		// liquideTube starts at scale zero inside the tube. The syringe injSyrup carries a hidden
		// handle 90.3 below it and a hidden movingInjection.
		Picture(Make("liquideTube", tube.transform)).transform.localScale = new Vector3(0, 0, 0);
		Tool("movingPaste", tools, 69, -476);
		Tool("movingTape", tools, 226, -485);
		Tool("movingCotton", tools, -253, -482);
		GameObject syringe = Tool("injSyrup", tools, -79, -461);
		Picture(Make("handle", syringe.transform, 0, -90.3f), false);
		Picture(Make("movingInjection", syringe.transform), false);
		Tool("movingDryIce", tools, 81, -493);
		Tool("movingSmallLaser", tools, 351, -709);
		Tool("movingPasteGp3", tools, -240, -446);
		Tool("movingLaserGp3", tools, -20, -570);
		Tool("movingDryIceGp3", tools, 76, -465);
		Make("waterParticles", Tool("movingWaterGp3", tools, 199, -567).transform).AddComponent<ParticleSystem>();

		Picture(Make("handHint", canvas), false);
		GameObject hint = Make("hint", canvas);
		hint.transform.localScale = new Vector3(0, 0, 0);
		GameObject particle = Make("particle", canvas);
		for (int i = 1; i <= 3; i++)
		{
			Make("particle" + i, particle.transform).AddComponent<ParticleSystem>();
		}
		// The bar's background starts high at y 706 with an empty bar; during the treatment
		// JobTests sees it come down to 494.
		GameObject barBg = Make("BarBg", canvas, -122, 706);
		Picture(Make("bar", barBg.transform)).GetComponent<Image>().fillAmount = 0;
		GameObject clock = Make("clock", canvas, -717, 389);
		Make("clockHand", clock.transform);
		GameObject applause = Picture(Make("applause", canvas));
		applause.transform.localScale = new Vector3(0, 0, 0);
		GameObject laserPopup = Picture(Make("laserPopup", canvas));
		laserPopup.transform.localScale = new Vector3(0, 0, 0);
		Make("skeleton", canvas).AddComponent<SkeletonPositionFix>();
		GameObject home = Make("home", canvas);
		Pressable(game, home, () => gamePlay.homeClicked(home));

		// Both parts are built inactive, each with its own tattoo. Face gets the suffix 1 and Hand
		// gets 2, the values StaticVariables.randomBodyPart takes, and both share the buttons,
		// clock, particles and popups built above.
		gamePlay.Face = Part(game, canvas, "Face", 1, buttons, clock, particle, applause, laserPopup);
		gamePlay.Hand = Part(game, canvas, "Hand", 2, buttons, clock, particle, applause, laserPopup);
		// The tube has no Button, yet its click is stored. InPlay runs at click time, so the
		// squeeze goes to the tattoo of whichever body part this round uses.
		game.clicks[tube] = () => InPlay().TubeSqueezing(tube);
	}

	/// <summary>
	/// Face (1) or Hand (2), inactive: the four characters, the tattoo with its CollisionScript
	/// and the treatment's overlays.
	/// </summary>
	static GameObject Part(Game game, Transform canvas, string name, int part, GameObject[] buttons, GameObject clock, GameObject particle,
		GameObject applause, GameObject laserPopup)
	{
		GameObject body = Make(name, canvas);
		body.SetActive(false);
		for (int i = 1; i <= 4; i++)
		{
			Picture(Make("character" + i + "_" + part, body.transform), false);
		}
		// The tattoo sits 150 above the part's center, with a collider of radius 100 against the
		// tools' 40. Its name, tattoo1 or tattoo2, is what InPlay finds.
		GameObject tattoo = Picture(Make("tattoo" + part, body.transform, 0, 150));
		tattoo.AddComponent<Collider2D>().radius = 100;
		CollisionScript script = tattoo.AddComponent<CollisionScript>();
		// These fields follow the order of names in GamePlay, so buttons[5] is injectionIcon.
		// Reordering that array means changing these assignments too.
		script.sprayIcon = buttons[0];
		script.tubeIcon = buttons[1];
		script.pasteIcon = buttons[2];
		script.tapeIcon = buttons[3];
		script.cottonIcon = buttons[4];
		script.injectionIcon = buttons[5];
		script.dryIceIcon = buttons[6];
		script.smallLaserIcon = buttons[7];
		script.pasteIconGp3 = buttons[8];
		script.laserIconGp3 = buttons[9];
		script.dryIceIconGp3 = buttons[10];
		script.waterSprayIconGp3 = buttons[11];
		script.clock = clock;
		script.particle = particle;
		script.applauseImage = applause;
		script.laserImage = laserPopup;
		// Each overlay gets the part number appended: "bandage" with part 1 gives bandage1, and
		// "waterDropsGP2_" with part 2 gives waterDropsGP2_2. All of them start hidden.
		string[] overlays = { "waterDrops", "tubeLiquid", "liquidPaste", "bandage", "cottonMed", "laserWound", "waterDropsGP2_", "innerTattoo",
			"liquidPasteGP3_", "waterDropsGP3_", "laserWoundGp3_", "innerTattooGp3_" };
		foreach (string overlay in overlays)
		{
			GameObject image = Picture(Make(overlay + part, body.transform), false);
			// Only the bandage starts empty (fillAmount 0) and is pressable; its click reaches
			// DispatchTape on the tattoo of the current body part.
			if (overlay == "bandage")
			{
				image.GetComponent<Image>().fillAmount = 0;
				Pressable(game, image, () => InPlay().DispatchTape());
			}
		}
		return body;
	}

	static CollisionScript InPlay()
	{
		// The tattoo is found by name from randomBodyPart on every call, so 2 finds tattoo2. Only
		// tattoo1 and tattoo2 are built, so any other value names no built object.
		return GameObject.Find("tattoo" + StaticVariables.randomBodyPart).GetComponent<CollisionScript>();
	}

	static void Final(Game game)
	{
		Transform canvas = Begin(game);
		FinalSceneScripts final = Make("Final", canvas).AddComponent<FinalSceneScripts>();
		final.character = Picture(Make("character", canvas));
		// The final popup starts at scale zero with a disabled Grow from 0 to 1 over 0.3 s. Its
		// three particle systems stand straight under the Canvas, not under a parent as in
		// GamePlay.
		GameObject popup = Make("FinalPopup", canvas);
		popup.transform.localScale = new Vector3(0, 0, 0);
		Grow(popup, 0, 1, 0.3f);
		for (int i = 1; i <= 3; i++)
		{
			Make("particle" + i, canvas).AddComponent<ParticleSystem>();
		}
		Pressable(game, Make("home", canvas), final.HomeClicked);
	}

	/// <summary>
	/// Forgets the last scene's wiring and makes the new scene's Canvas.
	/// </summary>
	static Transform Begin(Game game)
	{
		// Clearing here stops a handler from the last scene firing, and stops its tools staying
		// listed, once new objects exist. Every builder must call Begin before Pressable or any
		// other wiring.
		game.clicks.Clear();
		game.tools.Clear();
		game.touchTools = null;
		return new GameObject("Canvas").transform;
	}

	static GameObject Make(string name, Transform parent, float x = 0, float y = 0)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		// x and y are local to parent, so a child's offset, such as playLetter1's -64, is measured
		// from its button; z is always 0.
		obj.transform.localPosition = new Vector3(x, y, 0);
		return obj;
	}

	static GameObject Picture(GameObject obj, bool enabled = true)
	{
		// Picture returns the same object so it can wrap Make; passing enabled false leaves the
		// Image present but hidden.
		obj.AddComponent<Image>().enabled = enabled;
		return obj;
	}

	/// <summary>
	/// A moving tool: a hidden Image and a collider of radius 40, at its home.
	/// </summary>
	static GameObject Tool(string name, Transform parent, float x, float y)
	{
		GameObject tool = Picture(Make(name, parent, x, y), false);
		tool.AddComponent<Collider2D>().radius = 40;
		return tool;
	}

	static GameObject Pressable(Game game, GameObject obj, System.Action click)
	{
		// The Button is always added, but a click goes into game.clicks only when it is not null.
		// A second call on the same object replaces that object's entry.
		obj.AddComponent<Button>();
		if (click != null)
		{
			game.clicks[obj] = click;
		}
		return obj;
	}

	static void Slide(GameObject obj, Vector2 from, Vector2 to, float duration)
	{
		TweenPosition tween = obj.AddComponent<TweenPosition>();
		tween.from = from;
		tween.to = to;
		tween.duration = duration;
		// The tween is left disabled, so nothing moves until something enables it.
		tween.enabled = false;
	}

	static void Grow(GameObject obj, float from, float to, float duration)
	{
		TweenScale tween = obj.AddComponent<TweenScale>();
		// One factor scales all three axes alike: 1.25 gives (1.25, 1.25, 1.25).
		tween.from = new Vector3(from, from, from);
		tween.to = new Vector3(to, to, to);
		tween.duration = duration;
		tween.enabled = false;
	}
}

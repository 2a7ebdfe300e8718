/*
 * Plays the game end to end through Play. Each test drives it with script steps such as "wait
 * 0.5", "click play" or "drag sprayIcon tattoo1 10", then checks positions, sprites, tags,
 * StaticVariables or the lines the game logged, using Play's static helpers. Play(Face) and
 * Play(Hand) fix the round's body part. Seen watches a condition over a span of play time, so
 * passing motions such as a blink are caught while they happen; During returns only the lines
 * logged by one action. Tests that start deep in the game call ToGamePlay, or start a coroutine or
 * a scene directly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>
/// One test a job of ../shared/jobs.md, run as the game runs: the example host's scenes and input,
/// the engine stand-in's frames and the scripts of src/.
/// </summary>
public class JobTests
{
	/// <summary>
	/// The sprite path prefix of the gameplay tool buttons, since sprite names are compared whole.
	/// </summary>
	const string Buttons1 = "4- Gameplay 1/buttons_1/";

	[Fact]
	public void TitleScreenRunsItsIntroStartsTheMusicAndTheAds()
	{
		Play play = new Play();
		Transform letter = Obj("playLetter1").transform;
		// The wave and the blink are watched while the intro plays rather than checked after it.
		bool waved = play.Seen(2.5f, () => letter.localPosition.y > 10);
		bool blinked = play.Seen(2, () => Sprite("character1") == "1- Main Screen/main_characters/main_char_1_eyeclose");
		play.Run("wait 0.5");
		Near(-168, -208, At("character1"));
		Near(15, -158, At("character2"));
		Near(0, 300, At("logo"));
		Assert.Equal(1, Obj("logo").transform.localScale.x, 3);
		Near(-26, -281, At("car"));
		Assert.True(waved);
		Assert.True(blinked);
		Assert.Contains("music: play BgMusic", play.Lines);
		// The title screen starts the ad SDK once, without server data, and shows one Chartboost
		// interstitial.
		Assert.Equal(1, play.Count("ad sdk: started without server data"));
		Assert.True(GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized);
		Assert.Equal(1, play.Count("ad: chartboost interstitial (Default)"));

		// A stored Sound of 1 means sound off. The next Play keeps the prefs, so its title screen
		// pauses the music and never plays it.
		PlayerPrefs.SetInt("Sound", 1);
		Play muted = new Play(keepPrefs: true);
		muted.Run("wait 0.1");
		Assert.Contains("music: pause BgMusic", muted.Lines);
		Assert.DoesNotContain("music: play BgMusic", muted.Lines);
	}

	[Fact]
	public void TitleButtonsTapThenOpenTheirPagesOrTheCarousel()
	{
		Play play = new Play();
		play.Run("wait 0.2", "click rateUs");
		Transform star = Obj("rateUsPart1").transform;
		// The star grows past 1.05 within 0.3 s of the tap, and the more icon turns below -10
		// degrees. The negative angle can show only because the Quaternion in Values.cs keeps its
		// Euler angles as given.
		Assert.True(play.Seen(0.3f, () => star.localScale.x > 1.05f));
		play.Run("wait 0.3", "click more");
		Transform spinner = Obj("moreIcon").transform;
		Assert.True(play.Seen(0.6f, () => spinner.localRotation.eulerAngles.z < -10));
		play.Run("wait 0.5", "click privacy");
		// Three clicks give two taps: rateUs and more play the tap sound, privacy does not, and
		// each opens its own page.
		Assert.Equal(2, play.Count("sound: tap"));
		Assert.Contains("url: https://store.example/rate", play.Lines);
		Assert.Contains("url: https://store.example/more-apps", play.Lines);
		Assert.Contains("url: http://studio.example/privacy.html", play.Lines);

		// The scene change lags the tap: it has not happened within 0.4 s and is done by 0.6 s.
		string[] soon = play.During(() => play.Run("click play", "wait 0.4"));
		Assert.Contains("sound: tap", soon);
		Assert.DoesNotContain("scene: SelectionScreen", soon);
		play.Run("wait 0.2");
		Assert.Contains("scene: SelectionScreen", play.Lines);
	}

	[Fact]
	public void CarouselRotatesWithOnlyTheFrontCharacterBrightBlinkingAndPickable()
	{
		Play play = new Play();
		play.Run("click play", "wait 0.6", "click right");
		// Both arrows switch off as soon as the rotation starts.
		Assert.False(Obj("right").GetComponent<Button>().interactable);
		Assert.False(Obj("left").GetComponent<Button>().interactable);
		// Neither arrow starts a second rotation while the characters move.
		play.Run("click right", "click left", "wait 0.3");
		Assert.Equal(1, StaticVariables.rightClick);
		Assert.True(Obj("right").GetComponent<Button>().interactable);
		// One step right moves each character one place on: character2 comes to the front (0,
		// -247), and character1 goes to the back spot at x 197.
		Near(0, -247, At("character2"));
		Near(-187, -361, At("character3"));
		Near(-1, -361, At("character4"));
		Near(197, -361, At("character1"));
		// Only the front character is bright (red 1 against 0.4) and pickable.
		for (int i = 1; i <= 4; i++)
		{
			Assert.Equal(i == 2 ? 1f : 0.4f, Image("character" + i).color.r);
			Assert.Equal(i == 2, Obj("character" + i).GetComponent<Button>().interactable);
		}
		string eyes = "2- Selection Screen/charactersSelection/eyeCloseSelection/eyeClose";
		// Only the front character blinks: character2's eyes-closed sprite shows within 3 s, and
		// character1's never does.
		Assert.True(play.Seen(3, () => Sprite("character2") == eyes + "2"));
		Assert.False(play.Seen(3, () => Sprite("character1") == eyes + "1"));
		// Left undoes right: character1 comes back to the front.
		play.Run("click left", "wait 0.4");
		Near(0, -247, At("character1"));
		Near(-187, -361, At("character2"));
	}

	[Fact]
	public void SettingsDropTheButtonsAndSoundFlipsTheMusicAndIsKept()
	{
		Play play = new Play();
		play.Run("click play", "wait 0.6", "click SettingButton");
		// The settings button stays off while the other two move. After 0.4 s Home has dropped 192
		// to y 290, and Sound has dropped 96 to y 386.
		Assert.False(Obj("SettingButton").GetComponent<Button>().interactable);
		play.Run("wait 0.4");
		Near(281, 290, At("HomeButton"));
		Near(281, 386, At("SoundButton"));
		Assert.True(Obj("SettingButton").GetComponent<Button>().interactable);
		// Sound turns the music off, stores Sound 1 and shows the off sprite; a second settings
		// click raises both buttons back to 482.
		Assert.Contains("music: pause BgMusic", play.During(() => play.Run("click SoundButton")));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("2- Selection Screen/sound_off_button", Sprite("SoundButton"));
		play.Run("click SettingButton", "wait 0.4");
		Near(281, 482, At("HomeButton"));
		Near(281, 482, At("SoundButton"));

		// After a restart with kept prefs, the selection screen opens with the music paused and
		// the off sprite. A click turns sound back on and stores 0.
		Play restarted = new Play(keepPrefs: true);
		restarted.Run("click play", "wait 0.6");
		Assert.Contains("music: pause BgMusic", restarted.Lines);
		Assert.Equal("2- Selection Screen/sound_off_button", Sprite("SoundButton"));
		Assert.Contains("music: play BgMusic", restarted.During(() => restarted.Run("click SoundButton")));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("2- Selection Screen/sound_on_button", Sprite("SoundButton"));
	}

	[Fact]
	public void PickingTheFrontCharacterChoosesABodyPartShowsAnAdAndOpensTheRequest()
	{
		// Play(Hand) fixes the body part the pick draws, so randomBodyPart must come out as Hand.
		Play play = new Play(Hand);
		play.Run("click play", "wait 1.2", "click right", "wait 0.4");
		string[] picked = play.During(() => play.Run("click character2"));
		Assert.Equal(2, StaticVariables.characterSelect);
		Assert.Equal(Hand, StaticVariables.randomBodyPart);
		Assert.Contains("sound: charSelect", picked);
		Assert.Contains("ad: admob interstitial", picked);
		Assert.Contains("scene: DiseaseScene", picked);

		// Picked sooner, 0.6 s after play against 1.2 s plus a rotation, the ad is the alternate
		// interstitial (AdFail) and not AdMob.
		Play early = new Play(Face);
		early.Run("click play", "wait 0.6");
		string[] quick = early.During(() => early.Run("click character1"));
		Assert.Equal(Face, StaticVariables.randomBodyPart);
		Assert.Contains("ad: alternate interstitial (AdFail)", quick);
		Assert.DoesNotContain("ad: admob interstitial", quick);
	}

	[Fact]
	public void RequestScreenSlidesTheCharacterInTypesTheRequestThenOffersNext()
	{
		Play play = new Play(Face);
		play.Run("click play", "wait 0.6", "click character1", "wait 3");
		// After 3 s the character has slid in from x -824 to -123 and the popup has grown to 0.73.
		// The request is only partly typed, and next is still low at -777.
		Near(-123, -349, At("character"));
		Assert.Equal(0.73f, Obj("popup").transform.localScale.x, 3);
		Text request = Obj("diseaseText").GetComponent<Text>();
		string partial = request.text;
		Near(205, -777, At("next"));
		// Another 18 s finish the typing: the full text begins with what was shown before, and
		// next has risen to -490.
		play.Run("wait 18");
		Assert.NotEmpty(partial);
		Assert.StartsWith(partial, request.text);
		Assert.EndsWith("'No Visible Tattoos' policy.", request.text);
		Near(205, -490, At("next"));
		string[] next = play.During(() => play.Run("click next", "wait 0.6"));
		Assert.Contains("sound: tap", next);
		Assert.Contains("scene: GamePlay1", next);
	}

	[Fact]
	public void GamePlayShowsThePickedCharacterWithATattooAndUnlocksOnlyTheSpray()
	{
		Play play = new Play(Hand);
		// With Hand, only the Hand part is active, and only the picked character's picture shows.
		play.ToGamePlay();
		Assert.False(Obj("Face").activeSelf);
		Assert.True(Obj("Hand").activeSelf);
		Assert.True(Image("character1_2").enabled);
		Assert.False(Image("character2_2").enabled);
		// randomTatoo picks the tattoo sprite, one of tattu1 to tattu5.
		Assert.InRange(StaticVariables.randomTatoo, 1, 5);
		Assert.Equal("4- Gameplay 1/tattu" + StaticVariables.randomTatoo, Sprite("tattoo2"));
		string[] row = { "sprayIcon", "tubeIcon", "pasteIcon", "tapeIcon" };
		float[] x = { -243, -81, 78, 244 };
		// The stage-one row has risen from -841 to -486 with only the spray unlocked; the
		// stage-two row stays at -841.
		for (int i = 0; i < 4; i++)
		{
			Near(x[i], -486, At(row[i]));
			Assert.Equal(i == 0 ? "Untagged" : "NotMove", Tag(row[i]));
		}
		Near(-243, -841, At("cottonIcon"));
	}

	[Fact]
	public void AnUnlockedToolFollowsThePointerAndFliesHomeALockedOneOnlyPops()
	{
		Play play = new Play();
		play.ToGamePlay();
		// Pressing an unlocked button empties its sprite and shows the moving tool, which then
		// follows the pointer in world position. After release the tool flies home within 0.6 s
		// and hides, and the button gets its sprite back.
		play.game.Press("sprayIcon");
		Assert.Equal(Buttons1 + "empty_button", Sprite("sprayIcon"));
		Assert.True(Image("movingSpray").enabled);
		play.game.Move(new Vector3(100, -200, 0));
		Near(100, -200, Obj("movingSpray").transform.position);
		play.game.Release();
		play.Run("wait 0.6");
		Near(-256, -576, At("movingSpray"));
		Assert.False(Image("movingSpray").enabled);
		Assert.Equal(Buttons1 + "spray_button", Sprite("sprayIcon"));

		// A locked button only pops past 1.05 in scale. The moving tube stays home and hidden, and
		// the button keeps no sprite, since Scenes gives it none.
		Transform tube = Obj("tubeIcon").transform;
		play.game.Press("tubeIcon");
		Assert.True(play.Seen(0.2f, () => tube.localScale.x > 1.05f));
		play.game.Move(new Vector3(100, -200, 0));
		play.game.Release();
		Near(-80, -453, At("movingTube"));
		Assert.False(Image("movingTube").enabled);
		Assert.Null(Sprite("tubeIcon"));
	}

	[Fact]
	public void StageOneTakesSprayTubePasteAndTapeThenTheBandageOff()
	{
		Play play = new Play(Face);
		play.ToGamePlay();
		// The number after a drag repeats it: the spray needs ten hits (RuleTests shows the tenth
		// locks it). The 8 s waits come before each next tool is dragged.
		play.Run("drag sprayIcon tattoo1 10");
		Assert.True(StaticVariables.waterOpacity >= 1);
		play.Run("wait 8", "drag tubeIcon tattoo1");
		// Dropped on the tattoo, the tube parks at (-11, -217). Eleven clicks squeeze it until
		// startTubeApplying is set, and 202 rubs set OnMouseDragBool.
		Near(-11, -217, At("movingTube"));
		for (int i = 0; i < 11; i++)
		{
			play.Run("click movingTube");
		}
		Assert.True(StaticVariables.startTubeApplying);
		play.Run("wait 1", "rub tattoo1 202");
		Assert.True(StaticVariables.OnMouseDragBool);
		play.Run("wait 8", "drag pasteIcon tattoo1 10");
		Assert.True(StaticVariables.liquidPasteHandOpacity >= 1);
		// The tape fills the bandage within 5.5 s. After 8 s more, twelve clicks leave it at 0;
		// that is more than the ten 0.1 steps a full bandage needs (RuleTests).
		play.Run("wait 8", "drag tapeIcon tattoo1", "wait 5.5");
		Assert.Equal(1, Image("bandage1").fillAmount);
		play.Run("wait 8");
		for (int i = 0; i < 12; i++)
		{
			play.Run("click bandage1");
		}
		Assert.Equal(0, Image("bandage1").fillAmount);
		// 4.5 s after the bandage comes off, stage two begins: the first row drops back to -841
		// and the cotton row rises to -486.
		play.Run("wait 4.5");
		Assert.Equal(2, StaticVariables.gameplayNo);
		Near(-243, -841, At("sprayIcon"));
		Near(-243, -486, At("cottonIcon"));
	}

	[Fact]
	public void StageTwoTakesCottonInjectionDryIceAndSmallLaser()
	{
		Play play = new Play(Hand);
		play.ToGamePlay();
		// How stage one ends once the bandage is off.
		Tattoo().StartCoroutine("ChangeScene");
		// The handle takes 25 drags to finish the injection. The dry ice and the small laser take
		// ten hits each, and 2.5 s later the stage ends.
		play.Run("wait 4.5", "drag cottonIcon tattoo2 10", "wait 8", "drag injectionIcon tattoo2", "wait 1", "drag handle 25", "wait 1");
		Assert.True(StaticVariables.injectionAnimFinishBool);
		play.Run("drag dryiceIcon tattoo2 10", "wait 8", "drag smallLaserIcon tattoo2 10", "wait 2.5");
		Assert.Equal(3, StaticVariables.gameplayNo);
	}

	[Fact]
	public void StageThreeTakesPasteLaserDryIceAndWaterThenTheFinalScreen()
	{
		Play play = new Play(Face);
		play.ToGamePlay();
		// How stage two ends once the small laser is back.
		StaticVariables.gameplayNo = 2;
		Tattoo().StartCoroutine("ChangeScene");
		// The water spray takes 11 hits against the others' 10, its last one landing below zero
		// (RuleTests). The final screen does not come at once, but it has come within 4 s.
		play.Run("wait 4.5", "drag pasteGp3 tattoo1 10", "wait 8", "drag laserGp3 tattoo1 10", "wait 1.5", "drag dryIceGp3 tattoo1 10",
			"wait 1.5", "drag waterSprayGp3 tattoo1 11");
		Assert.DoesNotContain("scene: FinalScreen", play.Lines);
		play.Run("wait 4");
		Assert.Contains("scene: FinalScreen", play.Lines);
	}

	[Fact]
	public void TheBarPopupsAndFaceFollowTheTreatment()
	{
		Play play = new Play(Face);
		play.ToGamePlay();
		string face = "4- Gameplay 1/Expressions/Character_1_1/char_1_";
		Assert.True(play.Seen(3, () => Sprite("character1_1") == face + "eyeclose"));
		// Three spray hits bring the bar down from y 706 to 494 at 0.12 full and turn the face to
		// a smile. Seven more finish the spray and grow the applause to scale 1.
		play.Run("drag sprayIcon tattoo1 3", "wait 0.5");
		Near(-122, 494, At("BarBg"));
		Assert.Equal(0.12f, Image("bar").fillAmount, 3);
		Assert.True(play.Seen(3, () => Sprite("character1_1") == face + "smile"));
		play.Run("drag sprayIcon tattoo1 7");
		Assert.True(play.Seen(0.5f, () => Obj("applause").transform.localScale.x > 0.9f));
		Assert.Equal(1, Obj("applause").transform.localScale.x, 3);
		play.Run("wait 2");
		// 2 s later the bar is back at 706 and empty.
		Near(-122, 706, At("BarBg"));
		Assert.Equal(0, Image("bar").fillAmount);

		Tattoo().StartCoroutine("ChangeScene");
		play.Run("wait 4.5");
		// The small laser is unlocked by hand, which skips stage two's earlier tools; its hit
		// shows the laser popup and a sad face.
		Obj("smallLaserIcon").tag = "Untagged";
		play.Run("drag smallLaserIcon tattoo1");
		Assert.True(play.Seen(2, () => Obj("laserPopup").transform.localScale.x > 0.5f));
		Assert.True(play.Seen(3, () => Sprite("character1_1") == face + "sad"));
	}

	[Fact]
	public void FinalScreenShowsTheCharacterThePopupParticlesAndAnAd()
	{
		Play play = new Play();
		// The final scene is loaded straight away with characterSelect 2. The first visit shows
		// the alternate ad, the character's tattoo sprite and then a blink; the popup reaches
		// scale 1, and the particles start in the order 1, 3, 2.
		StaticVariables.characterSelect = 2;
		Application.LoadLevel("FinalScreen");
		play.Run("wait 0.1");
		Assert.Contains("ad: alternate interstitial (AdFail)", play.Lines);
		Assert.Equal("Final Screen/TattooChar2", Sprite("character"));
		Assert.True(play.Seen(2, () => Sprite("character") == "Final Screen/eyeClose2"));
		play.Run("wait 2");
		Assert.Equal(1, Obj("FinalPopup").transform.localScale.x);
		string[] particles = play.Lines.Where(l => l.StartsWith("particles:")).ToArray();
		Assert.Equal(new[] { "particles: particle1", "particles: particle3", "particles: particle2" }, particles);

		// A second visit in the same run shows a Unity Ads video instead.
		play.Run("click home", "wait 1.2");
		Application.LoadLevel("FinalScreen");
		Assert.Contains("ad: unity ads video", play.During(() => play.Run("wait 0.1")));
	}

	[Fact]
	public void HomeTapsResetsTheRoundAndGoesBackToTheCarousel()
	{
		Play play = new Play(Face);
		play.Run("click play", "wait 0.6", "click right", "wait 0.4");
		string[] fromSelection = play.During(() => play.Run("click HomeButton", "wait 0.1"));
		// Keeping the lines that start with "s" picks out the sound and scene lines. Home on the
		// selection screen goes to Splash and resets rightClick, and the ad SDK has still started
		// only once.
		Assert.Equal(new[] { "sound: tap", "scene: Splash" }, fromSelection.Where(l => l.StartsWith("s")).Take(2));
		Assert.Equal(0, StaticVariables.rightClick);
		Assert.Equal(1, play.Count("ad sdk: started without server data"));

		play.Run("click play", "wait 0.6", "click character1", "wait 0.1");
		string[] fromRequest = play.During(() => play.Run("click home", "wait 0.6"));
		Assert.Equal(new[] { "sound: tap", "scene: SelectionScreen" }, fromRequest.Where(l => l.StartsWith("s")));

		play.Run("click character1", "wait 0.1", "click next", "wait 3.6", "drag sprayIcon tattoo1 3");
		Assert.True(StaticVariables.waterOpacity > 0);
		string[] fromGame = play.During(() => play.Run("click home", "wait 0.6"));
		Assert.Equal(new[] { "sound: tap", "scene: SelectionScreen" }, fromGame.Where(l => l.StartsWith("s")));
		// Home from gameplay resets the round, so the water opacity built up by three spray hits
		// is 0 again.
		Assert.Equal(0, StaticVariables.waterOpacity);

		// gameplayNo is set to 4 by hand, and home from the final screen brings it back to 1.
		StaticVariables.gameplayNo = 4;
		Application.LoadLevel("FinalScreen");
		play.Run("wait 0.1");
		string[] fromFinal = play.During(() => play.Run("click home"));
		Assert.Equal(new[] { "sound: tap", "scene: SelectionScreen" }, fromFinal.Where(l => l.StartsWith("s")));
		Assert.Equal(1, StaticVariables.gameplayNo);
	}

	[Fact]
	public void EachSoundEffectNumberPlaysItsClip()
	{
		Play play = new Play();
		play.Run("wait 0.1");
		SoundEffects effects = GameObject.Find("SoundEffects").GetComponent<SoundEffects>();
		// Index i of clips is the name audioClipSound(i) plays. Index 3 has none and is skipped
		// here; RuleTests shows it plays nothing.
		string[] clips = { "applyingGel", "tap", "chime", null, "cottonBud", "injection", "laser1", "laser2", "popupSound", "charSelect", "spray", "woop", "beep" };
		for (int number = 0; number < clips.Length; number++)
		{
			if (clips[number] != null)
			{
				// The lambda reads number while the loop still holds that value, because During
				// runs it at once; each call must log exactly one sound line.
				string[] played = play.During(() =>
				{
					effects.audioClipSound(number, 0.1f);
					play.Run("wait 0.1");
				});
				Assert.Equal(new[] { "sound: " + clips[number] }, played.Where(l => l.StartsWith("sound:")));
			}
		}
	}

	[Fact]
	public void QuitReachesTheAdSdkOnPhonesOnly()
	{
		Play play = new Play();
		play.Run("wait 0.1");
		// Quit reaches the ad SDK only once Android or iPhone is set as the platform.
		Assert.DoesNotContain("ad sdk: quit", play.During(play.game.Quit));
		Application.platform = RuntimePlatform.Android;
		Assert.Contains("ad sdk: quit", play.During(play.game.Quit));
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Contains("ad sdk: quit", play.During(play.game.Quit));
	}
}

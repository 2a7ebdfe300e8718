/*
 * Checks, one at a time, the rules the JobTests flows rely on: the reset of StaticVariables, the
 * clock chain that locks a tool and unlocks the next, the hit counts that finish a tool, when the
 * bandage comes off, which sound numbers play, that the carousel cycles in four steps, and which
 * request text each body part gets. Most tests jump into gameplay with ToGamePlay, then set tags,
 * StaticVariables or coroutines by hand to reach one case.
 */
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void ResetBringsAPlayedRoundBackToTheValuesANewRoundStartsWith()
	{
		FieldInfo[] fields = typeof(StaticVariables).GetFields(BindingFlags.Public | BindingFlags.Static);
		// The values as declared, which a new round starts with: read from a fresh load of src/.
		Assembly fresh = new AssemblyLoadContext("fresh", true).LoadFromAssemblyPath(typeof(StaticVariables).Assembly.Location);
		object[] start = fresh.GetType("StaticVariables").GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => f.GetValue(null)).ToArray();
		foreach (FieldInfo field in fields)
		{
			object value = field.GetValue(null);
			// Every bool is flipped, every int raised by 3 and every float by 0.7, so each field
			// moves off its start (an int declared 0 becomes 3). Other types, such as string
			// arrays, are left alone.
			if (value is bool flag)
			{
				field.SetValue(null, !flag);
			}
			else if (value is int number)
			{
				field.SetValue(null, number + 3);
			}
			else if (value is float amount)
			{
				field.SetValue(null, amount + 0.7f);
			}
		}
		StaticVariables.resetVariables();
		for (int i = 0; i < fields.Length; i++)
		{
			// The one documented difference: a reset round starts on the face.
			object expected = fields[i].Name == "randomBodyPart" ? 1 : start[i];
			// String arrays pass without comparison, since the fresh load holds different array
			// objects. randomBodyPart must become 1, the face, whatever it started as.
			Assert.True(expected is string[] || Equals(expected, fields[i].GetValue(null)), fields[i].Name);
		}
	}

	[Fact]
	public void EachToolsClockLocksItAndUnlocksTheNextInItsStage()
	{
		Play play = new Play(Face);
		play.ToGamePlay();
		CollisionScript tattoo = Tattoo();
		// Each pair is a tool and the next one: ClockMoveOut on the tool locks it to NotMove and
		// unlocks the next within 0.5 s. tapeIcon, the last tool of stage one, only locks.
		string[][] steps =
		{
			new[] { "sprayIcon", "tubeIcon" }, new[] { "tubeIcon", "pasteIcon" }, new[] { "pasteIcon", "tapeIcon" },
			new[] { "cottonIcon", "injectionIcon" }, new[] { "injectionIcon", "dryiceIcon" }, new[] { "dryiceIcon", "smallLaserIcon" },
			new[] { "pasteGp3", "laserGp3" }
		};
		foreach (string[] step in steps)
		{
			tattoo.StartCoroutine("ClockMoveOut", Obj(step[0]));
			play.Run("wait 0.5");
			Assert.Equal("NotMove", Tag(step[0]));
			Assert.Equal("Untagged", Tag(step[1]));
		}
		tattoo.StartCoroutine("ClockMoveOut", Obj("tapeIcon"));
		play.Run("wait 0.5");
		Assert.Equal("NotMove", Tag("tapeIcon"));

		// The syringe, and stage three's laser and dry ice, run no clock: their return unlocks.
		Obj("injectionIcon").tag = "Untagged";
		// dryiceIcon is locked first, so its unlock can be seen to come from InjectionMoveBack,
		// which acts at once with no wait.
		Obj("dryiceIcon").tag = "NotMove";
		GameObject.Find("GamePlay").GetComponent<TouchTools>().InjectionMoveBack();
		Assert.Equal("NotMove", Tag("injectionIcon"));
		Assert.Equal("Untagged", Tag("dryiceIcon"));
		StaticVariables.gameplayNo = 3;
		tattoo.StartCoroutine("MoveBackMovingObject", Obj("movingLaserGp3"));
		play.Run("wait 1");
		Assert.Equal("Untagged", Tag("dryIceGp3"));
		tattoo.StartCoroutine("MoveBackMovingObject", Obj("movingDryIceGp3"));
		play.Run("wait 1");
		Assert.Equal("Untagged", Tag("waterSprayGp3"));
	}

	[Fact]
	public void AToolFinishesOnItsLastHitAndTheWaterSprayOnlyBelowZero()
	{
		Play play = new Play(Face);
		play.ToGamePlay();
		// Nine hits leave the spray unlocked, and the tenth locks it.
		play.Run("drag sprayIcon tattoo1 9", "wait 0.6");
		Assert.Equal("Untagged", Tag("sprayIcon"));
		play.Run("drag sprayIcon tattoo1");
		Assert.Equal("NotMove", Tag("sprayIcon"));

		StaticVariables.gameplayNo = 3;
		Obj("waterSprayGp3").tag = "Untagged";
		// From 0.1, one water hit reaches 0 and still leaves the spray unlocked; only the next
		// hit, below zero, locks it.
		StaticVariables.waterDrierOpacityGp3 = 0.1f;
		play.Run("drag waterSprayGp3 tattoo1", "wait 0.6");
		Assert.Equal(0, StaticVariables.waterDrierOpacityGp3);
		Assert.Equal("Untagged", Tag("waterSprayGp3"));
		play.Run("drag waterSprayGp3 tattoo1");
		Assert.Equal("NotMove", Tag("waterSprayGp3"));
	}

	[Fact]
	public void TheBandageComesOffOnlyAfterTheTapesClock()
	{
		Play play = new Play(Face);
		play.ToGamePlay();
		Obj("tapeIcon").tag = "Untagged";
		// Within 5.5 s of the tape the bandage is full, yet a click then does nothing; only after
		// 8 s more does a click take 0.1 off.
		play.Run("drag tapeIcon tattoo1", "wait 5.5", "click bandage1");
		Assert.Equal(1, Image("bandage1").fillAmount);
		play.Run("wait 8", "click bandage1");
		Assert.Equal(0.9f, Image("bandage1").fillAmount, 3);
	}

	[Fact]
	public void SoundEffectThreeAndNumbersOutsideZeroToTwelvePlayNothingNorDoesAnyWhileSoundIsOff()
	{
		Play play = new Play();
		play.Run("wait 0.1");
		SoundEffects effects = GameObject.Find("SoundEffects").GetComponent<SoundEffects>();
		// 3, -1 and 13 play nothing. With Sound stored as 1, number 1 plays nothing either, so no
		// sound line is logged at all.
		foreach (int number in new[] { 3, -1, 13 })
		{
			effects.audioClipSound(number, 0);
			play.Run("wait 0.1");
		}
		PlayerPrefs.SetInt("Sound", 1);
		effects.audioClipSound(1, 0);
		play.Run("wait 0.1");
		Assert.DoesNotContain(play.Lines, l => l.StartsWith("sound:"));
	}

	[Fact]
	public void FourStepsEitherWayBringTheCarouselBackToItsStart()
	{
		Play play = new Play();
		play.Run("click play", "wait 0.6");
		string[] characters = { "character1", "character2", "character3", "character4" };
		Vector3[] start = characters.Select(At).ToArray();
		foreach (string arrow in new[] { "right", "left" })
		{
			for (int i = 0; i < 4; i++)
			{
				play.Run("click " + arrow, "wait 0.4");
				// Right brings character2, 3, 4 and then 1 to the front; left brings character4,
				// 3, 2 and then 1. After four steps each character stands where it started, and
				// both counters are back to 0.
				Near(0, -247, At(i == 3 ? "character1" : characters[arrow == "right" ? i + 1 : 3 - i]));
			}
			for (int i = 0; i < 4; i++)
			{
				Near(start[i].x, start[i].y, At(characters[i]));
			}
		}
		Assert.Equal(0, StaticVariables.rightClick);
		Assert.Equal(0, StaticVariables.leftClick);
	}

	[Fact]
	public void TheRequestNamesThePickedCharacterAndTheFaceOrTheHand()
	{
		// asked is indexed by part number, 1 for Face and 2 for Hand, so index 0 stays empty. 21 s
		// lets the request for character2 finish typing.
		string[] asked = new string[3];
		foreach (int part in new[] { Face, Hand })
		{
			Play play = new Play(part);
			play.Run("click play", "wait 0.6", "click right", "wait 0.4", "click character2", "wait 21");
			asked[part] = Obj("diseaseText").GetComponent<UnityEngine.UI.Text>().text;
		}
		Assert.StartsWith("Hi! My name is Tom, please remove tattoo from my face", asked[Face]);
		Assert.EndsWith("policy.", asked[Face]);
		Assert.StartsWith("Hi! My name is Tom, I want to remove tattoo from my hand", asked[Hand]);
		Assert.EndsWith("touch ups..", asked[Hand]);
	}
}

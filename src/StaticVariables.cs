/*
 * Holds game state in static fields, which keep their values across scene loads, so scripts share
 * them without holding a reference to any instance. SkeletonPositionFix reads randomBodyPart and
 * randomTatoo from here. resetVariables restores starting values.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour
{
	
	public static int gameplayNo = 1;
    public static bool character1onTop = false;
    public static bool character2onTop = false;
    public static bool character3onTop = false;
	
	//gameplay 1
	public static int characterSelect = 1;
	/// <summary>
	/// Starts at 2, but resetVariables sets it to 1. SkeletonPositionFix places its object
	/// differently for 1 and 2, so after a reset the position differs from a fresh launch until
	/// something assigns a new value.
	/// </summary>
	public static int randomBodyPart = 2;
	public static int randomTatoo = 1;
	public static int rightClick;
	public static int leftClick;
	/// <summary>
	/// Not touched by resetVariables, so any change to it lasts until the app restarts.
	/// </summary>
	public static string[] namesArray = new string[] { "James", "Tom" ,"Sarah" ,"Alice"};
	public static bool changeSceneBoolGp1 = false;
	public static bool changeSceneBoolGp2 = false;
	public static bool changeSceneBoolGp3 = false;
	
	public static float waterOpacity = 0;
	public static float tubeLiquideScaleX = 0;
	public static float tubeLiquideScaleY = 0;
	public static float tubeLiquideOpacity = 1;
	public static float tubeLiquideHandOpacity = 0;
	public static float liquidPasteHandOpacity = 0;
	public static bool movingTapeBool = false;
	public static bool movingTubeRotBool = false;
	public static bool isTissueApplyingDone1 = false;
	public static bool isTissueApplyingDone2 = false;
	public static bool OnMouseDragBool = false;
	public static bool startTubeApplying = false;
	public static float cottonLiqOpacity = 0;
	public static bool tempBool = true;
	
	//gameplay 2
	public static bool injHandleBool= false;
	public static bool movingInjectionBool= false;
	public static bool injectionAnimFinishBool= false;
    public static float waterOpacityGp2 = 0;
    public static float smallLaserOpacity = 0;
    public static float originalTattooOpacity = 0.5f;
	public static bool laserPopupBoolGp2 = false;
	
	//gameplay 3
	public static float pasteOpacityGp3 = 0;
    public static float laserOpacityGp3 = 0;
    public static float brownTattooOpacity = 0.5f;
	public static float waterOpacityGp3 = 0;
	public static float waterDrierOpacityGp3 = 1;
	public static float waterDrierOpacityGp3Bar = 0;
	public static bool laserPopupBoolGp3 = false;
	public static bool sadAnimationBool = false;
	public static bool smileAnimationBool = false;
	public static bool isBusy= false;
	/// <summary>
	/// Assigns every field except namesArray. The values match the initializers above apart from
	/// randomBodyPart, and rightClick and leftClick return to 0, their implicit default. A new
	/// static field needs a line here too, or it carries over into the next play.
	/// </summary>
	public static void resetVariables()
	{
		gameplayNo = 1;
		isBusy = false;
		character1onTop = false;
        character2onTop = false;
        character3onTop = false;
        rightClick = 0;
        leftClick = 0;
        characterSelect = 1;
        randomBodyPart = 1;
        randomTatoo = 1;
        changeSceneBoolGp1 = false;
        changeSceneBoolGp2 = false;
        changeSceneBoolGp3 = false;
        waterOpacity = 0;
        tubeLiquideScaleX = 0;
        tubeLiquideScaleY = 0;
        tubeLiquideOpacity = 1;
        tubeLiquideHandOpacity = 0;
        liquidPasteHandOpacity = 0;
        movingTapeBool = false;
        movingTubeRotBool = false;
        isTissueApplyingDone1 = false;
        isTissueApplyingDone2 = false;
        OnMouseDragBool = false;
        startTubeApplying = false;
        cottonLiqOpacity = 0;
        tempBool = true;
		
		//gameplay2
		injHandleBool= false;
		movingInjectionBool= false;
		injectionAnimFinishBool= false;
        waterOpacityGp2 = 0;
        smallLaserOpacity = 0;
        originalTattooOpacity = 0.5f;
		laserPopupBoolGp2 = false;
		
		//gameplay3
		pasteOpacityGp3 = 0;
        laserOpacityGp3 = 0;
        brownTattooOpacity = 0.5f;
		waterOpacityGp3 = 0;
		waterDrierOpacityGp3 = 1;
		waterDrierOpacityGp3Bar = 0;
		laserPopupBoolGp3 = false;
		sadAnimationBool = false;
		smileAnimationBool = false;
	}
}

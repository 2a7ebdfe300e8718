/*
 * Logs the start position and tattoo index, then each LateUpdate pins this object to a fixed
 * position chosen by StaticVariables.randomBodyPart.
 */
using UnityEngine;

public class SkeletonPositionFix : MonoBehaviour {

	// Use this for initialization
	void Start () {
        print("Pos" + transform.position);
        print("randomTatoo :" + StaticVariables.randomTatoo);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
	void LateUpdate()
	{
        // Any value other than 1 or 2 leaves the position untouched.
        if (StaticVariables.randomBodyPart == 1)
        {
            transform.position = new Vector3(0.67f, -1.55f, 0);
        }
        else if (StaticVariables.randomBodyPart == 2)
        {
            transform.position = new Vector3(0.52f, 1.66f, 0);
        }
	}
}

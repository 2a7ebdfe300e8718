using UnityEngine;

/// <summary>
/// Keeps its GameObject alive across scene loads, so objects looked up by name, such as
/// SoundEffects, can be found in later scenes.
/// </summary>
public class DontDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.transform.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class audioacces : MonoBehaviour {

	// Use this for initialization

	void Start () {
	
		// Needs a Camera on this object; the AudioListener is enabled only if one is present.
		camera.enabled=true;
		if(gameObject.GetComponent<AudioListener> ()!=null)
		{
			gameObject.GetComponent<AudioListener>().enabled=true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

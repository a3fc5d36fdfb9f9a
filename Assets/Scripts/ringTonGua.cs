/*
 * When a Player-tagged object enters, sets the ringTonguaFlag on OtherScripts, found in Start,
 * then turns this object off.
 */
using UnityEngine;

public class ringTonGua : MonoBehaviour {

	// Use this for initialization
	OtherScripts otherScripts;
	void Start () {
		otherScripts=(OtherScripts)FindObjectOfType(typeof(OtherScripts));
	}

	void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag == "Player")
		{
			otherScripts.ringTonguaFlag=true;
			gameObject.SetActive(false);
		}
	}
}

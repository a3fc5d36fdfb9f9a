/*
 * Finds a DamageManager in Start, and on a collision with a wheel-tagged object logs that object's
 * tag and name.
 */
using UnityEngine;

public class wheelcll : MonoBehaviour {

	DamageManager damageMG;
	// Use this for initialization
	void Start () {
		damageMG = (DamageManager)FindObjectOfType(typeof(DamageManager));
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		if(collision.transform.tag == "wheel" )
		{
			Debug.Log(collision.transform.tag+collision.transform.name);
		}
	}
}

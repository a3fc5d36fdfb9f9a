/*
 * Static triggered becomes 1 when any collider enters and 0 when one exits.
 */
using UnityEngine;

public class groundtrigger : MonoBehaviour {

public static float triggered = 0f;
	
	void OnTriggerEnter(Collider other) 
	{
		
				triggered = 1;
		
	}
	
	void OnTriggerExit(Collider other) 
	{
		triggered = 0;
	}
	



}

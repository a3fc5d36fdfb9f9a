using UnityEngine;

public class hitcollision : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		// Touching anything tagged Scene sets the time bomb flag; nothing here clears it.
		if(collision.transform.tag=="Scene")
		{
		GlobalScripts.timebombflag=true;
		}
	}
}

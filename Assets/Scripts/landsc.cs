using UnityEngine;
public class landsc : MonoBehaviour {

	// Use this for initialization
	void Start () {		
		// Cleared on load so a value left in the static global does not carry into this scene.
		GlobalScripts.ussflag =false ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag == "Player") 
		{
			GlobalScripts.ussflag =true ;
		}
	}
}

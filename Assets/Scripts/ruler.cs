using UnityEngine;

public class ruler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A value of 0 is treated as 1. Height is 580 - (z - 1) * 2, so 11 gives 560.
		if(GlobalScripts.ruler_rot_Z == 0)
			{ 
			GlobalScripts.ruler_rot_Z = 1;
			}
		transform.localPosition=new Vector3 (transform.localPosition.x,580-((GlobalScripts.ruler_rot_Z-1)*2),transform.localPosition.z);
	}
}

using UnityEngine;

public class campos : MonoBehaviour {
	// Use this for initialization
	public GameObject tarwater;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the water under this object horizontally, pinned at height 0.
		tarwater.transform.position=new Vector3(transform.position.x,0,transform.position.z);
	}
}

using UnityEngine;

public class SkyDompos : MonoBehaviour {
	public Transform Cmapos;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Follows Cmapos every frame; if none is assigned, the object stays where it is.
		if(Cmapos != null)
		{
			transform.position = Cmapos.position;
		
		}
	}
}

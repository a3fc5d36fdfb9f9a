/*
 * When something collides whose tag is listed in Tag, advances patcl by one second of simulation.
 */
using UnityEngine;

public class startlandHit : MonoBehaviour {
	public string [] Tag;
	public ParticleSystem patcl;
	void Start () {
		
	}
	

	void Update () {
		
	}

	void OnCollisionEnter(Collision collision) 
	{
		bool status = false;
		for(int i=0; i< Tag.Length; i++)
		{
			if(collision.gameObject.tag == Tag[i])
			{
				status = true;
			}
		}
		if(status)
		{

			patcl.Simulate(1);
		}
		
	}
}

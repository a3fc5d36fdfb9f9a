using UnityEngine;

/// <summary>
/// Patrols between fst and snd; lok false means heading for fst, true means heading for snd.
/// </summary>
public class DogFight : MonoBehaviour
{

	public GameObject player;
	public GameObject MainCamera;
	public GameObject fst;
	public GameObject snd;
	/// <summary>
	/// Units per second: speed 2 at 50 frames per second moves 0.04 per frame.
	/// </summary>
	public float speed;
	public bool lok;



	// Use this for initialization
	void Start ()
	{
		lok = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (player != null && gameObject != null) 
		{
			if (lok == false) 
			{
				//Makes the NPC_shirt object face towards fst location.
				transform.LookAt (fst.transform);
				//Moves the NPC towards the fst location @ the indicated speed. 
				transform.position = Vector3.MoveTowards (transform.position, fst.transform.position, speed * Time.deltaTime);
			} else {
				//Makes the NPC_shirt object face towards snd location.
				transform.LookAt (snd.transform);
				//Moves the NPC towards the snd location @ the indicated speed. 
				transform.position = Vector3.MoveTowards (transform.position, snd.transform.position, speed * Time.deltaTime);
			}
			
			// MoveTowards lands exactly on the target once it is within one step, so these
			// equality checks do trigger on arrival.
			if (transform.position == snd.transform.position) {
				lok = false;
			}
			
			if (transform.position == fst.transform.position) {
				lok = true;
			}

		}


	}

	/// <summary>
	/// Moves one frame's worth of distance per call, since the step uses Time.deltaTime.
	/// </summary>
	public void moveFun() {
				if (player != null && gameObject != null) {
						if (lok == false) {
								//Makes the NPC_shirt object face towards fst location.
								transform.LookAt (fst.transform);
								//Moves the NPC towards the fst location @ the indicated speed. 
								transform.position = Vector3.MoveTowards (transform.position, fst.transform.position, speed * Time.deltaTime);
						} else {
								//Makes the NPC_shirt object face towards snd location.
								transform.LookAt (snd.transform);

								//Moves the NPC towards the snd location @ the indicated speed. 
								transform.position = Vector3.MoveTowards (transform.position, snd.transform.position, speed * Time.deltaTime);
						}

						if (transform.position == snd.transform.position) {
								lok = false;
						}

						if (transform.position == fst.transform.position) {
								lok = true;
						}

				}
	}

}

using UnityEngine;

public class weelquickOpen : MonoBehaviour {
	public bool weel_landing_anable_flag=true;
	public GameObject no_Landding_Message ;//The message will be shown if you fail to Open wheels and Landing in the mission
	public GameObject ussa;//Collider attched the baase area. if you are not opend the wheel we can't landing in the base. To maintain this, we are attached collider you base. when player collide with this collider, Message will be shown
	public Animation wheelAnimation;
	public bool ff=true;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 
	if(GlobalScripts.gloval_levelTargetOk )
		{
		}
	}
	void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag == "Player")
		{
			
		}
	}
	/// <summary>
	/// When the Player leaves, the global wheel flag and both local flags are cleared. Nothing here
	/// sets them true again, so they stay false for this instance.
	/// </summary>
	void OnTriggerExit(Collider other) 
	{
		if(other.gameObject.tag == "Player") 
		{
		GlobalScripts.weelOpenflag=false;
		weel_landing_anable_flag=false;
		ff=false;
		}
	}
}

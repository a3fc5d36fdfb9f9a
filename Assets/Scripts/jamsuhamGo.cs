/*
 * Moves jamsuDo up and down on local Y in a loop of flag-driven phases; nothing moves until a flag
 * is set elsewhere, since all start false. While sinking, its collider, canon and waterSplash are
 * off, and realValue eases toward jamValue by deltaTime of the gap each frame. Below -19 it waits
 * jamsuTime seconds, then rises toward 10. Above -1 the three are turned back on, and it stays up
 * for UpTime seconds, which is reset to 20 after each wait, before sinking again.
 */
using UnityEngine;

public class jamsuhamGo : MonoBehaviour {

	// Use this for initialization
	public GameObject jamsuDo;
	public GameObject canon;
	public GameObject waterSplash;
	public float jamsuTime=5;
	public float realValue;
	public float UpTime=5;
	public float jamValue=-30;
	public bool jamUp=false;
	public bool jamDown=false;	
	public bool countTimeflag=false;	
	public bool countuptimefalg=false;	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(jamsuDo.gameObject != null)
			{
			
			if(jamDown==true)
				{
					jamsuDo.collider.enabled=false;
					canon.gameObject.SetActive(false);
					waterSplash.gameObject.SetActive(false);
					realValue = Mathf.Lerp (realValue,  jamValue , Time.deltaTime );
					if(realValue < -19)
						{
						jamDown=false ;
						countTimeflag=true;
					
						}
				}
			
				if(countTimeflag==true)
				{
				jamsuTime-=Time.deltaTime; 
					if(jamsuTime<0)
					{
					 jamsuTime=5;
					 jamUp=true ;
					countuptimefalg=false;
					countTimeflag=false;
					}
				}
			
			if(jamUp==true)
			{
					realValue = Mathf.Lerp (realValue,  10 , Time.deltaTime );
					if(realValue > -1)
					{
						jamsuDo.collider.enabled=true;
						canon.gameObject.SetActive(true);
						waterSplash.gameObject.SetActive(true);
						jamUp=false ;
						countuptimefalg=true;
					}
			
			}
			
			if(countuptimefalg==true)
				{
						UpTime-=Time.deltaTime; 
					if(UpTime<0)
					{
					 UpTime=20;
					 jamDown=true ;
						countuptimefalg=false;
					
					}
			
			}
				jamsuDo.gameObject.transform.localPosition= new Vector3(jamsuDo.gameObject.transform.localPosition.x,realValue,jamsuDo.gameObject.transform.localPosition.z);
				
			}
	}
}

/*
 * Runs a three-option vehicle picker in which the left and right arrows step a shared index
 * between 0 and 2, and each click on an arrow re-skins the preview model and shows or hides the
 * lock and buy objects. Points and purchase flags are kept in PlayerPrefs, and the Next collider
 * is only enabled for an option that is free or already bought. Clicks are found by casting a ray
 * from the mouse. Next saves the index and loads the LevelSelection scene, and Back switches to
 * the start panel.
 */
using UnityEngine;

public class horseSelection : MonoBehaviour {

public GameObject left;
public GameObject right;
public GameObject helicopter;
public GameObject lock2;
public GameObject lock3; 
public GameObject next;
public GameObject back;
public GameObject buy2;
public GameObject buy3;
/// <summary>
/// Static index of the shown option, from 0 to 2, reset to 0 in Start.
/// </summary>
public static int count;
/// <summary>
/// Holds the index as it was before the last arrow click.
/// </summary>
public static int curr_index;
public GameObject helicopter2;
public GameObject helicopter3;
public GameObject panelStart;
public GameObject panelLevelSelection;
public GameObject panelHelicopterSelection;
public Texture texture1;
public Texture texture2;
public Texture texture3;
RaycastHit hit;
public bool check;
private float factor = 4f;
private float slowMotionTimeScale;

void Start()
{
count = 0;
// Index 0 uses texture3, 1 uses texture1 and 2 uses texture2.
helicopter.renderer.materials[1].mainTexture=texture3;
Debug.Log("In helicopter Selection");
// GetInt gives 0 for a missing key, so a first run, or any run with 0 points, starts with 50
// points.
if(PlayerPrefs.GetInt("points")==0)
  {
   PlayerPrefs.SetInt("points",50);
  }

// With a time scale of 1 this gives 0.25.
slowMotionTimeScale = Time.timeScale / factor;
}

// Update is called once per frame
void Update () {
// The clamp keeps the index in range, so the left arrow is hidden at 0 and the right arrow is
// hidden at 2.
if(count<0){
count=0;
}
if(count>2){
count=2;
}
if(count==0){
left.SetActive(false);
}
if(count==2){
right.SetActive(false);
}
if(count>0){
left.SetActive(true);
}
if(count<2){
right.SetActive(true);
}
// The hit is only used when the ray has struck a collider.
check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
if(check == true){
Debug.Log("Check");
if(Input.GetMouseButtonDown(0)==true){
Debug.Log("left");
if(hit.collider.name=="left"){
curr_index=count;
Debug.Log("Value of count before: " + count);
count=count-1;
Debug.Log("Value of count after: " + count);


if(count == 1)
{
helicopter.renderer.materials[1].mainTexture=texture1;

// Without a purchase, Next stays unclickable and this option's lock and buy objects are shown.
if(PlayerPrefs.GetInt("purchased2")==1)
{
next.GetComponent<BoxCollider>().enabled=true;
lock2.SetActive(false);
buy2.SetActive(false);
lock3.SetActive(false);
buy3.SetActive(false);
}
else{
next.GetComponent<BoxCollider>().enabled=false;
lock2.SetActive(true);
buy2.SetActive(true);
lock3.SetActive(false);
buy3.SetActive(false);
}
}
else if(count == 2)
{
helicopter.renderer.materials[1].mainTexture=texture2;

if(PlayerPrefs.GetInt("purchased3")==1)
{
next.GetComponent<BoxCollider>().enabled=true;
lock3.SetActive(false);
buy3.SetActive(false);
lock2.SetActive(false);
buy2.SetActive(false);

}
else{
next.GetComponent<BoxCollider>().enabled=false;
lock3.SetActive(true);
buy3.SetActive(true);
lock2.SetActive(false);
buy2.SetActive(false);
}
}
else if(count == 0)
{
helicopter.renderer.materials[1].mainTexture=texture3;
next.GetComponent<BoxCollider>().enabled=true;

lock2.SetActive(false);
buy2.SetActive(false);
lock3.SetActive(false);
buy3.SetActive(false);
}

}
// Mirrors the left branch, but it increments the index.
if(hit.collider.name=="right"){
curr_index=count;
Debug.Log("Value of count before: " + count);
count=count+1;
Debug.Log("Value of count after: " + count);



if(count == 1)
{
helicopter.renderer.materials[1].mainTexture=texture1;
if(PlayerPrefs.GetInt("purchased2")==1)
{
next.GetComponent<BoxCollider>().enabled=true;
lock2.SetActive(false);
buy2.SetActive(false);
lock3.SetActive(false);
buy3.SetActive(false);
}
else{
next.GetComponent<BoxCollider>().enabled=false;
lock2.SetActive(true);
buy2.SetActive(true);
lock3.SetActive(false);
buy3.SetActive(false);
}
}
else if(count == 2)
{
helicopter.renderer.materials[1].mainTexture=texture2;
if(PlayerPrefs.GetInt("purchased3")==1)
{
next.GetComponent<BoxCollider>().enabled=true;
lock3.SetActive(false);
buy3.SetActive(false);
lock2.SetActive(false);
buy2.SetActive(false);
}
else{
next.GetComponent<BoxCollider>().enabled=false;
lock3.SetActive(true);
buy3.SetActive(true);
lock2.SetActive(false);
buy2.SetActive(false);
}

}
else if(count == 0)
{
helicopter.renderer.materials[1].mainTexture=texture3;
next.GetComponent<BoxCollider>().enabled=true;
lock2.SetActive(false);
buy2.SetActive(false);
lock3.SetActive(false);
buy3.SetActive(false);
}

}
if(hit.collider.gameObject == back)
{
panelHelicopterSelection.SetActive(false);
panelLevelSelection.SetActive(false);
panelStart.SetActive(true);
}

if(hit.collider.gameObject == next){
// Stores the chosen index for the next scene.
PlayerPrefs.SetInt("index",count);
Debug.Log ("Index is: " + count);
Application.LoadLevel("LevelSelection");


}
}
}

}
/// <summary>
/// Costs 100 points. With fewer points nothing changes.
/// </summary>
public void purchase_car2(){
int p = PlayerPrefs.GetInt("points");
if(p >= 100)
{
lock2.SetActive(false);
next.GetComponent<BoxCollider>().enabled=true;
p = p - 100;
PlayerPrefs.SetInt("points",p);
buy2.SetActive(false);
PlayerPrefs.SetInt("purchased2",1);
}
}

/// <summary>
/// Costs 200 points, so 250 points leaves 50.
/// </summary>
public void purchase_car3(){
int p = PlayerPrefs.GetInt("points");
if(p >= 200)
{
lock3.SetActive(false);
next.GetComponent<BoxCollider>().enabled=true;
p = p - 200;
PlayerPrefs.SetInt("points",p);
buy3.SetActive(false);
PlayerPrefs.SetInt("purchased3",1);

}
}
}

using UnityEngine;

public class level2Failure : MonoBehaviour {
public GameObject plane;
public GameObject water;

// Use this for initialization
void Start () {

}

// Update is called once per frame
void Update () {

}

void OnTriggerEnter(Collider col){
// Touching anything tagged "ground" switches the mode to 1.
if(col.collider.tag == "ground"){
GlobalScripts.Mode=1;
}
}
}

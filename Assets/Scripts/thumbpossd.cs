using UnityEngine;

/// <summary>
/// Only carries the thumb and dd references set in the Inspector.
/// </summary>
public class thumbpossd : MonoBehaviour {

	// Use this for initialization
	public GameObject thumb;
	public Texture2D dd;
	void Start () {
	}
}

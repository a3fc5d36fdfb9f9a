using UnityEngine;

/// <summary>
/// Holds the ring flag that ringTonGua sets when the player flies through its ring.
/// </summary>
public class OtherScripts : MonoBehaviour {
	public bool ringTonguaFlag;
}

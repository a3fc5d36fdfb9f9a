/*
 * Retags each listed enemy as "Enemy" and enables its matching map item at start.
 */
using UnityEngine;

public class InitLevel4 : MonoBehaviour
{
    public GameObject[] enemys;
    public NJGMapItem[] njg;
    void Start()
    {
        for (int i = 0; i < enemys.Length; ++i)
        {
            enemys[i].tag = "Enemy";
            // Uses the same index for both arrays, so njg needs at least as many entries as
            // enemys.
            njg[i].enabled = true;
        }
    }
}

/*
 * Clears PlayerScript.isBonusGame at start, then destroys each CoinPattern-tagged object 3.5
 * seconds after it exits this trigger.
 */
using UnityEngine;

public class BackCollider : MonoBehaviour {

    void Start()
    {
        PlayerScript.isBonusGame = false;
    }

	// Update is called once per frame
	void Update () {
	}

	void OnTriggerExit(Collider col)
	{
        if(col.gameObject.tag == "CoinPattern")
        {
            GameObject coin = col.gameObject;
            Object.Destroy(coin, 3.5f);
        }
	}
}

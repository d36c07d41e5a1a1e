/*
 * Counts odpocet down each fixed step and disables particle emission when it reaches zero. A start
 * value of zero or less never disables it.
 */
using UnityEngine;

public class PS_self_disable_emission : MonoBehaviour {

    public int odpocet = 100;
	void Start () {
	
	}
	
	void FixedUpdate () {
	if(odpocet>0){
        odpocet--;
        if (odpocet == 0)
        {
            GetComponent<ParticleSystem>().enableEmission = false;
        }
        
    }
	}
}

/*
 * Destroys its object after odpocet fixed steps when podla_odpoctu is set, or once its world x
 * scale drops below scale_less_than when podla_scale is set.
 */
using UnityEngine;

public class AutoDestroyByCondition : MonoBehaviour {

    public bool podla_odpoctu;
    public int odpocet = 100;
    public bool podla_scale;
    public float scale_less_than = 0.01f;

    void Start () {
	}
	
	void FixedUpdate () {
        if (podla_odpoctu)
        {
            // An odpocet of zero or less never triggers destruction.
            if (odpocet > 0)
            {
                odpocet--;
                if (odpocet == 0)
                {
                    Destroy(gameObject);
                }
            }
        }
        if (podla_scale)
        {
            if (transform.lossyScale.x < scale_less_than)
            {
                Destroy(gameObject);
            }
        }
    }
}

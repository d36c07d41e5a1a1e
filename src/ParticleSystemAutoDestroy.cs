/*
 * Destroys its whole game object once the attached particle system is no longer alive. Without a
 * ParticleSystem it never does.
 */
using UnityEngine;

public class ParticleSystemAutoDestroy : MonoBehaviour {

    private ParticleSystem ps;
 
    public void Start()
    {
        ps = GetComponent<ParticleSystem>();
    }
 
    public void Update()
    {
        if (ps)
        {
            if (!ps.IsAlive())
            {
                Destroy(this.gameObject);
            }
        }
    }
}

using UnityEngine;

public class particles_size_by_state : MonoBehaviour 
{
	public int state = 0;
	private ParticleSystem ps;
	private float velkost;

	void Awake()
	{
		ps = GetComponent<ParticleSystem>();
		velkost = ps.startSize;
	}

	// stav 0 = castice sa zmensia na nic, stav 1 = povodna velkost
	void FixedUpdate()
	{
		ps.startSize = (ps.startSize * 5 + velkost * state) / 6;
	}
}

/*
 * Jitters the object around its starting local position every fixed step: it pulls back by
 * 1/(pohyb+1) of the gap and adds up to magnitude/speed of random offset per axis. Speed eases
 * back toward its initial value with weight pohyb2, with integer noise of −30 to 29 added while it
 * lies between 300 and 2000.
 */
using UnityEngine;

public class Zemetras2 : MonoBehaviour 
{
	public float magnitude = 1.0f;
	public float speed = 5.0f;
    public int pohyb = 5;
    public int pohyb2 = 5;
    private float speed_default = 5.0f;
	private Vector3 def_position;
	private Vector3 position;
	private Vector3 position2;
	
	void Awake()
	{
		def_position = transform.localPosition;
		position = transform.localPosition;
		position2 = transform.localPosition;
        speed_default = speed;
	}

	void FixedUpdate()
	{
        this.transform.localPosition = (def_position + this.transform.localPosition * pohyb) / (pohyb+1);
        this.transform.localPosition += ALL.newVector3(Random.Range(-magnitude, magnitude), Random.Range(-magnitude, magnitude), 0.0f) / speed;
        speed = (speed_default + speed * pohyb2) / (pohyb2+1);
        if (speed > 300 && speed < 2000) speed += Random.Range(-30, 30);
	}
}

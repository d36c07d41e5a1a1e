/*
 * Shakes the object around its starting local position for time fixed steps, capped at 200. Each
 * step counts time down and blends a random offset with the start position at 1/(speed+1) weight,
 * then snaps back when time reaches 0. Raising time above the previous step's value sets
 * GameEngine.tick_strong_vibration.
 */
using UnityEngine;

public class Zemetras : MonoBehaviour 
{
	public int time = 0;
	private int old_time = 0;
	public float magnitude = 1.0f;
	public float speed = 5.0f;
	private Vector3 def_position;
	private Vector3 position;
	private Vector3 position2;
	
	void Awake()
	{
		def_position = transform.localPosition;
		position = transform.localPosition;
		position2 = transform.localPosition;
	}

	void FixedUpdate()
	{
		if (time > 200) time = 200;
		if (time > 0)
		{
            if (old_time < time)
            {
                GameEngine.tick_strong_vibration = true;
            }
			time--;
			position2 = def_position + ALL.newVector3(Random.Range(-magnitude, magnitude + 1), Random.Range(-magnitude, magnitude + 1), position.z);
			transform.localPosition = (position * speed + position2) / (speed + 1);
            if (time == 0) transform.localPosition = def_position;
		}
        old_time = time;
	}
}

using UnityEngine;

public class Zemetras3 : MonoBehaviour 
{
	public int time = 0;
	public float speed = 5.0f;
	private float magnitude = 1.0f;
	private Vector3 def_position;

	void Awake()
	{
		def_position = transform.localPosition;
	}

	// kym bezi time, trasie sa okolo zakladnej pozicie; velka speed = pomaly pohyb
	void FixedUpdate()
	{
		if (time > 0)
		{
			time--;
			Vector3 position2 = def_position + new Vector3(Random.Range(-magnitude, magnitude), Random.Range(-magnitude, magnitude), 0);
			transform.localPosition = (transform.localPosition * speed + position2) / (speed + 1);
			if (time == 0) transform.localPosition = def_position;
		}
	}
}

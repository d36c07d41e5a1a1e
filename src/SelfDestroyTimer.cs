/*
 * Counts fixed updates down from odpocet, then destroys this object.
 */
using UnityEngine;

public class SelfDestroyTimer : MonoBehaviour 
{
	public int odpocet = 100;

	void FixedUpdate()
	{
		// A start of zero or less never destroys the object.
		if (odpocet > 0)
		{
			odpocet--;
			if (odpocet == 0)
			{
				Destroy(gameObject);
			}
		}
	}
}

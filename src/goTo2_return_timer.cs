using UnityEngine;

public class goTo2_return_timer : MonoBehaviour 
{
	public int odpocet = 0;

	// po odpocte vrati goTo2 na tom istom objekte spat do stavu 0
	void FixedUpdate()
	{
		if (odpocet > 0)
		{
			odpocet--;
			if (odpocet == 0)
			{
				GetComponent<goTo2>().state = 0;
				enabled = false;
			}
		}
	}
}

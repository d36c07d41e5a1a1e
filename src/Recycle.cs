using UnityEngine;

public class Recycle : MonoBehaviour 
{
	// item, ktory odisiel pod viditelnu cast valcov (SLOTS ich pocita len nad y -4.21), sa vrati do zasobnika na dalsie pouzitie
	void FixedUpdate()
	{
		if (transform.position.y < -4.21f)
		{
			if (!SLOTS.item_pooling.Contains(gameObject)) SLOTS.item_pooling.Add(gameObject);
			enabled = false;
		}
	}
}

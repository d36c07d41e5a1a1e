using UnityEngine;

public class levitovanie : MonoBehaviour 
{
	private float i;

	// pomaly hore a dole
	void FixedUpdate()
	{
		i += 0.05f;
		transform.localPosition += new Vector3(0, Mathf.Sin(i) * 0.003f, 0);
	}
}

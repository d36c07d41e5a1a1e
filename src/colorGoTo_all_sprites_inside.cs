/*
 * Eases every listed child sprite toward farba by 1/11 of the remaining gap per physics step.
 * change_color_to sets the target and re-enables the component.
 */
using System.Collections.Generic;
using UnityEngine;

public class colorGoTo_all_sprites_inside : MonoBehaviour 
{
	private List<SpriteRenderer> sprity;
	private Color farba = new Color(1, 1, 1, 0);
	private float rychlost = 10.0f;

	void Start()
	{
		// Loads only if reload_list was not called earlier, which may have included inactive
		// children.
		if (sprity == null) reload_list(false);
	}

	public void reload_list(bool aj_neaktivne)
	{
		sprity = new List<SpriteRenderer>(GetComponentsInChildren<SpriteRenderer>(aj_neaktivne));
	}

	public void change_color_to(Color c)
	{
		farba = c;
		enabled = true;
	}

	void FixedUpdate()
	{
		foreach (SpriteRenderer s in sprity)
		{
			if (s != null) s.color = (s.color * rychlost + farba) / (rychlost + 1);
		}
		// zhasnute do priehladna (koniec bonusovej hry): objekt zmizne
		if (farba.a == 0 && sprity.TrueForAll(s => s == null || s.color.a < 0.01f)) Destroy(gameObject);
	}
}

/*
 * Eases local scale toward list_of_scales[state] times the saved default, covering 1/6 of the gap
 * per step. When auto_increase_timer reaches zero, state advances and wraps to 0, and the timer
 * restarts from delay. A delay of 0 stops after one advance.
 */
using UnityEngine;

public class item_showoff : MonoBehaviour 
{
	public int state = 0;
	public float[] list_of_scales = { 1f, 1f };
	public int auto_increase_timer = 0;
	public int delay = 0;
	private float rychlost = 5.0f;
	private Vector3 default_scale;

	void Awake()
	{
		default_scale = transform.localScale;
	}

	public void save_scale()
	{
		default_scale = transform.localScale;
	}

	/// <summary>
	/// Snaps straight back to the default scale and stops any pending advance.
	/// </summary>
	public void reset()
	{
		state = 0;
		auto_increase_timer = 0;
		delay = 0;
		transform.localScale = default_scale;
	}

	// ako Pulzovanie3: po odpocte dalsi stav, a ak je delay, odpocet zacne znova (pulzovanie)
	void FixedUpdate()
	{
		if (auto_increase_timer > 0)
		{
			auto_increase_timer--;
			if (auto_increase_timer == 0)
			{
				auto_increase_timer = delay;
				state++;
				if (state >= list_of_scales.Length) state = 0;
			}
		}
		transform.localScale = (transform.localScale * rychlost + list_of_scales[state] * default_scale) / (rychlost + 1);
	}
}

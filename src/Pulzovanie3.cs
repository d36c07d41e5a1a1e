/*
 * Eases the scale each fixed step toward default_scale times list_of_scales[state]. state can be
 * set from outside, or, with auto_increase, it advances on a countdown and wraps to 0 at the end
 * of the list. Each advance boosts speed_used to four times speed, which slows the next approach
 * before it decays back.
 */
using UnityEngine;

public class Pulzovanie3 : MonoBehaviour {

	public int state;
	public int speed = 25;
    float speed_used;
    int old_state;
    public float[] list_of_scales;
    public bool  auto_increase = false;
    public int auto_increase_timer_max = 100;
    public int auto_increase_timer = 1;
    public bool auto_increase_random_start = false;
    public int every_secound_count_reduce_timer_x_times = 1;
    int counter;
    Vector3 default_scale;
	void Start () {
        speed_used = speed;
        default_scale = transform.localScale;
        if(auto_increase && auto_increase_random_start)
        {
            auto_increase_timer = Random.Range(0, auto_increase_timer_max);
        }
	}

    void FixedUpdate()
    {
        if(auto_increase)
        {
            if(auto_increase_timer >0)
            {
                auto_increase_timer--;
                if (auto_increase_timer <= 0)
                {
                    auto_increase_timer = auto_increase_timer_max;
                    state++;
                    speed_used = 4 * speed;
                    counter++;

                    // Odd-numbered advances use a timer shortened by the divisor: for example, max
                    // 100 and divisor 2 give waits alternating 50 and 100.
                    if (counter % 2 == 1)
                    {
                        auto_increase_timer = auto_increase_timer_max / every_secound_count_reduce_timer_x_times;
                    }
                    else
                    {
                        auto_increase_timer = auto_increase_timer_max;
                    }
                    if(state == list_of_scales.Length)
                    {
                        state = 0;
                    }
                }
            }
        }
        // speed_used relaxes a sixth of the way back to speed per step, so 100 with speed 25
        // becomes 87.5.
        speed_used = (speed_used * 5 + speed) / 6;
        // Weighted average: each step closes 1/(speed_used+1) of the gap, so speed 25 closes about
        // 4% per step.
        transform.localScale = (transform.localScale * speed_used + list_of_scales[state] * default_scale) / (speed_used+1);
    }
}

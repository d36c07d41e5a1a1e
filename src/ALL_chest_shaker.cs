/*
 * Shakes and zooms the object once: preopen_shake_zoom arms a counter, and each physics step grows
 * the scale and jitters the position around the Awake values, restoring both when the counter
 * reaches zero.
 */
using UnityEngine;

public class ALL_chest_shaker : MonoBehaviour {

    int shake = 0;
    int shake_max = 120; // ~2.4 s, truhla sa otvara o 2.45 s (Button.collect_summary_chest)
    Vector3 def_position;
    Vector3 def_scale;

    void Awake()
    {
        def_position = transform.localPosition;
        def_scale = transform.localScale;
    }

    public void preopen_shake_zoom()
    {
        shake = shake_max;
    }

    void FixedUpdate()
    {
        if (shake > 0)
        {
            shake--;
            // sila rises from 1/120 to 1, so the scale ends near 1.3 times the default and the
            // jitter near 0.05 units.
            float sila = (shake_max - shake) / (float)shake_max;
            transform.localScale = def_scale * (1 + 0.3f * sila);
            transform.localPosition = def_position + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * 0.05f * sila;
            if (shake == 0)
            {
                transform.localPosition = def_position;
                transform.localScale = def_scale;
            }
        }
    }
}

using UnityEngine;

// zoom resortu: zoom_goto_vyska je velkost v percentach povodnej, +-5 z tlacitok resort zoom in / out
public class resort_zooming : MonoBehaviour {

    public float zoom_goto_vyska = 100;
    float vyska = 100;
    Vector3 scale_default;

    void Start()
    {
        scale_default = transform.localScale;
    }

    void FixedUpdate()
    {
        if (zoom_goto_vyska < 5)
        {
            zoom_goto_vyska = 5;
        }
        vyska += (zoom_goto_vyska - vyska) / 10f;
        transform.localScale = scale_default * vyska / 100f;
    }
}

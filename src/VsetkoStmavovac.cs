/*
 * Keeps two parallel lists holding each renderer and its original color at the same index, so a
 * later call can undo the darkening.
 */
using System.Collections.Generic;
using UnityEngine;

// stmavi vsetky sprity vo vnutri objektu; po pridani noveho dietata (bg_13_special) sa objekt nastavi znova
public class VsetkoStmavovac : MonoBehaviour {

    List<SpriteRenderer> sprity = new List<SpriteRenderer>();
    List<Color> farby = new List<Color>();

    void Start()
    {
        set_special_object(gameObject);
    }

    public void set_special_object(GameObject obj)
    {
        // Restores the previous set first and skips destroyed renderers, so a repeated call does
        // not halve the colors twice.
        for (int i = 0; i < sprity.Count; i++)
        {
            if (sprity[i] != null)
            {
                sprity[i].color = farby[i];
            }
        }
        sprity.Clear();
        farby.Clear();
        foreach (SpriteRenderer sr in obj.GetComponentsInChildren<SpriteRenderer>())
        {
            sprity.Add(sr);
            farby.Add(sr.color);
            // RGB is halved and alpha is kept.
            sr.color = new Color(sr.color.r * 0.5f, sr.color.g * 0.5f, sr.color.b * 0.5f, sr.color.a);
        }
    }
}

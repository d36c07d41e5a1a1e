/*
 * Mirrors the static open flag onto this object's buttons, calling setAllButtonsInMainHangarActive
 * only when the flag changes.
 */
using UnityEngine;

// zobrazenie / skrytie obchodu podla open
public class Shop_HideShow : MonoBehaviour {

    public static bool open = false;
    /// <summary>
    /// Starts true, so a closed shop is applied on the first frame.
    /// </summary>
    bool zobrazeny = true;

    void Update()
    {
        if (open != zobrazeny)
        {
            zobrazeny = open;
            Button.setAllButtonsInMainHangarActive(gameObject, open);
        }
    }
}

/*
 * Holds one shared name in a static field, which starts empty.
 */
using UnityEngine;

public class TUTORIAL_MANAGER : MonoBehaviour {

    public static string name_last_used = string.Empty;
}

using UnityEngine;

// typ truhly, ktoru okno CHEST_REWARDING_ANIMATION prave otvara (SLOTS.SPAWN_REWARDING_CHEST index - 1)
public class Type_of_rewarding_chest : MonoBehaviour {

    public int type = 0;
}

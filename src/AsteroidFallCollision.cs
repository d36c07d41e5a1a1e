/*
 * Once a falling asteroid comes within 6 units of WORLD_MAIN, measured in x and y only, it sets
 * Zemetras.time on two objects and spawns a reward effect. It then records itself in the nearest
 * empty placement slot of the current world through BM_MANAGER, refreshes the world and the game
 * phase, and destroys itself.
 */
using UnityEngine;

public class AsteroidFallCollision : MonoBehaviour {
    Vector3 center;
    float dist, dist2;
    int index;

    void Start () {
        center = ALL.newVector2(GameObject.Find("WORLD_MAIN").transform.position.x, GameObject.Find("WORLD_MAIN").transform.position.y);
    }
	
	void FixedUpdate () {
        if (Vector2.Distance(transform.localPosition, center) < 6)
        {
            GameObject.Find("gula_asteroidova").GetComponent<Zemetras>().time = 20;
            Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX_optimized, transform.position, transform.rotation);

            index = -1; dist = 1000000;

            for (int i = 0; i < 6; i++)
            {
                dist2 = Vector3.Distance(GameObject.Find("WORLD").transform.Find("bg_" + (i + 1)).transform.Find("bg_" + (i + 1 + 6) + "_placement").transform.position, transform.position);
                // Slot i counts as free when its PlayerPrefs string is empty, which is the
                // GetString default. If no slot is free, index stays -1 and is still passed on.
                if (dist2 < dist && PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) == string.Empty)
                {
                    dist = dist2;
                    index = i;
                }
            }
           
            GameObject.Find("WORLD").GetComponent<Zemetras>().time = 10;
            BM_MANAGER.set_asteroid_on_index(index);
            GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().refresh_current_world_visual();
            Camera.main.GetComponent<BM_MANAGER>().refreshni_fazu_hry();
            ALL.GAMEENGINE_LINK.explo_bg_particles_affect(transform.position);

            // Immediate destruction keeps the next FixedUpdate from handling the hit again.
            DestroyImmediate(gameObject);
        }
    }
}

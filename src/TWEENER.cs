/*
 * Each physics step pulls the object toward the world point at the top middle of the screen.
 * Within 0.5 units of it, the object adds what it carries and destroys itself.
 */
using UnityEngine;

// zberatelny efekt (minca, diamant, element, upgrade, spin): vyletí do strany, potom leti hore k pocitadlam a pripocita co nesie
public class TWEENER : MonoBehaviour {

    public int money_increase = 0;
    public int dia_increase = 0;
    public int element_increase_one_index = -1;
    public int upgrade_increase_one_index = -1;
    public int spins_increase = 0;
    public int spins_max_increase = 0;
    public float speed = 3;
    public float multiply_hybnost = 1;
    Vector3 hybnost;

    void Start()
    {
        // The starting kick has a random direction and a length of 0.05 to 0.2, scaled by
        // multiply_hybnost.
        hybnost = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0).normalized * Random.Range(0.05f, 0.2f) * multiply_hybnost;
    }

    void FixedUpdate()
    {
        // The target is recomputed every step, so it follows camera changes. Copying z makes only
        // the x and y distance count.
        Vector3 ciel = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2f, Screen.height, 0));
        ciel.z = transform.position.z;
        Vector3 smer = ciel - transform.position;
        if (smer.magnitude < 0.5f)
        {
            pripocitaj();
            Destroy(gameObject);
            return;
        }
        // Momentum loses 8% per step and gains speed times 0.005 toward the target. With speed 3
        // that is 0.015 units per step, so the kick fades and the pull takes over.
        hybnost = hybnost * 0.92f + smer.normalized * speed * 0.005f;
        transform.position += hybnost;
    }

    /// <summary>
    /// Diamonds are added only when positive, and elements and upgrades only for an index of 0 or
    /// more. Spins and max spins are always written, and a zero adds nothing.
    /// </summary>
    void pripocitaj()
    {
        GameEngine.SCORE += money_increase;
        if (dia_increase > 0)
        {
            PlayerPrefs.SetInt("player_DIA", PlayerPrefs.GetInt("player_DIA") + dia_increase);
        }
        if (element_increase_one_index >= 0)
        {
            FindObjectOfType<WORLD_MANAGER>().add_element_to_player(element_increase_one_index);
        }
        if (upgrade_increase_one_index >= 0)
        {
            PlayerPrefs.SetInt("player_UPGRADES_" + upgrade_increase_one_index, PlayerPrefs.GetInt("player_UPGRADES_" + upgrade_increase_one_index) + 1);
            FindObjectOfType<WORLD_MANAGER>().visual_update_STORED_UPGRADES_INFO();
        }
        PlayerPrefs.SetInt("player_SPINS", PlayerPrefs.GetInt("player_SPINS") + spins_increase);
        PlayerPrefs.SetInt("player_SPINS_MAX", PlayerPrefs.GetInt("player_SPINS_MAX") + spins_max_increase);
    }
}

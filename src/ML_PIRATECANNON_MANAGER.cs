/*
 * Runs a three-shot cannon minigame against three enemy targets while random enemy fire costs the
 * player lives. shoot schedules three calls to shooting, one second apart, and spends a
 * PlayerPrefs ticket to refill the three ammo sprites when none are visible. Each shooting call
 * schedules slow_mieritko, then start_mieritko, which counts a hit when the aim marker is within
 * 1.5 units of a living target. The shared counter state (0 to 5) drives the highlighted prize
 * row, and end_game pays out that row's number. FixedUpdate refreshes the rows and rolls enemy
 * fire, which can end the game through death effects and end_game.
 */
using System;
using UnityEngine;

public class ML_PIRATECANNON_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Player lives, shown as "Nx" on pirate_life. enemy_shoot lowers it on a hit, and FixedUpdate
    /// rolls no more enemy shots once it reaches zero.
    /// </summary>
    private int life = 4;
    /// <summary>
    /// Hit counter, raised once per successful start_mieritko and capped at 5. vyhra_showed uses it
    /// to pick the highlighted prize row, end_game uses it to pick the prize text, and FixedUpdate
    /// passes it to cards_selected capped at 4.
    /// </summary>
    public int state;
    private int last_selected_color = -1;
    public GameObject shot_hit;
    /// <summary>
    /// Its parity chooses the cannon in shooting. Starting at 1 makes the first shot use cannon2,
    /// then cannon1, then cannon2 again.
    /// </summary>
    private int striedanie = 1;
    /// <summary>
    /// Countdown in fixed steps during which FixedUpdate rolls no enemy shot. enemy_shoot sets it
    /// to 100 after hitting the player and to 50 after a miss.
    /// </summary>
    private int klud;
    /// <summary>
    /// Hits each target still needs, 2 + 2 + 1 = 5 in total, which matches the cap of 5 on state.
    /// </summary>
    private int life_ship1 = 2;
    private int life_ship2 = 2;
    private int life_ship3 = 1;
    /// <summary>
    /// Keeps the excellent effect from being restarted on every FixedUpdate once state stays at 5.
    /// </summary>
    private bool excellent_shown;

    public void death()
    {
        // Spawns a large jackpot effect under the game root at a random local x and y. It is
        // called four times through Invoke when the player's lives run out.
        ALL.pom_obj = UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.reward_jackpot_velky_prefab);
        ALL.pom_obj.transform.parent = GameObject.Find("MEGALINIA_EVENT_PIRATECANNON_GAME").transform;
        ALL.pom_obj.transform.localPosition = ALL.newVector3(UnityEngine.Random.Range(-9.6f, 8.6f), UnityEngine.Random.Range(-1f, -2f), -10.3f);
    }

    public void enemy_shoot()
    {
        // Sets time on the mostik component to 10 for every enemy shot, hit or miss. shooting does
        // the same for player shots.
        GameObject.Find("mostik").GetComponent<Zemetras3>().time = 10;
        // Range(0, 100) on ints returns 0 to 99, so values 0 to 19 hit the player: 20 of 100, a
        // 20% chance.
        if (UnityEngine.Random.Range(0, 100) < 20)
        {
            ALL.pom_obj = UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.reward_jackpot_velky_prefab);
            ALL.pom_obj.transform.parent = GameObject.Find("MEGALINIA_EVENT_PIRATECANNON_GAME").transform;
            ALL.pom_obj.transform.localPosition = ALL.newVector3(UnityEngine.Random.Range(-9.6f, 8.6f), UnityEngine.Random.Range(-1f, -2f), -0.3f);
            this.life--;
            GameObject.Find("pirate_life").GetComponent<TextMesh>().text = this.life + "x";
            UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_mini, GameObject.Find("pirate_life").transform.position, default(Quaternion));
            // On the last life, dark overlays are enabled over the stop and fire buttons and the
            // aim marker is disabled. Four delayed death effects follow, then end_game after 2 s,
            // which forwards false and takes the failure branch.
            if (this.life <= 0)
            {
                SOUND_MANAGER.play_sound("CHEER_fail1", 1f);
                Button.setAllButtonsInMainHangarActive("button_stop_dark", true);
                Button.setAllButtonsInMainHangarActive("button_red_dark", true);
                Button.setAllButtonsInMainHangarActive("gunmieritko_stred", false);
                GameObject.Find("mostik").GetComponent<Zemetras3>().time = 100;
                this.Invoke("death", 0.2f);
                this.Invoke("death", 0.4f);
                this.Invoke("death", 0.8f);
                this.Invoke("death", 0.12f);
                this.Invoke("end_game", 2f);
            }
            this.klud = 100;
            SOUND_MANAGER.play_sound("explosion", 1f);
        }
        else
        {
            // A miss only spawns a water splash and sets a shorter pause than a hit does.
            this.klud = 50;
            SOUND_MANAGER.play_sound("supertext2", 0.5f);
            ALL.pom_obj = UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.boom_big_water_splash);
            ALL.pom_obj.transform.parent = GameObject.Find("MEGALINIA_EVENT_PIRATECANNON_GAME").transform;
            ALL.pom_obj.transform.localPosition = ALL.newVector3(UnityEngine.Random.Range(-9.6f, 8.6f), UnityEngine.Random.Range(-1f, -2f), -0.03f);
        }
        // While all three targets live, the muzzle flash goes to a random one: for example,
        // pom_int10 = 45 fails < 33 and passes < 66, so gunstred2 flashes. Once any target is
        // gone, the flash goes to the first living target in the order 1, 2, 3.
        if (this.life_ship1 > 0 && this.life_ship2 > 0 && this.life_ship3 > 0)
        {
            ALL.pom_int10 = UnityEngine.Random.Range(0, 100);
            if (ALL.pom_int10 < 33)
            {
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, GameObject.Find("gunstred1").transform.position + new Vector3(0f, 0f, -0.5f), default(Quaternion));
                return;
            }
            if (ALL.pom_int10 < 66)
            {
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, GameObject.Find("gunstred2").transform.position + new Vector3(0f, 0f, -0.5f), default(Quaternion));
                return;
            }
            if (ALL.pom_int10 < 100)
            {
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, GameObject.Find("gunstred3").transform.position + new Vector3(0f, 0f, -0.5f), default(Quaternion));
            }
        }
        else
        {
            if (this.life_ship1 > 0)
            {
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, GameObject.Find("gunstred1").transform.position + new Vector3(0f, 0f, -0.5f), default(Quaternion));
                return;
            }
            if (this.life_ship2 > 0)
            {
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, GameObject.Find("gunstred2").transform.position + new Vector3(0f, 0f, -0.5f), default(Quaternion));
                return;
            }
            if (this.life_ship3 > 0)
            {
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2, GameObject.Find("gunstred3").transform.position + new Vector3(0f, 0f, -0.5f), default(Quaternion));
                return;
            }
        }
    }

    public void slow_mieritko()
    {
        // Sets the aim marker's speed very high and shows and enables the dark overlay over the
        // fire button. This runs 0.01 s after each shot, before start_mieritko judges the hit.
        GameObject.Find("gunmieritko").GetComponent<Zemetras3>().speed = 20000f;
        GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;
    }

    public void start_mieritko()
    {
        // Restores the marker speed to 10 and removes the overlay, then tests the marker position
        // for a hit. The Debug lines only draw in the editor.
        GameObject.Find("gunmieritko").GetComponent<Zemetras3>().speed = 10f;
        GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = false;
        Debug.DrawLine(GameObject.Find("gunmieritko").transform.position, GameObject.Find("gunstred1").transform.position);
        Debug.DrawLine(GameObject.Find("gunmieritko").transform.position, GameObject.Find("gunstred3").transform.position);
        Debug.DrawLine(GameObject.Find("gunmieritko").transform.position, GameObject.Find("gunstred2").transform.position);
        // Passing the Vector3 positions to Vector2.Distance drops z, so only x and y count.
        // Targets are tested in the order 1, 2, 3, and a sunk target is skipped, so only the first
        // living target in range scores. If none is in range, a water splash appears at
        // gunmieritko_stred.
        if (this.life_ship1 > 0 && Vector2.Distance(GameObject.Find("gunmieritko").transform.position, GameObject.Find("gunstred1").transform.position) < 1.5f)
        {
            this.state++;
            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 0.35f);
            UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller, GameObject.Find("gunstred1").transform.position, default(Quaternion));
            Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
            SOUND_MANAGER.play_sound("yeah", 1f);
            this.life_ship1--;
            // At zero, the ship's scale_by_state component is enabled and a large explosion spawns
            // at the ship. Later hits near it are ignored because of the life check above.
            if (this.life_ship1 == 0)
            {
                GameObject.Find("enemy_ship1").GetComponent<scale_by_state>().enabled = true;
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, GameObject.Find("enemy_ship1").transform.position, default(Quaternion));
            }
        }
        else if (this.life_ship2 > 0 && Vector2.Distance(GameObject.Find("gunmieritko").transform.position, GameObject.Find("gunstred2").transform.position) < 1.5f)
        {
            this.state++;
            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 0.35f);
            UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller, GameObject.Find("gunstred2").transform.position, default(Quaternion));
            Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
            SOUND_MANAGER.play_sound("yeah", 1f);
            this.life_ship2--;
            if (this.life_ship2 == 0)
            {
                GameObject.Find("enemy_ship2").GetComponent<scale_by_state>().enabled = true;
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, GameObject.Find("enemy_ship2").transform.position, default(Quaternion));
            }
        }
        else
        {
            if (this.life_ship3 > 0 && Vector2.Distance(GameObject.Find("gunmieritko").transform.position, GameObject.Find("gunstred3").transform.position) < 1.5f)
            {
                this.state++;
                SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 0.35f);
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller, GameObject.Find("gunstred3").transform.position, default(Quaternion));
                Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
                SOUND_MANAGER.play_sound("yeah", 1f);
                this.life_ship3--;
                if (this.life_ship3 == 0)
                {
                    GameObject.Find("enemy_ship3").GetComponent<scale_by_state>().enabled = true;
                    UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.planet_boom_explosion, GameObject.Find("enemy_ship3").transform.position, default(Quaternion));
                }
            }
            else
            {
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.blue_boom_water, GameObject.Find("gunmieritko_stred").transform.position, default(Quaternion));
            }
        }
        // Five hits are possible, so the clamp only guards against further increments.
        if (this.state > 5)
        {
            this.state = 5;
        }
    }

    public void vyhra_showed()
    {
        // Resets all five prize rows to light grey: (white*3 + black)/4 gives RGB 0.75 with alpha
        // 1. The highlight below then recolours only the row matching state. With state 0, all
        // rows stay grey.
        GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
        GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
        GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
        GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
        GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color = (Color.white * 3f + Color.black) / 4f;
        if (this.state == 1)
        {
            // (yellow + green)/2 averages the two colours into a yellow-green highlight.
            GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;
            return;
        }
        if (this.state == 2)
        {
            GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;
            return;
        }
        if (this.state == 3)
        {
            GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;
            return;
        }
        if (this.state == 4)
        {
            GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;
            return;
        }
        // The top row also turns off the fire buttons, the overlays and the aim marker, and
        // restarts the excellent effect once by resetting its FX_CONTINUITY state and timer.
        if (this.state == 5)
        {
            GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2f;
            Button.setAllButtonsInMainHangarActive("button_red_dark", false);
            Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
            Button.setAllButtonsInMainHangarActive("button_red", false);
            Button.setAllButtonsInMainHangarActive("gunmieritko_stred", false);
            if (!this.excellent_shown)
            {
                this.excellent_shown = true;
                GameObject.Find("pirates_text_excellent").GetComponent<FX_CONTINUITY>().state = 0;
                GameObject.Find("pirates_text_excellent").GetComponent<FX_CONTINUITY>().timer = 0;
                GameObject.Find("pirates_text_excellent").GetComponent<FX_CONTINUITY>().enabled = true;
            }
        }
    }

    private void FixedUpdate()
    {
        // The rows are repainted every fixed step, so they follow state without being notified.
        this.vyhra_showed();
        if (this.klud > 0)
        {
            this.klud--;
        }
        else if (UnityEngine.Random.Range(0, 10000) < 150 && this.life > 0)
        {
            if (this.life_ship1 > 0 || this.life_ship2 > 0 || this.life_ship3 > 0)
            {
                this.enemy_shoot();
            }
        }
        // With every target sunk and state at 5, the fire buttons stay disabled and the step
        // returns before cards_selected is updated.
        if (this.state == 5 && this.life_ship1 == 0 && this.life_ship2 == 0 && this.life_ship3 == 0)
        {
            Button.setAllButtonsInMainHangarActive("button_red", false);
            Button.setAllButtonsInMainHangarActive("button_red_dark", false);
            return;
        }
        GameObject.Find("cards_selected").GetComponent<goTo2>().state = Mathf.Min(4, this.state);
    }

    public void Start()
    {
        // GetInt returns 0 both for a missing key and for a spent balance, so either case starts
        // this game with 2 tickets.
        if (PlayerPrefs.GetInt("PIRATSKA_VLAJKA") == 0)
        {
            PlayerPrefs.SetInt("PIRATSKA_VLAJKA", 2);
        }
    }

    public void shoot()
    {
        // The three shots run later through Invoke, after this method has done any refill below.
        // The dark overlay blocks the fire button meanwhile.
        this.Invoke("shooting", 0f);
        this.Invoke("shooting", 1f);
        this.Invoke("shooting", 2f);
        GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;
        ALL.pom_bool = false;
        // Checks whether any of the three ammo sprites is visible; the loop direction does not
        // matter.
        for (int i = 3; i >= 1; i--)
        {
            if (GameObject.Find("ammo" + i).GetComponent<SpriteRenderer>().enabled)
            {
                ALL.pom_bool = true;
            }
        }
        // With no ammo left, one ticket is spent to refill all three sprites. With no tickets, a
        // message is shown and all pending shooting calls are cancelled, so the volley fires
        // nothing.
        if (!ALL.pom_bool)
        {
            if (PlayerPrefs.GetInt("PIRATSKA_VLAJKA") > 0)
            {
                PlayerPrefs.SetInt("PIRATSKA_VLAJKA", PlayerPrefs.GetInt("PIRATSKA_VLAJKA") - 1);
                for (int j = 3; j >= 1; j--)
                {
                    GameObject.Find("ammo" + j).GetComponent<SpriteRenderer>().enabled = true;
                }
            }
            else
            {
                FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_FADED("NO TICKETS = NO BULLETS", null, 1f);
                this.CancelInvoke("shooting");
                GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;
            }
        }
        // Refreshes the ticket counter text after any spend.
        GameObject.Find("tickets_txt").GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("PIRATSKA_VLAJKA");
    }

    public void shooting()
    {
        // Hides the first visible ammo sprite, 1 to 3, with a small explosion just in front of it.
        // If none is visible, the cannon still fires.
        for (int i = 1; i <= 3; i++)
        {
            if (GameObject.Find("ammo" + i).GetComponent<SpriteRenderer>().enabled)
            {
                GameObject.Find("ammo" + i).GetComponent<SpriteRenderer>().enabled = false;
                UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller, ALL.newVector3(GameObject.Find("ammo" + i).transform.position.x, GameObject.Find("ammo" + i).transform.position.y, GameObject.Find("ammo" + i).transform.position.z - 0.5f), default(Quaternion));
                break;
            }
        }
        if (this.striedanie % 2 == 0)
        {
            GameObject.Find("cannon1").GetComponent<FX_CONTINUITY>().timer = 0;
            GameObject.Find("cannon1").GetComponent<FX_CONTINUITY>().state = 0;
            UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller, GameObject.Find("cannon1_point").transform.position, default(Quaternion));
        }
        else
        {
            GameObject.Find("cannon2").GetComponent<FX_CONTINUITY>().timer = 0;
            GameObject.Find("cannon2").GetComponent<FX_CONTINUITY>().state = 0;
            UnityEngine.Object.Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller, GameObject.Find("cannon2_point").transform.position, default(Quaternion));
        }
        this.striedanie++;
        GameObject.Find("mostik").GetComponent<Zemetras3>().time = 10;
        SOUND_MANAGER.play_sound("cannon", 1f);
        // Sets a 150 value on Button.min_time_to_press_any_button_again.
        Button.min_time_to_press_any_button_again = 150;
        // Each shot gets its own hit check 0.2 s later, so the three volley shots are judged
        // separately.
        this.Invoke("slow_mieritko", 0.01f);
        this.Invoke("start_mieritko", 0.2f);
    }

    public void end_game()
    {
        // Parameterless entry used by Invoke("end_game"); it takes the failure path.
        this.end_game(false);
    }

    public void end_game(bool successfull = false)
    {
        print("end_game");
        if (successfull)
        {
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
            // On success, the text of prize row vyhry_txt{state} is parsed as an integer. The text
            // must hold only digits for int.Parse. The amount is formatted for the reward effect
            // and added to the stored money.
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = string.Empty + SLOTS.ADD_DOTS_TO_MONEY(int.Parse(GameObject.Find("vyhry_txt" + this.state).GetComponent<TextMesh>().text));
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt" + this.state).GetComponent<TextMesh>().text));
            SLOTS.refresh_money();
            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 1f);
        }
        else
        {
            SOUND_MANAGER.play_sound("CHEER_fail1", 1f);
        }
        // Enables colorGoTo_all_sprites_inside on the game root and disables the colliders of the
        // fire and end buttons, so no further input reaches them.
        GameObject.Find("MEGALINIA_EVENT_PIRATECANNON_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
        GameObject.Find("button_red").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("button_cards_end").GetComponent<BoxCollider>().enabled = false;
    }
}

/*
 * Runs the awarding phase of a spin: it sizes item sprites, steps through the queued wins one at a
 * time, and dims or lights the item objects on the scene. claim_reward moves through next_winnings
 * by win_index. Each call clears the previous win's line visuals, dims every item and sets the
 * delayed fx counter and timers that other code counts down. When win_index reaches the win count,
 * it ends rewarding and may schedule cycle_last_generic_winlines, which STOP_SPINNING_AWARDING
 * cancels along with zeroing those counters. The static helpers scan
 * vsetky_itemove_objekty_na_scene, checking each object's own SpriteRenderer and its "pred" and
 * "za" children.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class SLOTS : MonoBehaviour {

    /// <summary>
    /// The scale depends only on SPIN_STRATEGY_REELS.collector_mod_hry: 0.55 on every axis when it
    /// is set, 0.61 otherwise. The world and the item index play no part here, unlike
    /// scale_item_accordingly_by_world.
    /// </summary>
    public static void scale_item_accordingly_by_item(GameObject obj, float multiplier) {

        if ( SPIN_STRATEGY_REELS.collector_mod_hry )
            obj.transform.localScale = Vector3.one * 0.55f;
        else
        obj.transform.localScale = Vector3.one * 0.61f;


        // Called only after localScale has its final value, so item_showoff is handed the
        // transform with the new scale, not the previous one.
        obj.GetComponent<item_showoff>().save_scale();
    }

    /// <summary>
    /// Lookup table keyed first by world and then by an item index threshold. Every branch
    /// overwrites the default set on the first line. For example, world 5 with item 7 gives 0.67,
    /// and world 3 with item 2 gives 0.545. After any branch, save_scale is called once at the end.
    /// </summary>
    public void scale_item_accordingly_by_world(GameObject obj, int world, int item) {

        // Default for worlds below 9 that no branch names, such as 2, 4 and 8. Its z is 0.61,
        // while every explicit branch sets z to 1.
        obj.transform.localScale = Vector3.one * 0.61f;

        if (world == 1) {
            // World 1 is the only case where larger items (6 and up) get unequal x and y, 0.72 by
            // 0.715. Items below 6, including negative indexes, get 0.53.
            if (item >= 6) {
                obj.transform.localScale = new Vector3(0.72f, 0.715f, 1);
            } else {
                obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
            }
        } else if (world == 5) {
            if (item >= 6) {
                obj.transform.localScale = new Vector3(0.67f, 0.67f, 1);
            } else {
                obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
            }
        } else if (world == 6 || world == 7) {
            obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
        } else if (world == 3) {
            // Three tiers: item 0 gets 0.495, items 1 to 3 get 0.545, and anything else, including
            // negative indexes, falls to 0.58.
            if (item == 0)
                obj.transform.localScale = new Vector3(0.495f, 0.495f, 1);
            else if (item > 0 && item < 4)
                obj.transform.localScale = new Vector3(0.545f, 0.545f, 1);
            else
                obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
        } else if (world >= 9) {
            // Worlds 9 and above each split on their own cut point: < 4, < 5, < 6, < 7, <= 5 or >
            // 4. For integers, <= 5 is the same cut as < 6, and > 4 is the same as < 5. Worlds not
            // listed below go to the final else.
            if (world == 13 || world == 22 || world == 24) {
                if (item < 4)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);

            } else if (world == 9 || world == 18) {
                if (item < 4)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);

            } else if (world == 11) {
                // World 11 gives 0.52 whichever side of the threshold the item falls on.
                if (item < 4)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);

            } else if (world == 17) {
                // World 17: items 0 to 3 at 0.52, items 4 and up at 0.6.
                if (item < 4) {
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                }
                else
                    obj.transform.localScale = new Vector3(0.6f, 0.6f, 1);

            } else if (world == 21) {
                if (item < 4)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.495f, 0.495f, 1);

            } else if (world == 20) {
                if (item < 4)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.57f, 0.57f, 1);

            }
            else if(world == 26)
				{
                obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
            }
            else if (world == 27) {
                // Worlds 27 and 28 use the same cut (below 6) and the same two scales, 0.52 and
                // 0.54.
                if (item < 6)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
            }
            else if (world == 28) {
                if (item < 6)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
            }
            else if (world == 29) {
                if (item < 5)
                    obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
                else
                    obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
            }
            else if (world == 30)
            {
                // Written as item > 4, so items 5 and up get 0.54 and items 0 to 4 get 0.52.
                if (item > 4)
                    obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
                else
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
            }
            else if (world == 31)
            {
                if (item < 7)
                    obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
                else
                    obj.transform.localScale = new Vector3(0.62f, 0.62f, 1);
            }
            else if (world == 32)
            {
                if (item < 7)
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
                else
                    obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
            }
            else if (world == 33)
            {
                    // World 33 ignores the item index and always uses 0.5.
                    obj.transform.localScale = new Vector3(0.5f, 0.5f, 1);
            }
            else if (world == 34)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
                else
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
            }
            else if (world == 35)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
                else
                    obj.transform.localScale = new Vector3(0.57f, 0.57f, 1);
            }
            else if (world == 36)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
                else
                    obj.transform.localScale = new Vector3(0.61f, 0.61f, 1);
            }
            else if (world == 37)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
                else
                    obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
            }
            else if (world == 38)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
                else
                    obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
            }
            else if (world == 39)
            {
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
            }
            else if (world == 40)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
                else
                    obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
            }
            else if (world == 41 || world == 41)
            {
                // Only world 41 matches this test. World 42 has no branch of its own and goes to
                // the final else, giving 0.52 or 0.63.
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.62f, 0.62f, 1);
            }
            else if (world == 43)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.57f, 0.57f, 1);
                else
                    obj.transform.localScale = new Vector3(0.61f, 0.61f, 1);
            }
            else if (world == 44 || world == 45)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                else
                    obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
            }
            else if (world == 46)
            {
                // Here larger items shrink: items 6 and up get 0.5, against 0.51 for items up to
                // 5.
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.51f, 0.51f, 1);
                else
                    obj.transform.localScale = new Vector3(0.5f, 0.5f, 1);
            }
            else if (world == 47)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
            }
            else if (world == 48) {
                if (item < 5)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
            }
            else if (world == 49)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
                else
                    obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
            }
            else if (world == 50)
            {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
                else
                    obj.transform.localScale = new Vector3(0.61f, 0.61f, 1);
            }
            else if (world == 51 || world == 52 || world == 53)
            {
                // Worlds 51 to 53 ignore the item index.
                obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
            }
            else if (world == 54 || world == 55) {
                if (item <= 5)
                    obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
                else
                    obj.transform.localScale = new Vector3(0.6f, 0.6f, 1);
            }
            else if (world == 56 || world == 57 || world == 58) {
                if (item < 5)
                    obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
                else
                    obj.transform.localScale = new Vector3(0.6f, 0.6f, 1);
            }
            else if (world == 59)
            {
                // Item 4 alone is squeezed unevenly, 0.49 wide by 0.51 high. Every other item in
                // world 59 uses 0.54.
                if (item < 4)
                    obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
                else if (item == 4)
                    obj.transform.localScale = new Vector3(0.49f, 0.51f, 1);
                else
                    obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
            }
            else if (world == 60)
            {
                // Same pattern as world 59 at a smaller size: item 4 gets 0.46 by 0.48, all others
                // 0.53.
                if (item < 4)
                    obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
                else if (item == 4)
                    obj.transform.localScale = new Vector3(0.46f, 0.48f, 1);
                else
                    obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
            }
            else {
                // Fallback for worlds 9 and above that no branch names, for example 10, 12 or 42:
                // items below 4 get 0.52 and the rest 0.63.
                if (item < 4)
                    obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
                else
                    obj.transform.localScale = new Vector3(0.63f, 0.63f, 1);
            }
        }

        // Kept after the whole branch tree so that item_showoff sees whichever scale the branches
        // chose.
        obj.GetComponent<item_showoff>().save_scale();
    }


	//------------------------- SPUSTBIT CANCELLATION-------------------------------------
	public void STOP_SPINNING_AWARDING() {
		// Zeroing these counters and timers leaves the countdowns that drive claim_reward and the
		// delayed fx nothing to run.
		DE_claim_reward_counter = 0; // finito
		// These three are reached through ALL.SLOTS_LINK, while claim_reward sets the same-named
		// fields on its own instance.
		ALL.SLOTS_LINK.DE_fx_delayed_timer = 0;
		ALL.SLOTS_LINK.DE_fx_delayed_counter = 0;
		ALL.SLOTS_LINK.DE_win_index_delayed_timer = 0;

		// The string must match the method name that claim_reward passes to Invoke, or the
		// scheduled cycling still runs.
		CancelInvoke("cycle_last_generic_winlines");

	}
	//-------------------------------------------------------------------------------------
	public void claim_reward() {
		// win_index equal to next_winnings.Count means every queued win has been shown. With two
		// wins, indexes 0 and 1 are played and the call at index 2 ends the awarding.
		if (win_index == next_winnings.Count) {
			end_rewarding();
			// DE_claim_reward_timer is pushed far out instead of being reset;
			// STOP_SPINNING_AWARDING zeroes only DE_claim_reward_counter.
			DE_claim_reward_timer = 99999999; // toto je aby sa uz nevykonalo
			if (next_winnings_money.Count > 0) {
				// Cycling the winlines again is scheduled only when there are money entries; with
				// none, the awarding simply ends.
				Invoke("cycle_last_generic_winlines", 0f);
			}
			return;
		}
		//-----------------------------------
		ALL.SLOTS_LINK.close_last_GENERIC_LINES_FULL();
		ALL.SLOTS_LINK.destroy_reward();
		ALL.SLOTS_LINK.cancel_repeat();

		// One new empty list is appended per win, matching the saved_lines_index increment below.
		saved_last_generic_lines.Add(new List<GameObject>());
		// Every item is dimmed at the start of each win, so only what the later fx light up stands
		// out.
		blackni_vsetky_itemy_na_scene();

		

		saved_lines_index++;
		win_fx_microdelay_index = 0;
		//----------------------------------------------
		if ( win_index >= next_winnings_money.Count ) {
			print ("chyba presiahnuty index odmenovania, ale vadi to niecomu? 1");
			return;
		}
		// wined items list - zbavam sa pamate a pouzivam hodnotu co som si zistil okamzite, lebo mi to padalo niekde, co bolo pod AND sody
		// these are not referred as reward instance variables as the hm might have been chagned by the time of execution here... its more like fx than mechanics.
		DE_fx_delayed_counter = next_winnings_items_list[win_index].Count;
        // The counter holds the number of items in this win, taken when the call runs. The fx
        // timer restarts at 1 for that win.
        DE_fx_delayed_timer = 1;
        // The delay shrinks as rychlost_tocenia_delitel grows. If DE_win_index_delayed_max were
        // 600 and the divisor 2, the timer would be 300. The cast to int drops any fraction.
        DE_win_index_delayed_timer = (int) ( DE_win_index_delayed_max / rychlost_tocenia_delitel );
		// In collector mode, the speed-scaled value is replaced by a fixed 3000.
		if ( SPIN_STRATEGY_REELS.collector_mod_hry )
			DE_win_index_delayed_timer = 3000;


		return;
	}
	/// <summary>
	/// Adds no work of its own; it has the same effect as calling blackni_vsetky_itemy_na_scene
	/// directly.
	/// </summary>
	public void blackni_vsetky_itemy_na_scene_delayed() {

		blackni_vsetky_itemy_na_scene();
	}
	/// <summary>
	/// Restores every item to full white and returns item_showoff to its idle state. Each entry
	/// must have children named "pred" and "za" with a SpriteRenderer; Transform.Find returns null
	/// when a child is missing.
	/// </summary>
	public void whitni_vsetky_itemy_na_scene() {

		for (int i = 0; i < vsetky_itemove_objekty_na_scene.Length; i++) {

            // The object and both of its child layers are recoloured together, so the three always
            // match after this loop.
            vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = Color.white;
            vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
            vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;

			vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().reset();
			// The enabled flag decides removal from item_showoff_list, so this check must come
			// before the component is disabled two lines below.
			if (vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled) {
				item_showoff_list.Remove(vsetky_itemove_objekty_na_scene[i]);
			}
			vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled = false;
			vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().reset();

		}
	
    }
    /// <summary>
    /// Same sequence as whitni_vsetky_itemy_na_scene, but with gray. Black (0,0,0,1) plus white
    /// (1,1,1,1) is (1,1,1,2), and halving gives (0.5,0.5,0.5,1), so alpha stays at 1.
    /// </summary>
    public void blackni_vsetky_itemy_na_scene() {

        

        for (int i = 0; i < vsetky_itemove_objekty_na_scene.Length; i++) {
            // Only colour is tinted; sprites and renderer enabled states are left as they were.
            vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = (Color.black + Color.white ) / 2;
            vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = (Color.black + Color.white) / 2;
            vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().color = (Color.black + Color.white) / 2;

			vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().reset();
			// Only enabled showoffs are removed from item_showoff_list. Disabled ones are assumed
			// not to be in it.
			if (vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled) {
				item_showoff_list.Remove(vsetky_itemove_objekty_na_scene[i]);
			}
			vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled = false;
			vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().reset();

		}
	
	}

	/// <summary>
	/// Counts matching renderers, not objects. An object whose main sprite and "za" child both
	/// carry the sprite named typ adds 2, and the most one object can add is 3.
	/// </summary>
	public static int spocitaj_len_tento_objektovy_typ(string typ) {

		int quantity = 0;
		
		// Objects at y of -4.21 or below are skipped entirely, whatever their sprites are.
		for (int i = 0; i < vsetky_itemove_objekty_na_scene.Length; i++) {
			// to budu chiby ak je mimo scene, ze sa SPOJLERUJE OBJEKT
			if (vsetky_itemove_objekty_na_scene[i].transform.position.y > -4.21f) {

				//dal som osetrenie ze aj ni maju lofnuti fu
				if ( vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().enabled && vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().sprite != null && vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().sprite.name == typ)
					quantity++;
				// Each check tests enabled, then sprite != null, before reading sprite.name. The
				// && short-circuit keeps a missing sprite from being dereferenced.
				if (vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled && vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite != null && vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name == typ)
					quantity++;
				if (vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled && vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite != null && vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite.name == typ)
					quantity++;
			}
		}
		// 0 when nothing on the scene matches, or when the array is empty.
		return quantity;
	}

	/// <summary>
	/// Uses the same counting rule as spocitaj_len_tento_objektovy_typ, but accepts up to three
	/// sprite names. For each object with any matching layer, it turns all three layers white and
	/// enables item_showoff.
	/// </summary>
	public static int zviditelni_len_tieto_objektove_typy(string typ, string typ2 = "", string typ3 = "") {

		int quantity = 0;
		
		for (int i = 0; i < vsetky_itemove_objekty_na_scene.Length; i++) {
			// to budu chiby ak je mimo scene, ze sa SPOJLERUJE OBJEKT
			if ( vsetky_itemove_objekty_na_scene[i].transform.position.y > -4.21f && 
					vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().enabled && 
					vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().sprite != null &&
					( vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().sprite.name == typ ||
					vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().sprite.name == typ2 ||
					vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().sprite.name == typ3)) {



				// A match on any one layer whitens the whole object. An object matching on two
				// layers is counted and whitened twice.
				quantity++;

                vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = Color.white;
                vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
                vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;



                // Enabling here does not add the object to item_showoff_list.
                // blackni_vsetky_itemy_na_scene and whitni_vsetky_itemy_na_scene later remove it
                // only if it is enabled.
                vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled = true;

				
			}
			if (vsetky_itemove_objekty_na_scene[i].transform.position.y > -4.21f && 
				vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled && 
				vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite != null &&
				( vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name == typ ||
				vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name == typ2 ||
				vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name == typ3)) {

				// The "pred" child is tested on its own, so a match there counts even when the
				// object's main sprite differs.
				quantity++;

                vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = Color.white;
                vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
                vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;

                vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled = true;
			}
			if (vsetky_itemove_objekty_na_scene[i].transform.position.y > -4.21f && 
				vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled && 
				vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite != null &&
				( vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite.name == typ  ||
				vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite.name == typ2 ||
				vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite.name == typ3)) {

				// Third and last layer check; the y test is repeated in each of the three
				// conditions.
				quantity++;

                vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = Color.white;
                vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
                vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;

                vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled = true;

				
			}

		}
		// The total over all three layers of every object, so it can exceed the number of objects.
		return quantity;
	}



	/// <summary>
	/// Lights one given object regardless of its position or sprite name. It resets the showoff
	/// before setting state 0, auto_increase_timer 1 and delay 35, so those values are not cleared
	/// by the reset.
	/// </summary>
	public static void zviditelni_len_tento_objekt(GameObject obj) {
		obj.GetComponent<item_showoff>().reset();
		obj.GetComponent<item_showoff>().enabled = true;
		obj.GetComponent<item_showoff>().state = 0;
		obj.GetComponent<item_showoff>().auto_increase_timer = 1;
		obj.GetComponent<item_showoff>().delay = 35;

        // The same white restore as the scan helpers, applied to the object and its "pred" and
        // "za" children.
        obj.GetComponent<SpriteRenderer>().color = Color.white;
        obj.transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
        obj.transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;

    }
    
}

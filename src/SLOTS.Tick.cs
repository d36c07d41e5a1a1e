/*
 * Advances the slot reels by one step per call, then runs the timed reward sequence that follows a
 * spin. For each of seven reels it eases the reel speed, moves the reel object and, whenever the
 * newest item has scrolled below ITEMS_SPAWN, takes the next pooled object and dresses it from the
 * reel's symbol list poradie. For the last six positions of a reel it may also dress the item from
 * the sem_special table, which can arm frame countdowns. Once fu is set and every reel has
 * settled, it starts paying out the queued wins. The rest of the method is a set of DE_ countdown
 * fields that fire effects, minigame grants, collectable counters and megaline events when they
 * reach zero. State passes through class fields, PlayerPrefs keys and scene objects looked up by
 * name, so the order of the blocks inside one call matters.
 */
using UnityEngine;

public partial class SLOTS : MonoBehaviour
{
	/// <summary>
	/// fu controls three things in this method: the rolling sound on odd reels, whether a reel
	/// still moving down can clear all_items_stable, and the start of reward resolution. With fu
	/// false the reels still move and spawn items, but all_items_stable stays true and the
	/// end-of-roll block is never entered.
	/// </summary>
	public void tick(bool fu = false)
	{
		// Assumed true at the start of each call and cleared inside the loop by any reel still
		// moving down, so its value only means something after the loop has finished.
		all_items_stable = true;

		// Seven reels, index 0 to 6, matched to scene objects slot_line_1 to slot_line_7 and to
		// the per-reel arrays line_speeds, line_moving, line_distances, item_pooling_indexes,
		// poradie and last_item_objects.
		for(int i = 0 ; i < 7 ; i++)
		{
			// Acceleration phase: while more than two symbols of this reel's strip remain to be
			// spawned, the speed is pulled toward line_speed_max. Once item_pooling_indexes
			// reaches Count-2, the else branch slows the reel down instead.
			if(item_pooling_indexes[i] < poradie[i].Count-2)
			{
				// Weighted average that moves the speed a fraction 1/(k+1) of the way to
				// line_speed_max, where k is item_line_moving_speed, plus
				// item_line_moving_speed_zarazka when ZARAZKOVANIE is on. With k = 4, a speed of 0
				// and a target of -0.3, the speed goes to -0.06, then -0.108, then about -0.146,
				// closing in on the target without passing it.
				line_speeds[i] = (line_speeds[i] * (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0)) + line_speed_max) /
								 (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0) + 1f);
			}
			else
			{
				// Stop test. Speeds are negative while the reel runs down, so this fires once the
				// speed has risen above -0.03, or above -0.095 when the special flag adds -0.065.
				// line_moving keeps it to one hit for each stop of the reel.
				if(line_speeds[i] > -0.03f + (SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI ? -0.065f : 0f) && line_moving[i])
				{
					// Clearing line_moving makes the click sound and the docvaknute_linie count
					// happen once per reel, not on every later frame where the speed stays above
					// the threshold.
					line_moving[i] = false;
					// Only the reels that the current spin strategy uses play the stop click and
					// count toward docvaknute_linie. Reels at or past current_reels_used still
					// stop, but silently.
					if(i < SPIN_STRATEGY_REELS.current_reels_used)
					{
						ALL.SOUND_MANAGER_LINK.zvuk_line = true;
						docvaknute_linie++;
					}
					// With ZARAZKOVANIE on, the stopping reel bounces. Multiplying by -1.93 flips
					// the sign and almost doubles the size, so -0.02 becomes +0.0386 and the reel
					// briefly moves upward.
					if(ZARAZKOVANIE)
					{
						line_speeds[i] *= -1.93f;
					}
				}
				else if(line_speeds[i] > -0.03f + (SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI ? -0.065f : 0f) && !line_moving[i] && ZARAZKOVANIE)
				{
					// After the bounce, a stopped reel whose speed is still above the threshold
					// loses another 5% each frame, on top of the decay below. This only happens
					// when ZARAZKOVANIE is on.
					line_speeds[i] *= 0.95f;
				}
				// Deceleration: the speed is scaled by k/(k+1) every frame, so it decays toward
				// zero. With k = 4, -0.1 becomes -0.08, then -0.064, and so on.
				line_speeds[i] = line_speeds[i] * (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0)) /
								 (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0) + 1f);
			}

			// Reels 5 and 6 get a lower bound on their speed, and are then given reel 4's speed.
			if(i >= 5 && line_speeds[i] < -0.295f)
			{
				line_speeds[i] = -0.295f;
			}
			if(i >= 5)
			{
				// Reels are processed in order, so line_speeds[4] already holds this frame's
				// value. The two extra reels therefore move exactly in step with reel 4, whatever
				// their own strip state is.
				line_speeds[i] = line_speeds[4];
			}
			// The reel object is found by name on every call. GameObject.Find returns null when no
			// active object has that name, and the Translate call would then throw. Translate uses
			// the reel's local space by default, so it moves the reel along its own Y axis.
			GameObject.Find("slot_line_"+(1+i)).transform.Translate(0f,line_speeds[i],0f);
			// Running total of how far this reel has travelled. The value is only added to here.
			line_distances[i] += line_speeds[i];

			#region presunitelne objekty
			// A new item is needed when the reel has none yet, or when the newest item has moved
			// down past ITEMS_SPAWN. At most one item is spawned per reel per call.
			if(last_item_objects[i] == null || last_item_objects[i].transform.position.y < ITEMS_SPAWN)
			{
				// The extra offset depends on current_world: world 1 uses -0.1575, every other
				// world uses -0.25.
				if(current_world == 1)
				{
					ITEMS_EXTRA_POSUN = -0.1575f;
				}
				else
				{
					ITEMS_EXTRA_POSUN = -0.25f;
				}
				// rychlost_tocenia_delitel is borrowed here to hold the Y position that the new
				// item is placed above. For the first item it is 2·ITEMS_POSUN +
				// ITEMS_EXTRA_POSUN. After the loop it is set back to 1, and the reward timers
				// later divide by it.
				rychlost_tocenia_delitel = 2f*ITEMS_POSUN + ITEMS_EXTRA_POSUN;
				// When an earlier item exists, the new one is stacked relative to that item's
				// current Y. Items therefore stay a fixed ITEMS_POSUN apart, however far the reel
				// moved this frame.
				if(last_item_objects[i] != null) rychlost_tocenia_delitel = last_item_objects[i].transform.position.y;

				#region spawn dalsieho itemu
				// The first pooled object is taken and removed from the pool further down.
				// item_pooling must not be empty; indexing [0] on an empty list throws
				// ArgumentOutOfRangeException.
				last_item_objects[i] = item_pooling[0];
				last_item_objects[i].GetComponent<SpriteRenderer>().enabled = true;
				// The "za" (behind) child is fully reset: hidden, white, no sprite, default offset
				// with z +0.1692, no rotation. Cases below only change what they need, so a reused
				// object starts clean.
				last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = false;
				last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;
				last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = null;
				last_item_objects[i].transform.Find("za").transform.localPosition = new Vector3(0.013f,-0.02f,0.1692f);
				last_item_objects[i].transform.Find("za").transform.eulerAngles = Vector3.zero;
				// The "pred" (front) child gets the same reset, but with z -0.1692, which puts it
				// on the other side of the main sprite.
				last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = false;
				last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
				last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = null;
				last_item_objects[i].transform.Find("pred").transform.localPosition = new Vector3(0.013f,-0.02f,-0.1692f);
				last_item_objects[i].transform.Find("pred").transform.eulerAngles = Vector3.zero;

				// item_showoff keeps two scales, a base scale and a 1.25× larger one. Collector
				// mode uses a smaller pair, 0.35 and 0.4375, which keeps the same 1.25 ratio.
				last_item_objects[i].GetComponent<item_showoff>().list_of_scales[0] = 1f;
				last_item_objects[i].GetComponent<item_showoff>().list_of_scales[1] = 1.25f;
				if(SPIN_STRATEGY_REELS.collector_mod_hry)
				{
					last_item_objects[i].GetComponent<item_showoff>().list_of_scales[0] = 0.35f;
					last_item_objects[i].GetComponent<item_showoff>().list_of_scales[1] = 0.4375f;
				}

				// The scale is applied and saved before item_showoff is disabled and reset, so any
				// later reset of the component goes back to this size.
				last_item_objects[i].transform.localScale = last_item_objects[i].GetComponent<item_showoff>().list_of_scales[0] * Vector3.one;
				last_item_objects[i].GetComponent<item_showoff>().save_scale();
				last_item_objects[i].GetComponent<item_showoff>().enabled = false;
				last_item_objects[i].GetComponent<item_showoff>().reset();
				// Parenting to the reel makes the item move with the reel's Translate from then
				// on. X and Z are copied from the reel, so every item lines up in the column.
				last_item_objects[i].transform.parent = GameObject.Find("slot_line_"+(1+i)).transform;
				// Placed one ITEMS_POSUN above the reference Y worked out above.
				last_item_objects[i].transform.position = new Vector3(GameObject.Find("slot_line_"+(1+i)).transform.position.x,rychlost_tocenia_delitel + ITEMS_POSUN,GameObject.Find("slot_line_"+(1+i)).transform.position.z);
				// Turns the Recycle component back on for this reused object.
				last_item_objects[i].GetComponent<Recycle>().enabled = true;

				// Symbol codes in poradie are reduced with % 10 to pick one of the level's base
				// sprites, so code 23 shows sprite 3. Larger codes then reuse the base sprites.
				last_item_objects[i].GetComponent<SpriteRenderer>().sprite = Button.level_setup_symboly[poradie[i][item_pooling_indexes[i]]%10];
				// Rescales the item to suit the sprite just assigned, with factor 1.
				scale_item_accordingly_by_item(last_item_objects[i], 1f);

				// Only items spawned at index Count-5, Count-4 or Count-3 of a reel in use go into
				// all_middle_item_objects. That is three items per active reel.
				if(i < SPIN_STRATEGY_REELS.current_reels_used && item_pooling_indexes[i] >= poradie[i].Count - 5 && item_pooling_indexes[i] < poradie[i].Count-2)
				{
					all_middle_item_objects.Add(last_item_objects[i]);
				}
				#endregion

				#region specialny kus
				// Only the last six spawns of a reel, where Count minus the index is below 7, can
				// carry a special overlay from sem_special.
				if(poradie[i].Count - item_pooling_indexes[i] < 7)
				{
					// The row is Count - index - 2 and the column is the reel. With Count 30,
					// index 26 reads row 2, and index 24 reads row 4. ALL.pom_int5 is a shared
					// static scratch value, so it is read immediately.
					ALL.pom_int5 = sem_special[poradie[i].Count - item_pooling_indexes[i] - 2][i];

					// Zero means no special for this spawn. The item keeps just its base symbol.
					if(ALL.pom_int5 != 0)
					{
						// Most cases follow one pattern: put an icon on "pred", hide the base
						// sprite, dim every item, highlight this one, and remember it in
						// minigame_fx_obj. They also set DE_claim_reward_minigame_timer and
						// DE_claim_reward_timer. While the minigame timer is non-zero, the
						// end-of-roll payout below cannot start. minigame_fx_obj keeps only the
						// last item assigned.
						switch(ALL.pom_int5)
						{
							// Codes 10 to 17 put one of the minigame entry icons on the item. When
							// the 45-frame minigame timer expires, the sprite comparisons further
							// down add a free play of that minigame.
							case 10:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_CARDS;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.8f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								// 45 frames of delay before the grant. The 250 on the claim timer
								// keeps the win-line sequence waiting.
								DE_claim_reward_minigame_timer = 45;
								DE_claim_reward_timer = 250;
								break;
							case 11:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_WHEEL;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.8f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 45;
								DE_claim_reward_timer = 250;
								break;
							case 12:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_SHELL;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.8f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 45;
								DE_claim_reward_timer = 250;
								break;
							case 13:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_COIN;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.8f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 45;
								DE_claim_reward_timer = 250;
								break;
							case 14:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_MANY_CHESTS;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.8f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 45;
								DE_claim_reward_timer = 250;
								break;
							case 15:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_ROLL;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.8f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 45;
								DE_claim_reward_timer = 250;
								break;
							case 16:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_TREASURE;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.8f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 45;
								DE_claim_reward_timer = 250;
								break;
							case 17:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_DICE;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.8f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 45;
								DE_claim_reward_timer = 250;
								break;
							// Code 20 replaces the base sprite itself with the star and shrinks
							// the item to 0.7. Every item that is not a star is tinted grey:
							// (black + white) / 2 gives RGB 0.5 with alpha 1.
							case 20:
								last_item_objects[i].GetComponent<SpriteRenderer>().sprite = experience_hviezdicka_s_okrajom;
								last_item_objects[i].transform.localScale = Vector3.one * 0.7f;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.7f;

								for(int j = 0 ; j < vsetky_itemove_objekty_na_scene.Length ; j++)
								{
									if(vsetky_itemove_objekty_na_scene[j].GetComponent<SpriteRenderer>().sprite != experience_hviezdicka_s_okrajom)
									{
										vsetky_itemove_objekty_na_scene[j].GetComponent<SpriteRenderer>().color = (Color.black + Color.white)/2f;
									}
								}
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								// Arms the special countdown for 70 frames. When it runs out, the
								// special reward block matches the star through minigame_fx_obj's
								// main sprite.
								DE_claim_reward_special = 70;
								DE_claim_reward_timer = 250;
								break;

							// Codes 30 and 32 to 38 show a collectable icon at scale 0.4. After 60
							// frames, the sprite comparisons further down raise that collectable's
							// PlayerPrefs counter.
							case 30:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_soccer;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.4f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 32: // jungle
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_jungle;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.4f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 33: // ocean
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_ocean;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.4f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 34: // egypt
								UnityEngine.MonoBehaviour.print("  789789");
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_egypt;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.4f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 35: // timewarp
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_timewarp;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.4f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 36: // sushi
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_sushi;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.4f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 37: // beach
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_beach;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.4f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 38: // hockey
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_hockey;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (0.4f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Code 40 turns the item into a giant copy of its own symbol. The base
							// sprite moves to "pred", offset right and down by 0.72, and
							// item_showoff pulses it between 1.7 and 1.785.
							case 40:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * (1.3f);
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = last_item_objects[i].GetComponent<SpriteRenderer>().sprite;
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0.72f,-0.72f,0f);
								blackni_vsetky_itemy_na_scene();

								// item_showoff is reset before its scales are overwritten, so the
								// new scales are the ones it animates with from state 0.
								last_item_objects[i].GetComponent<item_showoff>().reset();
								last_item_objects[i].GetComponent<item_showoff>().list_of_scales[0] = 1.7f;
								last_item_objects[i].GetComponent<item_showoff>().list_of_scales[1] = 1.785f;
								last_item_objects[i].GetComponent<item_showoff>().enabled = true;
								last_item_objects[i].GetComponent<item_showoff>().state = 0;
								last_item_objects[i].GetComponent<item_showoff>().auto_increase_timer = 1;
								// blackni_vsetky_itemy_na_scene has just dimmed everything, this
								// item included, so its three renderers are set back to white to
								// keep it lit without calling zviditelni_len_tento_objekt.
								last_item_objects[i].GetComponent<SpriteRenderer>().color = Color.white;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;

								minigame_fx_obj = last_item_objects[i];
								// After 20 frames, the special reward block pays WIN_MULTIPLIER ×
								// 4 × the bet shown in txt_total_bet for the item stored in
								// gigantic_item_this_spin.
								DE_claim_reward_special = 20;
								gigantic_item_this_spin = last_item_objects[i];
								DE_claim_reward_timer = 250;
								break;

							// Code 41 only hides the base sprite and leaves both overlays empty.
							case 41:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								break;

							// Codes 61 to 63 show one of three bar sprites at scale 2.2, without
							// dimming. After the 30-frame minigame timer, the bar branch below
							// counts all three bar kinds to decide the payout.
							case 61:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_bar;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 2.2f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 30;
								DE_claim_reward_timer = 250;
								break;
							case 62:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_bar2;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 2.2f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 30;
								DE_claim_reward_timer = 250;
								break;
							case 63:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_bar3;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 2.2f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 30;
								DE_claim_reward_timer = 250;
								break;

							// Code 70 shows the wild icon and raises two particle flags. After 60
							// frames it pays 1.75 × WIN_MULTIPLIER × bet.
							case 70:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_wild;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 3.1f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								ALL.FX_MANAGER_LINK.particle_efekt40 = true;
								ALL.FX_MANAGER_LINK.particle_efekt42 = true;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 31 and 71 grant free spins right away. Unlike most cases they
							// set no minigame timer, so the normal payout is not held back.
							case 31:
							case 71:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_extra_spin;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.localScale = Vector3.one * 2.25f;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.8f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								ALL.FX_MANAGER_LINK.particle_efekt18 = true;
								ALL.FX_MANAGER_LINK.particle_efekt43 = true;
								// The return value of zviditelni_len_tieto_objektove_typy is used
								// as the number of free spins. It counts the extra-spin items on
								// the scene at the moment this item spawns, this one included.
								int pocet_free_spinov = zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_extra_spin.name, string.Empty, string.Empty);
								// PlayerPrefs.GetInt returns 0 for a missing key, so the first
								// grant starts from zero.
								PlayerPrefs.SetInt("FREE SPINS COUNTER", PlayerPrefs.GetInt("FREE SPINS COUNTER") + pocet_free_spinov);
								GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state = 1;
								ALL.BUTTON_LINK.free_spins_popup_text();
								FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("+" + pocet_free_spinov + " FREE SPIN", null, 1f);
								SOUND_MANAGER.play_random_multiplier_sound();
								ALL.FX_MANAGER_LINK.particle_efekt18 = true;
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_timer = 250;
								break;

							// Code 72 shows the platinum icon and highlights every platinum item.
							// After 60 frames it pays 1.85 × WIN_MULTIPLIER × bet.
							case 72:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_platinum;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 3.1f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_platinum.name, string.Empty, string.Empty);
								ALL.FX_MANAGER_LINK.particle_efekt12 = true;
								ALL.FX_MANAGER_LINK.particle_efekt25 = true;
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Code 73 shows the quick-hit icon. The payout branch later needs at
							// least three visible quick-hit items, otherwise it shows the "need 3"
							// hint.
							case 73:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_quick_hit;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 2f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								minigame_fx_obj = last_item_objects[i];
								break;

							// Code 74 shows the volcano icon. The payout branch later needs at
							// least five visible volcano items.
							case 74:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_vulcano;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 2f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								minigame_fx_obj = last_item_objects[i];
								break;

							// Code 75 shows the scatter icon and shifts the whole item 0.75 to the
							// right. The payout later needs at least three scatters.
							case 75:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_scatter;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 3f;
								last_item_objects[i].transform.localPosition += ALL.newVector3(0.75f,0f,0f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								minigame_fx_obj = last_item_objects[i];
								break;

							// Code 76 only arms its timers when five or more map items are already
							// on the scene when it spawns, counting itself. With fewer, it just
							// sets minigame_fx_obj.
							case 76:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_maps;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 2f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								if(spocitaj_len_tento_objektovy_typ(last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 5)
								{
									DE_claim_reward_minigame_timer = 60;
									DE_fx_delayed_timer = 60;
									DE_claim_reward_timer = 250;
								}
								minigame_fx_obj = last_item_objects[i];
								break;

							// Code 77 lifts the clean volcano icon by 1.25 and pauses autospin. It
							// sets the minigame timer but not the claim timer. When that timer
							// expires it pays 2.5 × WIN_MULTIPLIER × bet.
							case 77:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_vulcano_clean;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.8f;
								last_item_objects[i].transform.Find("pred").transform.localPosition += ALL.newVector3(0f,1.25f,0f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								Button.stop_autospin_if_active_PAUSE();
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								break;

							// Code 88 is the giant-chest form of code 40, with the chest sprite on
							// "pred". After 60 special frames it awards a random chest.
							case 88:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.3f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.chest_reward_any;
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0.72f,-0.72f,0f);
								ALL.FX_MANAGER_LINK.particle_efekt45 = true;
								blackni_vsetky_itemy_na_scene();
								last_item_objects[i].GetComponent<item_showoff>().reset();
								last_item_objects[i].GetComponent<item_showoff>().list_of_scales[0] = 1.7f;
								last_item_objects[i].GetComponent<item_showoff>().list_of_scales[1] = 1.785f;
								last_item_objects[i].GetComponent<item_showoff>().enabled = true;
								last_item_objects[i].GetComponent<item_showoff>().state = 0;
								last_item_objects[i].GetComponent<item_showoff>().auto_increase_timer = 1;
								last_item_objects[i].GetComponent<SpriteRenderer>().color = Color.white;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
								DE_claim_reward_special = 60;
								DE_claim_reward_timer = 250;
								minigame_fx_obj = last_item_objects[i];
								// The special reward block checks these gigantic_* references in a
								// fixed order, so only one special reward fires per countdown.
								gigantic_chest_this_spin = last_item_objects[i];
								break;

							// Code 89 is the giant-spin form, scaled 1.2. After 60 frames it
							// awards a random wheel.
							case 89:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.2f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = anyspin;
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0.72f,-0.72f,0f);
								ALL.FX_MANAGER_LINK.particle_efekt45 = true;
								blackni_vsetky_itemy_na_scene();
								last_item_objects[i].GetComponent<item_showoff>().reset();
								last_item_objects[i].GetComponent<item_showoff>().list_of_scales[0] = 1.7f;
								last_item_objects[i].GetComponent<item_showoff>().list_of_scales[1] = 1.785f;
								last_item_objects[i].GetComponent<item_showoff>().enabled = true;
								last_item_objects[i].GetComponent<item_showoff>().state = 0;
								last_item_objects[i].GetComponent<item_showoff>().auto_increase_timer = 1;
								last_item_objects[i].GetComponent<SpriteRenderer>().color = Color.white;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
								DE_claim_reward_special = 60;
								DE_claim_reward_timer = 250;
								minigame_fx_obj = last_item_objects[i];
								gigantic_spin_this_spin = last_item_objects[i];
								break;

							// Code 90 is the giant 777 form, shifted only to the right. It sets
							// the special countdown without a claim timer.
							case 90:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.3f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = sprite_777;
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0.72f,0f,0f);
								blackni_vsetky_itemy_na_scene();
								last_item_objects[i].GetComponent<item_showoff>().reset();
								last_item_objects[i].GetComponent<item_showoff>().list_of_scales[0] = 1.7f;
								last_item_objects[i].GetComponent<item_showoff>().list_of_scales[1] = 1.785f;
								last_item_objects[i].GetComponent<item_showoff>().enabled = true;
								last_item_objects[i].GetComponent<item_showoff>().state = 0;
								last_item_objects[i].GetComponent<item_showoff>().auto_increase_timer = 1;
								last_item_objects[i].GetComponent<SpriteRenderer>().color = Color.white;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
								DE_claim_reward_special = 60;
								minigame_fx_obj = last_item_objects[i];
								gigantic_777_this_spin = last_item_objects[i];
								minigame_fx_obj = last_item_objects[i];
								break;

							// Codes 301 and 302 show an experience or money fragment. Which of the
							// fragment graphics appears is chosen by the stored PlayerPrefs index.
							case 301:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.4f;
								// The stored index must be a valid position in the fragment array.
								// A missing key reads as 0.
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = tap_experience_fragments[PlayerPrefs.GetInt("CURRENT_EXP_FRAGMENT_GRAPHIC")];
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 302:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.3f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = tap_money_fragments[PlayerPrefs.GetInt("CURRENT_MONEY_FRAGMENT_GRAPHIC")];
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tento_objekt(last_item_objects[i]);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 402 to 405 add a front overlay but keep the base sprite
							// visible and set no timers. The overlay stretches 1.1 vertically and
							// moves down 0.3, or 0.5 for 404.
							case 402:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1f,1.1f,1f);
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0f,-0.3f,0f);
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_2x;
								break;
							case 403:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1f,1.1f,1f);
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0f,-0.3f,0f);
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_3x;
								break;
							case 404:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1f,1.1f,1f);
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0f,-0.5f,0f);
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_4x;
								break;
							case 405:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1f,1.1f,1f);
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0f,-0.3f,0f);
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_5x;
								break;

							// Code 412 puts an overlay in front, and 413 puts one behind. Both
							// move the whole item 0.2 toward negative Z.
							case 412:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1.05f,1f,1f) * 2.3f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_150p;
								last_item_objects[i].transform.localPosition += new Vector3(0f,0f,-0.2f);
								break;
							case 413:
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1.05f,1f,1f) * 2.3f;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_250p;
								last_item_objects[i].transform.Find("za").localPosition += new Vector3(-0.1f,0f,0f);
								last_item_objects[i].transform.localPosition += new Vector3(0f,0f,-0.2f);
								break;
							case 414:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1f,1.1f,1f) * 2.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_100cash;
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(1f,0f,0f);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								break;
							// Codes 414 and 415 show a cash icon. When the minigame timer expires
							// they add a fixed 100 or 500 money, not scaled by the bet.
							case 415:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1f,1.1f,1f) * 2.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_500cash;
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(1f,0f,0f);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								break;

							// Codes 420 to 422 draw a bronze, silver or gold frame behind the
							// symbol at 1.55 scale. The gold frame is also nudged 0.1 to the left.
							case 420:
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1.05f,1f,1f) * 1.55f;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_frames_bronze;
								break;
							case 421:
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1.05f,1f,1f) * 1.55f;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_frames_silver;
								break;
							case 422:
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1.05f,1f,1f) * 1.55f;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_frames_gold;
								last_item_objects[i].transform.Find("za").localPosition += new Vector3(-0.1f,0f,0f);
								break;

							// Codes 430 and 431 draw one of two line graphics behind the symbol.
							// No timers are set.
							case 430:
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1.05f,1f,1f) * 2.3f;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_line_1;
								break;
							case 431:
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1.05f,1f,1f) * 2.3f;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_line_2;
								break;

							// Code 440 lays the frozen graphic in front of the symbol, which stays
							// visible.
							case 440:
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1.05f,1f,1f) * 2.3f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_frozen;
								break;

							// The scale is 2.5 × (1 - 0.35 × (450 - code)). Code 450 gives 2.5,
							// and code 451 gives 2.5 × 1.35 = 3.375.
							case 450:
							case 451:
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1f,1f,1f) * 2.5f * (1f - 0.35f * (450 - ALL.pom_int5));
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_250p;
								// Only 451 swaps in the bombed graphic, moves it 0.1 further back
								// and arms the minigame timer. The payout branch recognises it by
								// this "za" sprite.
								if(ALL.pom_int5 == 451)
								{
									last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_bombed;
									last_item_objects[i].transform.Find("za").transform.position += ALL.newVector3(0f,0f,0.1f);
									minigame_fx_obj = last_item_objects[i];
									DE_claim_reward_minigame_timer = 60;
								}
								break;

							// Code 460 picks a graphic at random. Random.Range(0,100) returns 0 to
							// 99, so A has values 0–32, B has 33–65 and C has 66–99, roughly a
							// third each. A goes in front, B and C go behind.
							case 460:
								ALL.pom_int16 = Random.Range(0,100);
								if(ALL.pom_int16 < 33)
								{
									last_item_objects[i].transform.Find("pred").transform.localScale = ALL.newVector3(1.02f,1f,1f) * 1.66f;
									last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
									last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = symbol_front_line_A;
								}
								else if(ALL.pom_int16 < 66)
								{
									last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1.02f,1f,1f) * 1.66f;
									last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
									last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_line_B;
								}
								else
								{
									last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1.02f,1f,1f) * 1.66f;
									last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
									last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_line_C;
								}
								break;

							// Code 470 draws the second bombed graphic behind the symbol at scale
							// 3. No timers are set.
							case 470:
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("za").transform.localScale = ALL.newVector3(1f,1f,1f) * 3f;
								last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().sprite = symbol_front_bombed2;
								break;

							// The 5xx codes map to MEGALINE_collectables indexes. These indexes
							// are the l values that the collectable megaline block matches when
							// the minigame timer expires. 501 and 502 use 0 and 1.
							case 501:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[0];
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;
							case 502:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[1];
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 510 to 513 share collectable 2 and differ only in the Z
							// rotation of the icon: 0, 90, 270 or 180 degrees. The collectable
							// block copies this rotation onto its pop-up icon.
							case 510:
							case 511:
							case 512:
							case 513:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.65f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[2];
								if(ALL.pom_int5 == 510)
								{
									last_item_objects[i].transform.Find("pred").transform.eulerAngles = ALL.newVector3(0f,0f,0f);
								}
								else if(ALL.pom_int5 == 511)
								{
									last_item_objects[i].transform.Find("pred").transform.eulerAngles = ALL.newVector3(0f,0f,90f);
								}
								else if(ALL.pom_int5 == 512)
								{
									last_item_objects[i].transform.Find("pred").transform.eulerAngles = ALL.newVector3(0f,0f,270f);
								}
								else if(ALL.pom_int5 == 513)
								{
									last_item_objects[i].transform.Find("pred").transform.eulerAngles = ALL.newVector3(0f,0f,180f);
								}
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 515 and 516 use collectables 3 and 4.
							// DE_only_whiteblack_visualize makes the scene dim after 60 frames,
							// leaving only items with this sprite lit.
							case 515:
							case 516:
								if(ALL.pom_int5 == 515)
								{
									last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[3];
								}
								else
								{
									last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[4];
								}
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.75f;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								minigame_fx_obj = last_item_objects[i];
								DE_only_whiteblack_visualize = 60;
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Index is code - 520 + 5, so 520 to 527 map to collectables 5 to 12.
							// For example, 523 gives 8.
							case 520:
							case 521:
							case 522:
							case 523:
							case 524:
							case 525:
							case 526:
							case 527:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.7f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[ALL.pom_int5 - 520 + 5];
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0.9f,-0.9f,0f);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Code 530 uses collectable 13, with a claim timer of 60 instead of
							// the usual 250.
							case 530:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[13];
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 60;
								break;
							case 531:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[14];
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 540 to 542 map to collectables 15 to 17 at scale 1.
							case 540:
							case 541:
							case 542:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[ALL.pom_int5 - 540 + 15];
								DE_claim_reward_minigame_timer = 60;
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_timer = 250;
								break;

							case 550:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.75f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[18];
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0.72f,0f,0f);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 560 to 566 map to collectables 19 to 25, offset by (1, -1).
							case 560:
							case 561:
							case 562:
							case 563:
							case 564:
							case 565:
							case 566:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.87f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[ALL.pom_int5 - 560 + 19];
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(1f,-1f,0f);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 570 to 577 map to collectables 26 to 33 and also raise
							// particle effect 40.
							case 570:
							case 571:
							case 572:
							case 573:
							case 574:
							case 575:
							case 576:
							case 577:
								ALL.FX_MANAGER_LINK.particle_efekt40 = true;
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.85f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[ALL.pom_int5 - 570 + 26];
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(1f,-1f,0f);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 580 and 581 map to collectables 34 and 35, offset 1 to the
							// right.
							case 580:
							case 581:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.5f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[34 + ALL.pom_int5 - 580];
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(1f,0f,0f);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							case 590:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.4f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[36];
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Code 591 only arms the minigame timer if three or more of its kind
							// are on the scene. Otherwise it shows the "need 3" hint on
							// action_visual_COLLECTABLES and shortens the claim timer to 60.
							case 591:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[37];
								minigame_fx_obj = last_item_objects[i];
								if(spocitaj_len_tento_objektovy_typ(last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 3)
								{
									DE_claim_reward_minigame_timer = 60;
								}
								else
								{
									// The hint reuses action_visual_COLLECTABLES with no main
									// sprite. Only the "cislo" child shows the need graphic, and
									// FX_CONTINUITY is restarted from state 1.
									GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
									GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need3;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
									GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
									DE_claim_reward_timer = 60;
								}
								break;

							// Code 592 follows the same three-or-hint rule, for collectable 38.
							case 592:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.4f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[38];
								minigame_fx_obj = last_item_objects[i];
								if(spocitaj_len_tento_objektovy_typ(last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 3)
								{
									DE_claim_reward_minigame_timer = 60;
								}
								else
								{
									GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
									GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need3;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
									GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
									DE_claim_reward_timer = 60;
								}
								break;

							case 593:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.35f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[39];
								last_item_objects[i].transform.Find("pred").localPosition += new Vector3(1f,-1f,0f);
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Codes 594 and 595 use the same rule with a threshold of five and the
							// "need 5" graphic.
							case 594:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[40];
								minigame_fx_obj = last_item_objects[i];
								if(spocitaj_len_tento_objektovy_typ(last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 5)
								{
									DE_claim_reward_minigame_timer = 60;
								}
								else
								{
									GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
									GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need5;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
									GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
									DE_claim_reward_timer = 60;
								}
								break;

							case 595:
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.25f;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = MEGALINE_collectables[41];
								minigame_fx_obj = last_item_objects[i];
								if(spocitaj_len_tento_objektovy_typ(last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 5)
								{
									DE_claim_reward_minigame_timer = 60;
								}
								else
								{
									GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
									GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need5;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
									GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
									GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
									DE_claim_reward_timer = 60;
								}
								break;

							// Codes 1000 to 1004 are jackpot symbols. Each reads the prize from a
							// different on-screen jackpot text, but otherwise they run the same
							// steps.
							case 1000: // jackpot - mini
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_jackpot;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one  * (1.25f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_jackpot.name, string.Empty, string.Empty);
								ALL.FX_MANAGER_LINK.fx_a_jackpot_win = true;

								// The text is only parsed when it does not contain "ecting". Dots
								// are stripped before int.Parse, so "1.250.000" becomes 1250000.
								// int.Parse throws FormatException if anything other than digits
								// and an optional sign remains.
								if(!GameObject.Find("action_visual_JACKPOT_mini").transform.Find("text").GetComponent<TextMesh>().text.Contains("ecting"))
								{
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = int.Parse(GameObject.Find("action_visual_JACKPOT_mini").transform.Find("text").GetComponent<TextMesh>().text.Replace(".",string.Empty));
								}

								ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
								ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
								ALL.FX_MANAGER_LINK.particle_efekt31 = true;
								ALL.FX_MANAGER_LINK.ziara_zospodu = true;
								// Marks that a large money award is pending. The end-of-roll block
								// clears this flag again.
								megawin_money_pred_award = true;

								// The delayed-effect timer is set here, but it only counts down
								// while DE_fx_delayed_counter is non-zero.
								DE_fx_delayed_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							case 1001: // jackpot - small
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_jackpot;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one  * (1.25f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_jackpot.name, string.Empty, string.Empty);
								ALL.FX_MANAGER_LINK.fx_a_jackpot_win = true;

								if(!GameObject.Find("action_visual_JACKPOT_small").transform.Find("text").GetComponent<TextMesh>().text.Contains("ecting"))
								{
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = int.Parse(GameObject.Find("action_visual_JACKPOT_small").transform.Find("text").GetComponent<TextMesh>().text.Replace(".",string.Empty));
								}

								ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
								ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
								ALL.FX_MANAGER_LINK.particle_efekt31 = true;
								ALL.FX_MANAGER_LINK.ziara_zospodu = true;
								megawin_money_pred_award = true;

								DE_fx_delayed_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							case 1002: // jackpot - great
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_jackpot;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one  * (1.25f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_jackpot.name, string.Empty, string.Empty);
								ALL.FX_MANAGER_LINK.fx_a_jackpot_win = true;

								if(!GameObject.Find("action_visual_JACKPOT_great").transform.Find("text").GetComponent<TextMesh>().text.Contains("ecting"))
								{
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = int.Parse(GameObject.Find("action_visual_JACKPOT_great").transform.Find("text").GetComponent<TextMesh>().text.Replace(".",string.Empty));
								}

								ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
								ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
								ALL.FX_MANAGER_LINK.particle_efekt31 = true;
								ALL.FX_MANAGER_LINK.ziara_zospodu = true;
								megawin_money_pred_award = true;

								DE_fx_delayed_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							case 1003: // jackpot - ultra
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_jackpot;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one  * (1.25f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_jackpot.name, string.Empty, string.Empty);
								ALL.FX_MANAGER_LINK.fx_a_jackpot_win = true;

								if(!GameObject.Find("action_visual_JACKPOT_ultra").transform.Find("text").GetComponent<TextMesh>().text.Contains("ecting"))
								{
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = int.Parse(GameObject.Find("action_visual_JACKPOT_ultra").transform.Find("text").GetComponent<TextMesh>().text.Replace(".",string.Empty));
								}

								ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
								ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
								ALL.FX_MANAGER_LINK.particle_efekt31 = true;
								ALL.FX_MANAGER_LINK.ziara_zospodu = true;
								megawin_money_pred_award = true;

								DE_fx_delayed_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							case 1004: // jackpot - original
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.sprite_jackpot;
								last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
								last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one  * (1.25f);
								last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
								blackni_vsetky_itemy_na_scene();
								zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_jackpot.name, string.Empty, string.Empty);
								ALL.FX_MANAGER_LINK.fx_a_jackpot_win = true;

								if(!GameObject.Find("action_visual_JACKPOT").transform.Find("text").GetComponent<TextMesh>().text.Contains("ecting"))
								{
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = int.Parse(GameObject.Find("action_visual_JACKPOT").transform.Find("text").GetComponent<TextMesh>().text.Replace(".",string.Empty));
								}

								ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
								ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
								ALL.FX_MANAGER_LINK.particle_efekt31 = true;
								ALL.FX_MANAGER_LINK.ziara_zospodu = true;
								megawin_money_pred_award = true;

								DE_fx_delayed_timer = 60;
								DE_claim_reward_timer = 250;
								break;

							// Every megaline code shares one switch section: each label here falls
							// into the nested switch below, which turns the code into a
							// MEGALINE_sprites index.
							case 10090:
							case 10091:
							case 10092:
							case 10093:
							case 10094:
							case 10095:
							case 10100:
							case 10101:
							case 10102:
							case 10103:
							case 10104:
							case 10110:
							case 10111:
							case 10112:
							case 10150:
							case 10151:
							case 10152:
							case 10153:
							case 10000:
							case 10001:
							case 10002:
							case 10010:
							case 10011:
							case 10012:
							case 10030:
							case 10031:
							case 10032:
							case 10040:
							case 10041:
							case 10042:
							case 10060:
							case 10061:
							case 10062:
							case 10070:
							case 10071:
							case 10072:
							case 10080:
							case 10081:
							case 10082:
							case 10120:
							case 10121:
							case 10122:
							case 10130:
							case 10131:
							case 10132:
							case 10020:
							case 10021:
							case 10050:
							case 10051:
							case 10140:

							// Codes map to 0 to 49 in ascending code order, with two exceptions:
							// 10150 to 10153 take 45 to 48, and 10140 takes 49.
							switch(ALL.pom_int5)
							{
								case 10000: DE_megaline_next = 0; break;
								case 10001: DE_megaline_next = 1; break;
								case 10002: DE_megaline_next = 2; break;
								case 10010: DE_megaline_next = 3; break;
								case 10011: DE_megaline_next = 4; break;
								case 10012: DE_megaline_next = 5; break;
								case 10020: DE_megaline_next = 6; break;
								case 10021: DE_megaline_next = 7; break;
								case 10030: DE_megaline_next = 8; break;
								case 10031: DE_megaline_next = 9; break;
								case 10032: DE_megaline_next = 10; break;
								case 10040: DE_megaline_next = 11; break;
								case 10041: DE_megaline_next = 12; break;
								case 10042: DE_megaline_next = 13; break;
								case 10050: DE_megaline_next = 14; break;
								case 10051: DE_megaline_next = 15; break;
								case 10060: DE_megaline_next = 16; break;
								case 10061: DE_megaline_next = 17; break;
								case 10062: DE_megaline_next = 18; break;
								case 10070: DE_megaline_next = 19; break;
								case 10071: DE_megaline_next = 20; break;
								case 10072: DE_megaline_next = 21; break;
								case 10080: DE_megaline_next = 22; break;
								case 10081: DE_megaline_next = 23; break;
								case 10082: DE_megaline_next = 24; break;
								case 10090: DE_megaline_next = 25; break;
								case 10091: DE_megaline_next = 26; break;
								case 10092: DE_megaline_next = 27; break;
								case 10093: DE_megaline_next = 28; break;
								case 10094: DE_megaline_next = 29; break;
								case 10095: DE_megaline_next = 30; break;
								case 10100: DE_megaline_next = 31; break;
								case 10101: DE_megaline_next = 32; break;
								case 10102: DE_megaline_next = 33; break;
								case 10103: DE_megaline_next = 34; break;
								case 10104: DE_megaline_next = 35; break;
								case 10110: DE_megaline_next = 36; break;
								case 10111: DE_megaline_next = 37; break;
								case 10112: DE_megaline_next = 38; break;
								case 10120: DE_megaline_next = 39; break;
								case 10121: DE_megaline_next = 40; break;
								case 10122: DE_megaline_next = 41; break;
								case 10130: DE_megaline_next = 42; break;
								case 10131: DE_megaline_next = 43; break;
								case 10132: DE_megaline_next = 44; break;
								case 10140: DE_megaline_next = 49; break;
								case 10150: DE_megaline_next = 45; break;
								case 10151: DE_megaline_next = 46; break;
								case 10152: DE_megaline_next = 47; break;
								case 10153: DE_megaline_next = 48; break;
							}
							// The mapped index must be within MEGALINE_sprites. DE_megaline_next
							// keeps the last mapped value after the switch ends.
							last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.MEGALINE_sprites[DE_megaline_next];
							last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
							last_item_objects[i].transform.Find("pred").transform.localScale = 1.55f * ALL.newVector3(1.025f,1f,1f);
							last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;

							// Only the larger showoff scale is changed, to 1.008. The base scale
							// set at spawn stays, so the pulse is very small.
							last_item_objects[i].GetComponent<item_showoff>().reset();
							last_item_objects[i].GetComponent<item_showoff>().list_of_scales[1] = 1.008f;
							last_item_objects[i].GetComponent<item_showoff>().enabled = true;
							last_item_objects[i].GetComponent<item_showoff>().state = 0;
							last_item_objects[i].GetComponent<item_showoff>().auto_increase_timer = 1;

							// Once three or more of this megaline sprite are on the scene, buttons
							// are locked for 180 frames.
							if(spocitaj_len_tento_objektovy_typ(last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 3)
							{
								Button.min_time_to_press_any_button_again = 180;
							}

							// These two sprite names get an extra shift of 1 to the right. The
							// condition below also treats them as triggering with a single copy.
							if(last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name == "MEGA_LINES_2_2" || 
							   last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name == "MEGA_LINES_2_26")
							{
								last_item_objects[i].transform.Find("pred").transform.localPosition += ALL.newVector3(1f,0f,0f);
							}

							// Three or more copies, or one of the two named sprites, arms the
							// minigame timer, plays sound flag 12 and pauses autospin. Otherwise
							// the "need 3" hint is shown and the delayed-effect timer set.
							if(spocitaj_len_tento_objektovy_typ(last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 3 || 
							   last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name == "MEGA_LINES_2_2" || 
							   last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name == "MEGA_LINES_2_26"
							   )
							{
								minigame_fx_obj = last_item_objects[i];
								DE_claim_reward_minigame_timer = 60;
								ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
							    Button.stop_autospin_if_active_PAUSE();
							}
							else
							{
								GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one  * (1.4f);
								GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need3;

								GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
								GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
								GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;

								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
								DE_fx_delayed_timer = 60;
							}
							break;
						}
					}
				}
				#endregion

				// Moves this reel to its next symbol in poradie. This index drives both the
				// acceleration test and the sem_special row.
				item_pooling_indexes[i]++;

				// Removes the item from the pool so the next spawn takes a different object.
				// List.Remove deletes the first matching entry, which is the [0] taken above.
				item_pooling.Remove(last_item_objects[i]);

				// Only reels 1, 3 and 5 raise the rolling-sound flag, and only when fu is set.
				if(i % 2 == 1 && fu)
				{
					Camera.main.GetComponent<SOUND_MANAGER>().zvuk_koleso_rolling = true;
				}
			}
			#endregion

			// Only a reel moving down faster than 0.01 counts as unstable. A reel bouncing upward
			// with a positive speed does not clear the flag.
			if(fu && line_speeds[i] < -0.01f)
			{
				all_items_stable = false;
			}
		}
		// Set back to 1 after its use as a scratch Y, so every division by
		// rychlost_tocenia_delitel later in this call divides by 1.
		rychlost_tocenia_delitel = 1f;

		#region koniec rolovacky + k tomu odmeny generacia...
		// Entered once per spin. fu must be set, every reel must have settled, resolve_rewards
		// must be pending, and no minigame countdown may be running. Clearing resolve_rewards
		// stops the block from running again on the next call.
		if(fu && all_items_stable && resolve_rewards && DE_claim_reward_minigame_timer == 0)
		{
			resolve_rewards = false;
			rewarding_in_progress = true;
			win_index = 0;

			// next_winnings_items_list may be empty. In that case DE_fx_delayed_counter keeps its
			// previous value.
			if(next_winnings_items_list.Count > 0)
			{
				DE_fx_delayed_counter = next_winnings_items_list[win_index].Count;
			}

			// A timer of 1 makes the delayed-effect block at the end of this same call count down
			// to zero and play the first item effect right away.
			DE_fx_delayed_timer = 1;

			// Picks one frame style at random for this spin's win highlights. The upper bound is
			// exclusive, so every index of items_win_ramiky is possible.
			items_win_ramiky_index = Random.Range(0, items_win_ramiky.Count);

			// Sets the schedule. With DE_claim_destroy_reward_timer_max = 40 and two wins, the
			// destroy timer is 2 + 35 = 37, and the end timer is 2 + 3×40 + 20 = 142. The claim
			// counter holds one more than the number of wins.
			DE_claim_reward_timer = 1;
			DE_claim_reward_counter = next_winnings.Count + 1;
			DE_destroy_reward_timer = (int)(2f + (DE_claim_destroy_reward_timer_max - 5f) / rychlost_tocenia_delitel);
			DE_destroy_reward_counter = next_winnings.Count;
			DE_end_rewarding_timer = 2 + ((next_winnings.Count+1) * DE_claim_destroy_reward_timer_max) + (DE_claim_destroy_reward_timer_max/2);

			// The first win, win_index 0, is claimed at once. The claim timer then waits a full
			// DE_claim_destroy_reward_timer_max before the claim block at the end advances to the
			// next win.
			claim_reward();
			DE_claim_reward_timer = (int)(DE_claim_destroy_reward_timer_max / rychlost_tocenia_delitel);
			// Exactly one combo effect fires for two, three, four, or five or more wins, and each
			// of those cases ticks quest 5 once.
			if(next_winnings.Count == 2)
			{
				ALL.FX_MANAGER_LINK.combo_2x_fx = true;
				QUESTS_MANAGER.tick_quest_index(5,1);
			}
			if(next_winnings.Count == 3)
			{
				ALL.FX_MANAGER_LINK.combo_3x_fx = true;
				QUESTS_MANAGER.tick_quest_index(5,1);
			}
			if(next_winnings.Count == 4)
			{
				ALL.FX_MANAGER_LINK.combo_4x_fx = true;
				QUESTS_MANAGER.tick_quest_index(5,1);
			}
			if(next_winnings.Count >= 5)
			{
				ALL.FX_MANAGER_LINK.combo_5x_fx = true;
				QUESTS_MANAGER.tick_quest_index(5,1);
			}

			megawin_money_pred_award = false;

			// 0 to 99, used to choose a praise text in the tiers below.
			ALL.pom_int4 = Random.Range(0,100);
			// A celebration needs a large enough best result: at least 150 when vyherny_pomer is
			// below 3, at least 1000 when it is 3 or more. A ratio below 1 passes this check but
			// matches no tier, so nothing plays.
			if((vyherny_pomer < 3f && best_result_so_far >= 150) || (vyherny_pomer >= 3f && best_result_so_far >= 1000))
			{
				// Tier vyherny_pomer from 1 up to 3: stat "r" plus one of four texts. Values 0–25
				// give good, 26–50 nice, 51–75 brilliant, and 76–99 super.
				if(vyherny_pomer >= 1f && vyherny_pomer < 3f)
				{
					stat("r");
					if(ALL.pom_int4 <= 25) ALL.FX_MANAGER_LINK.fx_a_good = true;
					else if(ALL.pom_int4 <= 50) ALL.FX_MANAGER_LINK.fx_a_nice = true;
					else if(ALL.pom_int4 <= 75) ALL.FX_MANAGER_LINK.fx_a_brilliant = true;
					else if(ALL.pom_int4 <= 100) ALL.FX_MANAGER_LINK.fx_a_super = true;
					ALL.FX_MANAGER_LINK.random_money_fx = true;
				}
				else if(vyherny_pomer >= 3f && vyherny_pomer < 6f)
				{
					// Tier from 3 up to 6: stat "t", one of four texts from the same ranges, and
					// one of two particle effects chosen 50/50.
					stat("t");
					if(ALL.pom_int4 <= 25) ALL.FX_MANAGER_LINK.fx_a_well_done = true;
					else if(ALL.pom_int4 <= 50) ALL.FX_MANAGER_LINK.fx_a_wow = true;
					else if(ALL.pom_int4 <= 75) ALL.FX_MANAGER_LINK.fx_a_perfect = true;
					else if(ALL.pom_int4 <= 100) ALL.FX_MANAGER_LINK.fx_a_ultra_score = true;

					ALL.pom_int12 = Random.Range(0,2);
					if(ALL.pom_int12 == 0) ALL.FX_MANAGER_LINK.particle_efekt13 = true;
					else if(ALL.pom_int12 == 1) ALL.FX_MANAGER_LINK.particle_efekt16 = true;
					ALL.FX_MANAGER_LINK.random_money_fx = true;
				}
				else if(vyherny_pomer >= 6f && vyherny_pomer < 10f)
				{
					// Tier from 6 up to 10: stat "j", quest 1, one of four random particle
					// effects, and one of five mega-win effects in rotation.
					stat("j");
					QUESTS_MANAGER.tick_quest_index(1,1);
					ALL.pom_int12 = Random.Range(0,4);
					if(ALL.pom_int12 == 0) ALL.FX_MANAGER_LINK.particle_efekt9 = true;
					else if(ALL.pom_int12 == 1) ALL.FX_MANAGER_LINK.particle_efekt10 = true;
					else if(ALL.pom_int12 == 2) ALL.FX_MANAGER_LINK.particle_efekt11 = true;
					else if(ALL.pom_int12 == 3) ALL.FX_MANAGER_LINK.particle_efekt12 = true;

					// megawin_int steps 0→1→2→3→4→0 across spins, so consecutive mega wins show
					// different effects. From 4 it wraps back to 0.
					megawin_int = (megawin_int + 1) % 5;
					if(megawin_int == 0)
					{
						ALL.FX_MANAGER_LINK.particle_zo_stredu = true;
						ALL.FX_MANAGER_LINK.fx_a_mega_win = true;
						ALL.FX_MANAGER_LINK.particle_efekt17 = true;
						ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
						ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
					}
					else if(megawin_int == 1)
					{
						ALL.FX_MANAGER_LINK.particle_zo_stredu = true;
						Instantiate(orange_boom_explosion, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -110.5f), new Quaternion());
						ALL.FX_MANAGER_LINK.fx_a_mega_win2 = true;
						ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
						ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
					}
					else if(megawin_int == 2)
					{
						ALL.FX_MANAGER_LINK.fx_a_mega_win3 = true;
						ALL.FX_MANAGER_LINK.particle_efekt8 = true;
					}
					else if(megawin_int == 3)
					{
						ALL.FX_MANAGER_LINK.particle_zo_stredu = true;
						ALL.FX_MANAGER_LINK.fx_a_mega_win4 = true;
						ALL.FX_MANAGER_LINK.particle_efekt29 = true;
						ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
						ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
					}
					else if(megawin_int == 4)
					{
						ALL.FX_MANAGER_LINK.particle_zo_stredu = true;
						Instantiate(orange_boom_explosion, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -110.5f), new Quaternion());
						ALL.FX_MANAGER_LINK.fx_a_mega_win5 = true;
						ALL.FX_MANAGER_LINK.particle_efekt17 = true;
						ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
						ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
					}
				}
				else if(vyherny_pomer >= 10f)
				{
					// Tier 10 and above: stat "g", plus stat "0" while CHEAT_SPINS is positive. It
					// shows the giga collect screen with best_result_so_far and passes that amount
					// to quests 35 to 37.
					stat("g");
					if(CHEAT_SPINS > 0)
					{
						stat("0");
					}
					QUESTS_MANAGER.tick_quest_index(1,1);
					ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
					ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = best_result_so_far;
					ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
					ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
					ALL.FX_MANAGER_LINK.ziara_zospodu = true;
					megawin_money_pred_award = true;
					QUESTS_MANAGER.tick_quest_index(35, best_result_so_far);
					QUESTS_MANAGER.tick_quest_index(36, best_result_so_far);
					QUESTS_MANAGER.tick_quest_index(37, best_result_so_far);

					ALL.pom_int12 = Random.Range(0,4);
					if(ALL.pom_int12 == 0) ALL.FX_MANAGER_LINK.particle_efekt9 = true;
					else if(ALL.pom_int12 == 1) ALL.FX_MANAGER_LINK.particle_efekt10 = true;
					else if(ALL.pom_int12 == 2) ALL.FX_MANAGER_LINK.particle_efekt11 = true;
					else if(ALL.pom_int12 == 3) ALL.FX_MANAGER_LINK.particle_efekt12 = true;

					// gigawin_int ends up as the random 0 to 3 from the second assignment, which
					// picks one of four giga texts.
					gigawin_int = (gigawin_int + 1) % 5;
					gigawin_int = Random.Range(0,4);
					if(gigawin_int == 0)
					{
						ALL.FX_MANAGER_LINK.fx_a_giga_win = true;
					}
					else if(gigawin_int == 1)
					{
						ALL.FX_MANAGER_LINK.fx_a_giga_win2 = true;
					}
					else if(gigawin_int == 2)
					{
						ALL.FX_MANAGER_LINK.fx_a_giga_win3 = true;
						ALL.FX_MANAGER_LINK.particle_efekt8 = true;
					}
					else if(gigawin_int == 3)
					{
						ALL.FX_MANAGER_LINK.fx_a_giga_win4 = true;
					}
				}
			}
		}
		#endregion

		// Counts down the value armed by codes 515 and 516. On the frame it reaches zero, it dims
		// the scene and relights only items that share minigame_fx_obj's front sprite.
		if(DE_only_whiteblack_visualize > 0)
		{
			DE_only_whiteblack_visualize--;
			if(DE_only_whiteblack_visualize == 0)
			{
				blackni_vsetky_itemy_na_scene();
				zviditelni_len_tieto_objektove_typy(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name, string.Empty, string.Empty);
			}
		}

		#region odmena za minihru a zberatelske itemy
		// The minigame countdown set by the special cases. When it reaches zero, the reward
		// matching minigame_fx_obj's front sprite is granted, and the end-of-roll block is no
		// longer held back.
		if(DE_claim_reward_minigame_timer > 0)
		{
			DE_claim_reward_minigame_timer--;
			if(DE_claim_reward_minigame_timer == 0)
			{
				// Every expiry locks buttons for 60 frames. Some branches below replace this with
				// a longer or shorter lock.
				Button.min_time_to_press_any_button_again = 60;
				ALL.FX_MANAGER_LINK.zemetrasenie_one_sec_fx = true;
				// Random.Range(1, 11) gives 1 to 10, so one of sounds win1 to win10 plays.
				SOUND_MANAGER.play_sound("win"+Random.Range(1, 11), 1f);

				// Sprite comparisons form one else-if chain, so at most one of these rewards is
				// paid. The megaline loops that follow are checked separately.
				if(minigame_fx_obj != null)
				{
					Sprite minigame_sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
					// Effects spawn at the item's X and Y with Z fixed at -20.
					Vector3 minigame_spawn_pos = new Vector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -20f);

					// Each minigame icon adds one stored free play of that minigame, sets its
					// claim effect, spawns the burst at the item and ticks quest 3.
					if(minigame_sprite == ALL.SLOTS_LINK.minigame_icon_enter_CARDS)
					{
						PlayerPrefs.SetInt("FREE_MINIGAME_CARDS", PlayerPrefs.GetInt("FREE_MINIGAME_CARDS") + 1);
						ALL.FX_MANAGER_LINK.claim_cards = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						QUESTS_MANAGER.tick_quest_index(3,1);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.minigame_icon_enter_SHELL)
					{
						PlayerPrefs.SetInt("FREE_MINIGAME_SHELL", PlayerPrefs.GetInt("FREE_MINIGAME_SHELL") + 1);
						ALL.FX_MANAGER_LINK.claim_shells = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						QUESTS_MANAGER.tick_quest_index(3,1);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.minigame_icon_enter_WHEEL)
					{
						PlayerPrefs.SetInt("FREE_MINIGAME_WHEEL", PlayerPrefs.GetInt("FREE_MINIGAME_WHEEL") + 1);
						ALL.FX_MANAGER_LINK.claim_wheel = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						QUESTS_MANAGER.tick_quest_index(3,1);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.minigame_icon_enter_TREASURE)
					{
						PlayerPrefs.SetInt("FREE_MINIGAME_TREASURE", PlayerPrefs.GetInt("FREE_MINIGAME_TREASURE") + 1);
						ALL.FX_MANAGER_LINK.claim_treasures = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						QUESTS_MANAGER.tick_quest_index(3,1);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.minigame_icon_enter_DICE)
					{
						PlayerPrefs.SetInt("FREE_MINIGAME_DICE", PlayerPrefs.GetInt("FREE_MINIGAME_DICE") + 1);
						ALL.FX_MANAGER_LINK.claim_dices = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						QUESTS_MANAGER.tick_quest_index(3,1);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.minigame_icon_enter_COIN)
					{
						PlayerPrefs.SetInt("FREE_MINIGAME_COIN", PlayerPrefs.GetInt("FREE_MINIGAME_COIN") + 1);
						ALL.FX_MANAGER_LINK.claim_coin = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						QUESTS_MANAGER.tick_quest_index(3,1);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.minigame_icon_enter_MANY_CHESTS)
					{
						PlayerPrefs.SetInt("FREE_MINIGAME_MANY_CHESTS", PlayerPrefs.GetInt("FREE_MINIGAME_MANY_CHESTS") + 1);
						ALL.FX_MANAGER_LINK.claim_many_chests = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						QUESTS_MANAGER.tick_quest_index(3,1);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.minigame_icon_enter_ROLL)
					{
						PlayerPrefs.SetInt("FREE_MINIGAME_ROLL", PlayerPrefs.GetInt("FREE_MINIGAME_ROLL") + 1);
						ALL.FX_MANAGER_LINK.claim_roll = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						QUESTS_MANAGER.tick_quest_index(3,1);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.collectable_timewarp)
					{
						// Timewarp is the only collectable here that counts to five on the
						// cisla_do_5 digits (count % 6). At five it resets the counter, adds one
						// TIMEWARP, opens the award panel with blur and refreshes the timewarp
						// display.
						UnityEngine.MonoBehaviour.print("!@!@!#!#!#!");
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_timewarp;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
						QUESTS_MANAGER.tick_quest_index(6,1);
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						PlayerPrefs.SetInt("COLLECTABLES_TIMEWARP", PlayerPrefs.GetInt("COLLECTABLES_TIMEWARP") + 1);
						ALL.pom_int14 = PlayerPrefs.GetInt("COLLECTABLES_TIMEWARP");
						GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[ALL.pom_int14 % 6];
						ALL.FX_MANAGER_LINK.fx_b_collectables_timewarp = true;
						if(ALL.pom_int14 >= 5)
						{
							GameObject.Find("AWARD_COLLECTABLES").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_award_timewarp;
							ALL.SLOTS_LINK.vsetkovcuc(ALL.SLOTS_LINK.collectable_timewarp);
							Button.setAllButtonsInMainHangarActive("AWARD_COLLECTABLES", true);
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 0;
							GameObject.Find("AWARD_COLLECTABLES").GetComponent<scale_by_state>().state = 1;
							PlayerPrefs.SetInt("COLLECTABLES_TIMEWARP", 0);
							PlayerPrefs.SetInt("TIMEWARP", PlayerPrefs.GetInt("TIMEWARP") + 1);
							ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
							refresh_timewarp();
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.collectable_egypt)
					{
						// Egypt, jungle, oasis, ocean and soccer each keep their own PlayerPrefs
						// counter. The digit shown is count % 10, and at five or more the counter
						// resets and the matching award panel opens.
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_egypt;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
						QUESTS_MANAGER.tick_quest_index(6,1);
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						PlayerPrefs.SetInt("COLLECTABLES_EGYPT", PlayerPrefs.GetInt("COLLECTABLES_EGYPT") + 1);
						ALL.pom_int14 = PlayerPrefs.GetInt("COLLECTABLES_EGYPT");
						GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla[ALL.pom_int14 % 10];
						ALL.FX_MANAGER_LINK.fx_b_collectables_egypt = true;
						if(ALL.pom_int14 >= 5)
						{
							GameObject.Find("AWARD_COLLECTABLES").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_award_2x_win;
							ALL.SLOTS_LINK.vsetkovcuc(ALL.SLOTS_LINK.collectable_egypt);
							Button.setAllButtonsInMainHangarActive("AWARD_COLLECTABLES", true);
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 0;
							GameObject.Find("AWARD_COLLECTABLES").GetComponent<scale_by_state>().state = 1;
							PlayerPrefs.SetInt("COLLECTABLES_EGYPT", 0);
							ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.collectable_jungle)
					{
						// Jungle counts under COLLECTABLES_2X_EXP and awards the 2× experience
						// panel.
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_jungle;
						ALL.FX_MANAGER_LINK.fx_b_collectables_jungle = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
						QUESTS_MANAGER.tick_quest_index(6,1);
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						PlayerPrefs.SetInt("COLLECTABLES_2X_EXP", PlayerPrefs.GetInt("COLLECTABLES_2X_EXP") + 1);
						ALL.pom_int14 = PlayerPrefs.GetInt("COLLECTABLES_2X_EXP");
						GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla[ALL.pom_int14 % 10];
						ALL.FX_MANAGER_LINK.fx_b_collectables_jungle = true;
						if(ALL.pom_int14 >= 5)
						{
							GameObject.Find("AWARD_COLLECTABLES").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_award_2x_experience;
							ALL.SLOTS_LINK.vsetkovcuc(ALL.SLOTS_LINK.collectable_jungle);
							Button.setAllButtonsInMainHangarActive("AWARD_COLLECTABLES", true);
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 0;
							GameObject.Find("AWARD_COLLECTABLES").GetComponent<scale_by_state>().state = 1;
							PlayerPrefs.SetInt("COLLECTABLES_2X_EXP", 0);
							ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.collectable_oasis)
					{
						// Oasis counts under COLLECTABLES_FREE_SPIN and awards the free-spin
						// panel.
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_oasis;
						ALL.FX_MANAGER_LINK.fx_b_collectables_oasis = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
						QUESTS_MANAGER.tick_quest_index(6,1);
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						PlayerPrefs.SetInt("COLLECTABLES_FREE_SPIN", PlayerPrefs.GetInt("COLLECTABLES_FREE_SPIN") + 1);
						ALL.pom_int14 = PlayerPrefs.GetInt("COLLECTABLES_FREE_SPIN");
						GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla[ALL.pom_int14 % 10];
						ALL.FX_MANAGER_LINK.fx_b_collectables_oasis = true;
						if(ALL.pom_int14 >= 5)
						{
							GameObject.Find("AWARD_COLLECTABLES").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_award_free_spin;
							ALL.SLOTS_LINK.vsetkovcuc(ALL.SLOTS_LINK.collectable_oasis);
							Button.setAllButtonsInMainHangarActive("AWARD_COLLECTABLES", true);
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 0;
							GameObject.Find("AWARD_COLLECTABLES").GetComponent<scale_by_state>().state = 1;
							PlayerPrefs.SetInt("COLLECTABLES_FREE_SPIN", 0);
							ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.collectable_ocean)
					{
						// Ocean counts under COLLECTABLES_SPEED and awards the hyper-spin panel.
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_ocean;
						ALL.FX_MANAGER_LINK.fx_b_collectables_ocean = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
						QUESTS_MANAGER.tick_quest_index(6,1);
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						PlayerPrefs.SetInt("COLLECTABLES_SPEED", PlayerPrefs.GetInt("COLLECTABLES_SPEED") + 1);
						ALL.pom_int14 = PlayerPrefs.GetInt("COLLECTABLES_SPEED");
						GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla[ALL.pom_int14 % 10];
						ALL.FX_MANAGER_LINK.fx_b_collectables_ocean = true;
						if(ALL.pom_int14 >= 5)
						{
							GameObject.Find("AWARD_COLLECTABLES").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_award_hyper_spin;
							ALL.SLOTS_LINK.vsetkovcuc(ALL.SLOTS_LINK.collectable_ocean);
							Button.setAllButtonsInMainHangarActive("AWARD_COLLECTABLES", true);
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 0;
							GameObject.Find("AWARD_COLLECTABLES").GetComponent<scale_by_state>().state = 1;
							PlayerPrefs.SetInt("COLLECTABLES_SPEED", 0);
							ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.collectable_soccer)
					{
						// Soccer counts under COLLECTABLES_2X_LUCK and awards the 2× luck panel.
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_soccer;
						ALL.FX_MANAGER_LINK.fx_b_collectables_soccer = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
						GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
						QUESTS_MANAGER.tick_quest_index(6,1);
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						PlayerPrefs.SetInt("COLLECTABLES_2X_LUCK", PlayerPrefs.GetInt("COLLECTABLES_2X_LUCK") + 1);
						ALL.pom_int14 = PlayerPrefs.GetInt("COLLECTABLES_2X_LUCK");
						GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla[ALL.pom_int14 % 10];
						ALL.FX_MANAGER_LINK.fx_b_collectables_soccer = true;
						if(ALL.pom_int14 >= 5)
						{
							GameObject.Find("AWARD_COLLECTABLES").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.collectable_award_2x_luck;
							ALL.SLOTS_LINK.vsetkovcuc(ALL.SLOTS_LINK.collectable_soccer);
							Button.setAllButtonsInMainHangarActive("AWARD_COLLECTABLES", true);
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 0;
							GameObject.Find("AWARD_COLLECTABLES").GetComponent<scale_by_state>().state = 1;
							PlayerPrefs.SetInt("COLLECTABLES_2X_LUCK", 0);
							ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.tap_experience_fragments[0] || minigame_sprite == ALL.SLOTS_LINK.tap_experience_fragments[1] ||
							minigame_sprite == ALL.SLOTS_LINK.tap_experience_fragments[2] || minigame_sprite == ALL.SLOTS_LINK.tap_experience_fragments[3])
					{
						PlayerPrefs.SetInt("experience fragment", PlayerPrefs.GetInt("experience fragment") + 1);
						Button.min_time_to_press_any_button_again = 100;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("EXPERIENCE FRAGMENT FOUND\n" + PlayerPrefs.GetInt("experience fragment") + " / " + 5, ALL.SLOTS_LINK.tap_experience_fragments[PlayerPrefs.GetInt("CURRENT_EXP_FRAGMENT_GRAPHIC")], 1f);
						if(PlayerPrefs.GetInt("experience fragment") >= 5)
						{
							Invoke("delayed_exp_event_start", 1.75f);
							Button.min_time_to_press_any_button_again = 260;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.tap_money_fragments[0] || minigame_sprite == ALL.SLOTS_LINK.tap_money_fragments[1] ||
							minigame_sprite == ALL.SLOTS_LINK.tap_money_fragments[2] || minigame_sprite == ALL.SLOTS_LINK.tap_money_fragments[3])
					{
						PlayerPrefs.SetInt("money fragment", PlayerPrefs.GetInt("money fragment") + 1);
						Button.min_time_to_press_any_button_again = 100;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("GOLD FRAGMENT FOUND\n" + PlayerPrefs.GetInt("money fragment") + " / " + 5, ALL.SLOTS_LINK.tap_money_fragments[PlayerPrefs.GetInt("CURRENT_MONEY_FRAGMENT_GRAPHIC")], 1f);
						if(PlayerPrefs.GetInt("money fragment") >= 5)
						{
							Invoke("delayed_money_event_start", 1.75f);
							Button.min_time_to_press_any_button_again = 260;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.sprite_vulcano_clean)
					{
						// The clean volcano dims the scene, lights the other clean volcanoes,
						// shakes for two seconds and pays 2.5 × WIN_MULTIPLIER × bet.
						blackni_vsetky_itemy_na_scene();
						zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_vulcano_clean.name, string.Empty, string.Empty);
						ALL.FX_MANAGER_LINK.fx_a_mega_vulcano = true;
						Instantiate(reward_jackpot_prefab, minigame_fx_obj.transform.position, new Quaternion());
						ALL.FX_MANAGER_LINK.zemetrasenie_two_sec_fx = true;
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
						Button.stop_autospin_if_active_PAUSE();
						// The bet is parsed from the txt_total_bet text, so that text must hold a
						// plain integer. With multiplier 2 and bet 100, the payout is (int)(2.5 ×
						// 2 × 100) = 500, added to money and shown as the total win.
						post_refresh_total_win_hodnota = (int)(2.5f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
						PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
						refresh_money();
						refresh_total_win(true);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.sprite_wild)
					{
						// The wild pays 1.75 × WIN_MULTIPLIER × bet, with the same parse and
						// refresh steps.
						Instantiate(reward_jackpot_prefab, minigame_fx_obj.transform.position, new Quaternion());
						post_refresh_total_win_hodnota = (int)(1.75f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
						PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
						refresh_money();
						refresh_total_win(true);
						ALL.FX_MANAGER_LINK.spawn_pos = minigame_spawn_pos;
						ALL.FX_MANAGER_LINK.boom2 = true;
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.sprite_platinum)
					{
						// Platinum pays 1.85 × WIN_MULTIPLIER × bet and prints the multiplier and
						// bet text to the log.
						ALL.FX_MANAGER_LINK.zemetrasenie_one_sec_fx = true;
						Instantiate(reward_jackpot_prefab, minigame_fx_obj.transform.position, new Quaternion());
						UnityEngine.MonoBehaviour.print(" ==================" + WIN_MULTIPLIER + " " + GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
						post_refresh_total_win_hodnota = (int)(1.85f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
						PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
						refresh_money();
						refresh_total_win(true);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.sprite_quick_hit)
					{
						blackni_vsetky_itemy_na_scene();
						// Three or more quick-hit items pay 1.65 × WIN_MULTIPLIER × bet. With
						// fewer, the scene goes back to normal brightness and the "need 3" hint
						// shows.
						if(zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_quick_hit.name, string.Empty, string.Empty) >= 3)
						{
							UnityEngine.MonoBehaviour.print("2 quick hity na scene!");
							ALL.FX_MANAGER_LINK.particle_efekt12 = true;
							ALL.FX_MANAGER_LINK.particle_efekt39 = true;
							ALL.FX_MANAGER_LINK.particle_efekt41 = true;
							post_refresh_total_win_hodnota = (int)(1.65f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
							PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
							refresh_money();
							refresh_total_win(true);
						}
						else
						{
							whitni_vsetky_itemy_na_scene();
							GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need3;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.sprite_vulcano)
					{
						// Volcano needs five or more to pay 2.25 × WIN_MULTIPLIER × bet. Otherwise
						// the scene is restored and the "need 5" hint shows.
						blackni_vsetky_itemy_na_scene();
						if(zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_vulcano.name, string.Empty, string.Empty) >= 5)
						{
							ALL.FX_MANAGER_LINK.particle_efekt12 = true;
							ALL.FX_MANAGER_LINK.particle_efekt44 = true;
							post_refresh_total_win_hodnota = (int)(2.25f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
							PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
							refresh_money();
							refresh_total_win(true);
						}
						else
						{
							whitni_vsetky_itemy_na_scene();
							GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need5;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.sprite_scatter)
					{
						// Scatter needs three or more to pay 2.3 × WIN_MULTIPLIER × bet. Otherwise
						// the scene is restored and the "need 3" hint shows.
						blackni_vsetky_itemy_na_scene();
						if(zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_scatter.name, string.Empty, string.Empty) >= 3)
						{
							UnityEngine.MonoBehaviour.print("3 scatter!");
							post_refresh_total_win_hodnota = (int)(2.3f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
							PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
							refresh_money();
							refresh_total_win(true);
							ALL.FX_MANAGER_LINK.particle_efekt12 = true;
							ALL.FX_MANAGER_LINK.particle_efekt30 = true;
						}
						else
						{
							whitni_vsetky_itemy_na_scene();
							GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need3;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.sprite_maps)
					{
						// Five or more maps lock buttons for 50 frames, spawn the jackpot effect
						// at the centre and raise the map effect. No money is added here.
						blackni_vsetky_itemy_na_scene();
						if(zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_maps.name, string.Empty, string.Empty) >= 5)
						{
							Button.min_time_to_press_any_button_again = 50;
							Instantiate(reward_jackpot_prefab, ALL.newVector3(0f,0f,-40f), new Quaternion());
							ALL.FX_MANAGER_LINK.fx_a_map = true;
						}
						else
						{
							whitni_vsetky_itemy_na_scene();
							GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.graphic_need5;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.sprite_bar || minigame_sprite == ALL.SLOTS_LINK.sprite_bar2 || minigame_sprite == ALL.SLOTS_LINK.sprite_bar3)
					{
						// All three bar kinds are counted first. Each counting call also lights
						// those items, so the scene is restored straight after.
						ALL.pom_int15 = zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_bar.name, string.Empty, string.Empty);
						ALL.pom_int16 = zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_bar2.name, string.Empty, string.Empty);
						ALL.pom_int17 = zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_bar3.name, string.Empty, string.Empty);
						whitni_vsetky_itemy_na_scene();
						// The checks run from most specific to least, and only the first match
						// pays. Counts 0/0/3 pay 2.5×. Counts 0/2/1 fail the first check but make
						// three with bar2 and bar3, paying 3×. Counts 1/1/1 reach only the total
						// check and pay 4.5×. With fewer than three bars in total, nothing is
						// paid.
						if(ALL.pom_int17 >= 3)
						{
							blackni_vsetky_itemy_na_scene();
							post_refresh_total_win_hodnota = (int)(2.5f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
							PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
							refresh_money();
							refresh_total_win(true);
							zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_bar.name, ALL.SLOTS_LINK.sprite_bar2.name, ALL.SLOTS_LINK.sprite_bar3.name);
							ALL.FX_MANAGER_LINK.particle_efekt12 = true;
							ALL.FX_MANAGER_LINK.particle_efekt36 = true;
						}
						else if(ALL.pom_int16 + ALL.pom_int17 >= 3)
						{
							blackni_vsetky_itemy_na_scene();
							post_refresh_total_win_hodnota = (int)(3f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
							PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
							refresh_money();
							refresh_total_win(true);
							zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_bar.name, ALL.SLOTS_LINK.sprite_bar2.name, ALL.SLOTS_LINK.sprite_bar3.name);
							ALL.FX_MANAGER_LINK.particle_efekt12 = true;
							ALL.FX_MANAGER_LINK.particle_efekt36 = true;
						}
						else if(ALL.pom_int15 + ALL.pom_int16 + ALL.pom_int17 >= 3)
						{
							blackni_vsetky_itemy_na_scene();
							post_refresh_total_win_hodnota = (int)(4.5f * WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
							// Only the mixed-bar payout also sets post_refresh_total_win_timer to
							// 200.
							post_refresh_total_win_timer = 200;
							PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
							refresh_money();
							refresh_total_win(true);
							zviditelni_len_tieto_objektove_typy(ALL.SLOTS_LINK.sprite_bar.name, ALL.SLOTS_LINK.sprite_bar2.name, ALL.SLOTS_LINK.sprite_bar3.name);
							ALL.FX_MANAGER_LINK.particle_efekt12 = true;
							ALL.FX_MANAGER_LINK.particle_efekt36 = true;
						}
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.symbol_front_100cash)
					{
						// The cash icons pay a flat 100 or 500, whatever the bet or multiplier.
						Button.min_time_to_press_any_button_again = 50;
						ALL.FX_MANAGER_LINK.zemetrasenie_one_sec_fx = true;
						Instantiate(reward_jackpot_prefab, ALL.newVector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -40f), new Quaternion());
						ALL.FX_MANAGER_LINK.coin_fountain_fx = true;
						blackni_vsetky_itemy_na_scene();
						zviditelni_len_tento_objekt(minigame_fx_obj);
						post_refresh_total_win_hodnota = 100;
						PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
						refresh_money();
						refresh_total_win(true);
					}
					else if(minigame_sprite == ALL.SLOTS_LINK.symbol_front_500cash)
					{
						Button.min_time_to_press_any_button_again = 50;
						ALL.FX_MANAGER_LINK.zemetrasenie_one_sec_fx = true;
						Instantiate(reward_jackpot_prefab, ALL.newVector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -40f), new Quaternion());
						ALL.FX_MANAGER_LINK.coin_fountain_fx = true;
						blackni_vsetky_itemy_na_scene();
						zviditelni_len_tento_objekt(minigame_fx_obj);
						post_refresh_total_win_hodnota = 500;
						PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
						refresh_money();
						refresh_total_win(true);
					}
					else if(minigame_fx_obj.transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_bombed)
					{
						// Reached only when the front sprite matched none of the branches above.
						// The bombed item is recognised by its "za" sprite, because code 451 draws
						// it behind the symbol.
						Button.min_time_to_press_any_button_again = 50;
						ALL.FX_MANAGER_LINK.zemetrasenie_two_sec_fx = true;
						Instantiate(reward_jackpot_prefab, ALL.newVector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -40f), new Quaternion());
						Instantiate(orange_boom_explosion, ALL.newVector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -40f), new Quaternion());
						ALL.FX_MANAGER_LINK.particle_efekt13 = true;
					}

					#region megalinie
					// Checked on every expiry, separately from the chain above. The loop finds
					// which megaline sprite, if any, is on minigame_fx_obj.
					for(int j = 0 ; j < ALL.SLOTS_LINK.MEGALINE_sprites.Length ; j++)
					{
						if(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.MEGALINE_sprites[j])
						{
							// A megaline event starts with three or more copies on the scene, or
							// with a single copy of index 13 or 24.
							if(spocitaj_len_tento_objektovy_typ(ALL.SLOTS_LINK.MEGALINE_sprites[j].name) >= 3 || j == 13 || j == 24)
							{
								for(int k = 0 ; k < vsetky_itemove_objekty_na_scene.Length ; k++)
								{
									// Only items above Y -4.21 with a visible front sprite of this
									// megaline kind are highlighted.
									if(vsetky_itemove_objekty_na_scene[k].transform.position.y > -4.21f &&
									   vsetky_itemove_objekty_na_scene[k].transform.Find("pred").GetComponent<SpriteRenderer>().enabled &&
									   vsetky_itemove_objekty_na_scene[k].transform.Find("pred").GetComponent<SpriteRenderer>().sprite != null &&
									   vsetky_itemove_objekty_na_scene[k].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.MEGALINE_sprites[j])
									{
										// Subtracting (0,0,-35) adds 35 to Z, so the effect spawns
										// 35 units behind the item.
										Instantiate(ALL.FX_MANAGER_LINK.fx_megalinia_efekt_prefab, vsetky_itemove_objekty_na_scene[k].transform.position - ALL.newVector3(0f,0f,-35f), new Quaternion());
										vsetky_itemove_objekty_na_scene[k].GetComponent<item_showoff>().reset();
										vsetky_itemove_objekty_na_scene[k].GetComponent<item_showoff>().list_of_scales[1] = 1.02f;
										vsetky_itemove_objekty_na_scene[k].GetComponent<item_showoff>().enabled = true;
										vsetky_itemove_objekty_na_scene[k].GetComponent<item_showoff>().state = 0;
										vsetky_itemove_objekty_na_scene[k].GetComponent<item_showoff>().auto_increase_timer = 1;
										// Each highlighted item sets the megaline start countdown
										// back to 60. The start block below opens the event when
										// it reaches zero.
										DE_megaline_start_special = 60;
										ALL.FX_MANAGER_LINK.particle_efekt45 = true;
										Button.stop_autospin_if_active_PAUSE();
										Button.min_time_to_press_any_button_again = 180;
									}
								}
							}
						}
					}
					#endregion

					#region zberatelske megalinie
					// Collectable megaline icons, one branch per index l. Most raise a PlayerPrefs
					// counter, spawn the generic collectable pop-up with a background chosen from
					// four, and update the "cislo" digit on action_visual_COLLECTABLES.
					for(int l = 0 ; l < ALL.SLOTS_LINK.MEGALINE_collectables.Length ; l++)
					{
						if(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.MEGALINE_collectables[l])
						{
							GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1.4f;
							GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 0.6f;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().enabled = true;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 1;
							GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
							ALL.FX_MANAGER_LINK.particle_efekt12 = true;
							blackni_vsetky_itemy_na_scene();
							zviditelni_len_tieto_objektove_typy(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name, string.Empty, string.Empty);
							SOUND_MANAGER.play_sound("win21", 1f);
							GameObject.Find("AWARD_COLLECTABLES").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
							Button.min_time_to_press_any_button_again = 80;

							// Zeus counts to ten and shows the digit for the raw count. At ten it
							// resets, plays a cheer and runs AWARD_RESORT2 with the blurred super
							// text.
							if(l == 0)
							{
								PlayerPrefs.SetInt("ZEUS", PlayerPrefs.GetInt("ZEUS") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("ZEUS")];
								if(PlayerPrefs.GetInt("ZEUS") >= 10)
								{
									PlayerPrefs.SetInt("ZEUS", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
									ALL.FX_MANAGER_LINK.particle_efekt46 = true;
									AWARD_RESORT2();
									FX_MANAGER.supertext_use_blur = true;
									FX_MANAGER.supertext_use_blur_NOPE_NOW = true;
								}
							}
							else if(l == 1)
							{
								// Spartan counts to ten. At ten it resets and awards a random
								// chest.
								PlayerPrefs.SetInt("SPARTAN", PlayerPrefs.GetInt("SPARTAN") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[2];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("SPARTAN") % 11];
								if(PlayerPrefs.GetInt("SPARTAN") >= 10)
								{
									PlayerPrefs.SetInt("SPARTAN", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
									ALL.FX_MANAGER_LINK.zablesky1 = true;
									AWARD_CHEST_RANDOM();
									FX_MANAGER.supertext_use_blur = true;
									FX_MANAGER.supertext_use_blur_NOPE_NOW = true;
								}
							}
							else if(l == 2)
							{
								// Star-cluster counts to ten, copies the item's rotation onto the
								// pop-up icon and spawns a planet burst. At ten it runs
								// AWARD_RESORT2.
								PlayerPrefs.SetInt("HVIEZDOKUPY", PlayerPrefs.GetInt("HVIEZDOKUPY") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								ALL.pom_obj2.transform.Find("icon").transform.eulerAngles = minigame_fx_obj.transform.Find("pred").transform.eulerAngles;
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("HVIEZDOKUPY") % 11];
								Instantiate(planet_boom_explosion, new Vector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -110.5f), new Quaternion());
								if(PlayerPrefs.GetInt("HVIEZDOKUPY") >= 10)
								{
									PlayerPrefs.SetInt("HVIEZDOKUPY", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
									ALL.FX_MANAGER_LINK.particle_efekt46 = true;
									AWARD_RESORT2();
								}
							}
							else if(l == 3 || l == 4)
							{
								// Indexes 3 and 4 pay at once: 2 × WIN_MULTIPLIER × bet, with no
								// counter. The pop-up's FX_CONTINUITY positions 1 to 3 are all set
								// equal to position 0, and the HUD counter is blanked.
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("icon").GetComponent<FX_CONTINUITY>().list_of_positions[1] = ALL.pom_obj2.transform.Find("icon").GetComponent<FX_CONTINUITY>().list_of_positions[0];
								ALL.pom_obj2.transform.Find("icon").GetComponent<FX_CONTINUITY>().list_of_positions[2] = ALL.pom_obj2.transform.Find("icon").GetComponent<FX_CONTINUITY>().list_of_positions[0];
								ALL.pom_obj2.transform.Find("icon").GetComponent<FX_CONTINUITY>().list_of_positions[3] = ALL.pom_obj2.transform.Find("icon").GetComponent<FX_CONTINUITY>().list_of_positions[0];
								if(l == 3)
								{
									ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								}
								else
								{
									ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[1];
								}
								Instantiate(planet_boom_explosion, new Vector3(minigame_fx_obj.transform.position.x + 1f, minigame_fx_obj.transform.position.y - 1f, -110.5f), new Quaternion());
								GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = null;
								SOUND_MANAGER.play_sound("yeah", 0.5f);
								post_refresh_total_win_hodnota = (int)(WIN_MULTIPLIER * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) * 2f);
								PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + post_refresh_total_win_hodnota);
								refresh_money();
								refresh_total_win(true);
								ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
								ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
								ALL.FX_MANAGER_LINK.ziara_zospodu = true;
							}
							else if(l >= 5 && l <= 12)
							{
								// Planets, indexes 5 to 12, share one counter to five. At five it
								// resets and runs AWARD_RESORT_RANDOM.
								PlayerPrefs.SetInt("PLANETY", PlayerPrefs.GetInt("PLANETY") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								Instantiate(planet_boom_explosion);
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[PlayerPrefs.GetInt("PLANETY") % 6];
								if(PlayerPrefs.GetInt("PLANETY") >= 5)
								{
									PlayerPrefs.SetInt("PLANETY", 0);
									Instantiate(planet_boom_explosion, new Vector3(minigame_fx_obj.transform.position.x + 1f, minigame_fx_obj.transform.position.y - 1f, -110.5f), new Quaternion());
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
									ALL.FX_MANAGER_LINK.particle_efekt46 = true;
									AWARD_RESORT_RANDOM();
								}
							}
							else if(l == 13)
							{
								// Egg counts to five. At five it resets, starts the money event
								// right away and sets that screen's background to collectable 13
								// at double size.
								PlayerPrefs.SetInt("VAJCE", PlayerPrefs.GetInt("VAJCE") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[1];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[PlayerPrefs.GetInt("VAJCE") % 6];
								if(PlayerPrefs.GetInt("VAJCE") >= 5)
								{
									PlayerPrefs.SetInt("VAJCE", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									delayed_money_event_start();
									GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.MEGALINE_collectables[13];
									GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").transform.localScale *= 2f;
								}
							}
							else if(l == 14)
							{
								// Phoenix adds every copy on the scene, not just one. With 8
								// stored and 3 on screen the sum is 11, which is capped to 10.
								// That fills the counter, so it resets to 0 and pays a giga win of
								// 2.5 × WIN_MULTIPLIER × bet.
								PlayerPrefs.SetInt("FENIX", PlayerPrefs.GetInt("FENIX") + spocitaj_len_tento_objektovy_typ(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name));
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[2];
								if(PlayerPrefs.GetInt("FENIX") >= 10)
								{
									PlayerPrefs.SetInt("FENIX", 10);
								}
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("FENIX") % 11];
								if(PlayerPrefs.GetInt("FENIX") >= 10)
								{
									PlayerPrefs.SetInt("FENIX", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = (int)(WIN_MULTIPLIER * 2.5f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
									ALL.FX_MANAGER_LINK.fx_a_giga_win = true;
									ALL.FX_MANAGER_LINK.particle_efekt29 = true;
								}
							}
							else if(l == 15)
							{
								// Pearl 1 uses the same add-all-copies and cap-at-10 rule. At ten
								// it runs AWARD_RESORT1.
								PlayerPrefs.SetInt("PERLA1", PlayerPrefs.GetInt("PERLA1") + spocitaj_len_tento_objektovy_typ(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name));
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								if(PlayerPrefs.GetInt("PERLA1") >= 10)
								{
									PlayerPrefs.SetInt("PERLA1", 10);
								}
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("PERLA1") % 11];
								if(PlayerPrefs.GetInt("PERLA1") >= 10)
								{
									PlayerPrefs.SetInt("PERLA1", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
									ALL.FX_MANAGER_LINK.particle_efekt46 = true;
									AWARD_RESORT1();
									Instantiate(planet_boom_explosion, new Vector3(GameObject.Find("action_visual_COLLECTABLES").transform.position.x, GameObject.Find("action_visual_COLLECTABLES").transform.position.y, -110.5f), new Quaternion());
								}
							}
							else if(l == 16)
							{
								// Pearl 2 uses the same rule. At ten it starts the money event
								// with collectable 16 as the background.
								PlayerPrefs.SetInt("PERLA2", PlayerPrefs.GetInt("PERLA2") + spocitaj_len_tento_objektovy_typ(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name));
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								if(PlayerPrefs.GetInt("PERLA2") >= 10)
								{
									PlayerPrefs.SetInt("PERLA2", 10);
								}
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("PERLA2") % 11];
								if(PlayerPrefs.GetInt("PERLA2") >= 10)
								{
									PlayerPrefs.SetInt("PERLA2", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									delayed_money_event_start();
									GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.MEGALINE_collectables[16];
									GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").transform.localScale *= 2f;
								}
							}
							else if(l == 17)
							{
								// Pearl 3 uses the same rule. At ten it pays a giga win of 4 ×
								// WIN_MULTIPLIER × bet.
								PlayerPrefs.SetInt("PERLA3", PlayerPrefs.GetInt("PERLA3") + spocitaj_len_tento_objektovy_typ(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name));
								if(PlayerPrefs.GetInt("PERLA3") >= 10)
								{
									PlayerPrefs.SetInt("PERLA3", 10);
								}
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("PERLA3") % 11];
								if(PlayerPrefs.GetInt("PERLA3") >= 10)
								{
									PlayerPrefs.SetInt("PERLA3", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = (int)(WIN_MULTIPLIER * 4f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
									ALL.FX_MANAGER_LINK.fx_a_giga_win = true;
									ALL.FX_MANAGER_LINK.particle_efekt30 = true;
									ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
								}
							}
							else if(l == 18)
							{
								// Lamps add one each time, capped at 10, with no payout in this
								// block. The start block resets them when megaline event 18 opens.
								PlayerPrefs.SetInt("LAMPS", PlayerPrefs.GetInt("LAMPS") + 1);
								if(PlayerPrefs.GetInt("LAMPS") > 10)
								{
									PlayerPrefs.SetInt("LAMPS", 10);
								}
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[1];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("LAMPS") % 11];
								ALL.FX_MANAGER_LINK.zablesky1 = true;
								GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 0.6f;
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.2f;
								FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE_NOBLUR("+ 1 WISH", minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite, 1f);
							}
							else if(l >= 19 && l <= 25)
							{
								// Masks, indexes 19 to 25, count to five. At five the experience
								// event starts with this mask as its background.
								GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 1f;
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 0.68f;
								PlayerPrefs.SetInt("MASKY", PlayerPrefs.GetInt("MASKY") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[0];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[PlayerPrefs.GetInt("MASKY") % 6];
								if(PlayerPrefs.GetInt("MASKY") >= 5)
								{
									PlayerPrefs.SetInt("MASKY", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_efekt46 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
									delayed_exp_event_start();
									GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
									GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").transform.localScale *= 2f;
								}
							}
							else if(l >= 26 && l <= 33)
							{
								// Ticks, indexes 26 to 33, count to five. At five they pay a giga
								// win of 5 × WIN_MULTIPLIER × bet.
								PlayerPrefs.SetInt("TIKY", PlayerPrefs.GetInt("TIKY") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[0];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[PlayerPrefs.GetInt("TIKY") % 6];
								GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 0.9f * 0.8f;
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 0.68f * 1.5f;
								if(PlayerPrefs.GetInt("TIKY") >= 5)
								{
									PlayerPrefs.SetInt("TIKY", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_efekt40 = true;
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = (int)(WIN_MULTIPLIER * 5f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
									ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
								}
							}
							else if(l == 34 || l == 35)
							{
								// Tickets, indexes 34 and 35, add one capped at 10, with no payout
								// here. The index only changes the pop-up background.
								Instantiate(red_boom_explosion, ALL.newVector3(minigame_fx_obj.transform.position.x + 1f, minigame_fx_obj.transform.position.y, -110.5f), new Quaternion());
								ALL.FX_MANAGER_LINK.particle_efekt25 = true;
								PlayerPrefs.SetInt("LISTKY", PlayerPrefs.GetInt("LISTKY") + 1);
								if(PlayerPrefs.GetInt("LISTKY") > 10)
								{
									PlayerPrefs.SetInt("LISTKY", 10);
								}
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								if(l == 34)
								{
									ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[2];
								}
								else
								{
									ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								}
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("LISTKY") % 11];
							}
							else if(l == 36)
							{
								// Pyramids count to five. At five the money event starts with
								// collectable 36 as its background.
								PlayerPrefs.SetInt("PYRAMIDY", PlayerPrefs.GetInt("PYRAMIDY") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[2];
								Instantiate(red_boom_explosion, ALL.newVector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -110.5f), new Quaternion());
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[PlayerPrefs.GetInt("PYRAMIDY") % 6];
								if(PlayerPrefs.GetInt("PYRAMIDY") >= 5)
								{
									PlayerPrefs.SetInt("PYRAMIDY", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									delayed_money_event_start();
									ALL.FX_MANAGER_LINK.particle_efekt48 = true;
									GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.MEGALINE_collectables[36];
									GameObject.Find("FX_X_TAP_MONEY_CLAIM").transform.Find("inside").transform.Find("bg").transform.localScale *= 2f;
								}
							}
							else if(l == 37)
							{
								// Book counts to three on the cisla_do_3 digits (count % 4). At
								// three it resets, clears the circular particle flag and pays 2.5
								// × WIN_MULTIPLIER × bet.
								PlayerPrefs.SetInt("KNIHA_RA", PlayerPrefs.GetInt("KNIHA_RA") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[1];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_3[PlayerPrefs.GetInt("KNIHA_RA") % 4];
								Instantiate(red_boom_explosion, ALL.newVector3(GameObject.Find("action_visual_COLLECTABLES").transform.position.x, GameObject.Find("action_visual_COLLECTABLES").transform.position.y, -110.5f), new Quaternion());
								ALL.FX_MANAGER_LINK.kruhovo_particlovy = true;
								if(PlayerPrefs.GetInt("KNIHA_RA") >= 3)
								{
									PlayerPrefs.SetInt("KNIHA_RA", 0);
									ALL.FX_MANAGER_LINK.kruhovo_particlovy = false;
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = (int)(WIN_MULTIPLIER * 2.5f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
									ALL.FX_MANAGER_LINK.fx_a_giga_win = true;
									ALL.FX_MANAGER_LINK.particle_efekt30 = true;
									ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
								}
							}
							else if(l == 38)
							{
								// Pirate flag counts to ten. At ten one of two wheel awards is
								// chosen 50/50.
								PlayerPrefs.SetInt("PIRATSKA_VLAJKA", PlayerPrefs.GetInt("PIRATSKA_VLAJKA") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_10[PlayerPrefs.GetInt("PIRATSKA_VLAJKA") % 11];
								Instantiate(planet_boom_explosion, ALL.newVector3(GameObject.Find("action_visual_COLLECTABLES").transform.position.x, GameObject.Find("action_visual_COLLECTABLES").transform.position.y, -110.5f), new Quaternion());
								if(PlayerPrefs.GetInt("PIRATSKA_VLAJKA") >= 10)
								{
									PlayerPrefs.SetInt("PIRATSKA_VLAJKA", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_efekt46 = true;
									if(Random.Range(0,100) < 50)
									{
										AWARD_WHEEL2();
									}
									else
									{
										AWARD_WHEEL4();
									}
								}
							}
							else if(l == 39)
							{
								// Eagle counts to five. At five the experience event starts with
								// the eagle as its background.
								PlayerPrefs.SetInt("EAGLE", PlayerPrefs.GetInt("EAGLE") + 1);
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[3];
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[PlayerPrefs.GetInt("EAGLE") % 6];
								if(PlayerPrefs.GetInt("EAGLE") >= 5)
								{
									PlayerPrefs.SetInt("EAGLE", 0);
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.particle_efekt46 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
									ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
									delayed_exp_event_start();
									GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
									GameObject.Find("FX_X_TAP_EXP_CLAIM").transform.Find("inside").transform.Find("bg").transform.localScale *= 2f;
								}
							}
							else if(l == 40)
							{
								// Index 40 keeps no counter. With five or more on the scene it
								// pays 0.4 × WIN_MULTIPLIER × bet per copy, so five copies make 2×
								// the bet.
								GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = null;
								if(spocitaj_len_tento_objektovy_typ(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 5)
								{
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = (int)(WIN_MULTIPLIER * 0.4f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) * spocitaj_len_tento_objektovy_typ(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name));
									ALL.FX_MANAGER_LINK.fx_a_giga_win = true;
									ALL.FX_MANAGER_LINK.particle_efekt30 = true;
									ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
								}
							}
							else if(l == 41)
							{
								// Index 41 follows the same rule as 40 but pays 0.5 per copy.
								ALL.pom_obj2 = Instantiate(ALL.FX_MANAGER_LINK.fx_b_collectables_GENERICKE_prefab);
								ALL.pom_obj2.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite;
								ALL.pom_obj2.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = ALL.FX_MANAGER_LINK.collectable_backgrounds[0];
								GameObject.Find("action_visual_COLLECTABLES").GetComponent<SpriteRenderer>().sprite = null;
								GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").GetComponent<SpriteRenderer>().sprite = null;
								if(spocitaj_len_tento_objektovy_typ(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name) >= 5)
								{
									SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
									ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
									ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = (int)(WIN_MULTIPLIER * 0.5f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) * spocitaj_len_tento_objektovy_typ(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite.name));
									ALL.FX_MANAGER_LINK.fx_a_giga_win = true;
									ALL.FX_MANAGER_LINK.particle_efekt30 = true;
									ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
								}
							}
						}
					}
					#endregion
				}
				// Runs on every expiry, including when minigame_fx_obj is null.
				refresh_show_minigames();
			}
		}
		#endregion

		#region start megaline eventu
		// Megaline start countdown from 60, armed in the megaline loop above.
		if(DE_megaline_start_special > 0)
		{
			DE_megaline_start_special--;
			// 16 frames into the countdown, the screen overlay starts its first phase.
			if(DE_megaline_start_special == 44)
			{
				GameObject.Find("MEGALINE_SCREEN_FX").GetComponent<FX_CONTINUITY>().enabled = true;
				GameObject.Find("MEGALINE_SCREEN_FX").GetComponent<goTo2>().state = 1;
				GameObject.Find("MEGALINE_SCREEN_FX").GetComponent<FX_CONTINUITY>().state = 1;
				GameObject.Find("MEGALINE_SCREEN_FX").GetComponent<FX_CONTINUITY>().timer = 0;
			}
			// At zero, the event matching minigame_fx_obj's front sprite is opened.
			if(DE_megaline_start_special == 0)
			{
				for(int m = 0 ; m < ALL.SLOTS_LINK.MEGALINE_sprites.Length ; m++)
				{
					if(minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.MEGALINE_sprites[m])
					{
						// These ten megaline indexes also open a bonus-game button, with a
						// 60-second countdown, or 40 seconds for index 49.
						if(m == 9 || m == 12 || m == 18 || m == 19 || m == 22 || m == 36 || m == 39 || m == 40 || m == 43 || m == 49)
						{
							GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state = 1;
							if(m != 49)
							{
								GameObject.Find("button_bonus_game2").GetComponent<bonusgame_countdown>().odpocitaj(60);
							}
							else
							{
								GameObject.Find("button_bonus_game2").GetComponent<bonusgame_countdown>().odpocitaj(40);
							}
							// Each bonus index loads one entry of ML_BONUS_LEVELS. The mapping is
							// not in index order, for example 9 loads entry 6 and 19 loads entry
							// 0.
							switch(m)
							{
								case 19: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[0], -1); break;
								case 49: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[1], -1); break;
								case 40: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[2], -1); break;
								case 43: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[3], -1); break;
								case 22: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[4], -1); break;
								case 36: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[5], -1); break;
								case 9: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[6], -1); break;
								case 12: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[7], -1); break;
								case 18: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[8], -1); break;
								case 39: Button.prepare_world(SLOT_WORLDS_MANAGER.ML_BONUS_LEVELS[9], -1); break;
							}
						}
						// MEGALINE_EVENTS needs an entry for every MEGALINE_sprites index that can
						// match here.
						ALL.pom_obj = Instantiate(MEGALINE_EVENTS[m]);
						GameObject.Find("button_player_chests").GetComponent<goTo2>().state = 0;
						GameObject.Find("MEGALINE_SCREEN_FX").GetComponent<FX_CONTINUITY>().enabled = true;
						GameObject.Find("MEGALINE_SCREEN_FX").GetComponent<FX_CONTINUITY>().state = 3;
						GameObject.Find("MEGALINE_SCREEN_FX").GetComponent<FX_CONTINUITY>().timer = 0;
						GameObject.Find("fake_loading").GetComponent<FAKE_LOADING_MANAGER>().stop_loading();
						GameObject.Find("button_player_chests").GetComponent<goTo2>().state = 0;
						Button.stop_autospin_if_active_PAUSE();
						// Unity appends "(Clone)" to the names of instantiated objects. Removing
						// it lets the event be found under its prefab name.
						ALL.pom_obj.name = ALL.pom_obj.name.Replace("(Clone)", string.Empty);
						Soundtrack.play_music(3);
						Button.min_time_to_press_any_button_again = 120;
						// FindObjectOfType returns null when no active minigame_countdown exists,
						// and calling Ukonci would then throw.
						UnityEngine.Object.FindObjectOfType<minigame_countdown>().Ukonci();

						// Opening an event resets the collectable counter tied to it, so progress
						// toward that event starts again from zero.
						if(m == 0)
						{
							PlayerPrefs.SetInt("ZEUS", 0);
							PlayerPrefs.SetInt("ZEUS_MONEY", 0);
							SOUND_MANAGER.play_sound("zeus_welcome", 1f);
						}
						else if(m == 2)
						{
							Instantiate(ALL.SLOTS_LINK.fx_spawn_kings_quest);
						}
						else if(m == 3 || m == 4)
						{
							PlayerPrefs.SetInt("KOMETA", 0);
						}
						else if(m >= 5 && m <= 12)
						{
							PlayerPrefs.SetInt("PLANETY", 0);
						}
						else if(m == 14)
						{
							PlayerPrefs.SetInt("FENIX", 0);
						}
						else if(m == 15)
						{
							PlayerPrefs.SetInt("PERLA1", 0);
						}
						else if(m == 16)
						{
							PlayerPrefs.SetInt("PERLA2", 0);
						}
						else if(m == 17)
						{
							PlayerPrefs.SetInt("PERLA3", 0);
						}
						else if(m == 18)
						{
							PlayerPrefs.SetInt("LAMPS", 0);
						}
						else if(m >= 19 && m <= 20)
						{
							Instantiate(ALL.SLOTS_LINK.fx_spawn_kings_quest);
						}
						else if(m >= 23 && m <= 24)
						{
							ALL.FX_MANAGER_LINK.particle_efekt40 = true;
							ALL.FX_MANAGER_LINK.particle_efekt42 = true;
						}
						else if(m == 34 || m == 35)
						{
							PlayerPrefs.SetInt("LISTKY", 0);
						}
						else if(m == 36)
						{
							PlayerPrefs.SetInt("PYRAMIDY", 0);
						}
						else if(m == 37)
						{
							PlayerPrefs.SetInt("KNIHA_RA", 0);
						}
						else if(m == 38)
						{
							PlayerPrefs.SetInt("PIRATSKA_VLAJKA", 0);
						}
						else if(m == 39)
						{
							PlayerPrefs.SetInt("EAGLE", 0);
						}
						else if(m == 40)
						{
							PlayerPrefs.SetInt("CASINO_JETTONS", 0);
						}
						else if(m == 41)
						{
							PlayerPrefs.SetInt("APACHE", 0);
						}
					}
				}
			}
		}
		#endregion

		#region specialne odmeny
		// Special reward countdown, armed by the star and gigantic cases. At zero, the first
		// matching kind in this chain is rewarded.
		if(DE_claim_reward_special > 0)
		{
			DE_claim_reward_special--;
			if(DE_claim_reward_special == 0)
			{
				if(gigantic_item_this_spin != null)
				{
					ALL.FX_MANAGER_LINK.fx_a_gigantic = true;
					QUESTS_MANAGER.tick_quest_index(2,1);
					Instantiate(reward_jackpot_prefab, gigantic_item_this_spin.transform.Find("pred").transform.position, new Quaternion());
					// The gigantic item pays WIN_MULTIPLIER × 4 × bet into money, ticks quest 2
					// and spawns the jackpot effect at its front sprite.
					PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(WIN_MULTIPLIER * 4f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text)));
					post_refresh_total_win_hodnota = 4 * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
					refresh_total_win(true);
					refresh_money();
				}
				else if(minigame_fx_obj.GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.experience_hviezdicka_s_okrajom)
				{
					ALL.FX_MANAGER_LINK.stars_dazd_z_hora_shorter = true;
					ALL.pom_int24 = 0;
					if(exp_stars_in_last_spin > 0)
					{
						ALL.FX_MANAGER_LINK.fx_a_star1 = true;
						ALL.pom_int24++;
					}
					if(exp_stars_in_last_spin > 1)
					{
						ALL.FX_MANAGER_LINK.fx_a_star2 = true;
						ALL.pom_int24++;
					}
					if(exp_stars_in_last_spin > 2)
					{
						ALL.FX_MANAGER_LINK.fx_a_star3 = true;
						ALL.pom_int24++;
					}
					Button.min_time_to_press_any_button_again = 30;
					PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("spin_counter") + ALL.pom_int24 * 5);
					ALL.FX_MANAGER_LINK.star_fall_fx = true;
					refresh_experience();
				}
				else if(gigantic_chest_this_spin != null)
				{
					// The giant chest awards a random chest, clears the text queue and shows its
					// banner.
					Instantiate(reward_jackpot_prefab, gigantic_chest_this_spin.transform.position + ALL.newVector3(1.25f,-1.25f,1f), new Quaternion());
					AWARD_CHEST_RANDOM();
					FX_MANAGER.text_clean_queue();
					FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("MAX BET grant you CHEST!", null, 1f);
				}
				else if(gigantic_spin_this_spin != null)
				{
					Instantiate(reward_jackpot_prefab, gigantic_spin_this_spin.transform.position + ALL.newVector3(1.25f,-1.25f,1f), new Quaternion());
					AWARD_WHEEL_RANDOM();
				}
				else if(gigantic_777_this_spin != null)
				{
					// The giant 777 pays WIN_MULTIPLIER × 2.5 × bet into money and refreshes the
					// total win.
					ALL.FX_MANAGER_LINK.kruhovo_particlovy = false;
					SOUND_MANAGER.play_sound("CHEER_big" + Random.Range(1,4), 0.5f);
					Instantiate(reward_jackpot_prefab, gigantic_777_this_spin.transform.Find("pred").transform.position + ALL.newVector3(0f,0f,-10f), new Quaternion());
					PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(WIN_MULTIPLIER * 2.5f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text)));
					post_refresh_total_win_hodnota = (int)(2.5f * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
					refresh_total_win(true);
				}
			}
		}
		#endregion

		// Steps through the remaining wins, but only while no minigame countdown is running and
		// win_index has not reached next_winnings.Count. With three wins, index 0 is claimed at
		// the start, and then 1 and 2, each after DE_claim_destroy_reward_timer_max frames.
		if(DE_claim_reward_counter != 0 && DE_claim_reward_timer > 0 && DE_claim_reward_minigame_timer == 0 && win_index != next_winnings.Count)
		{
			DE_claim_reward_timer--;
			if(DE_claim_reward_timer == 0)
			{
				DE_claim_reward_counter--;
				// The timer is reset before win_index advances, so claim_reward sees the new
				// index.
				DE_claim_reward_timer = (int)(DE_claim_destroy_reward_timer_max / rychlost_tocenia_delitel);
				win_index++;
				claim_reward();
			}
		}

		// Only counted down here. Nothing else in this method reads it.
		if(DE_destroy_reward_counter != 0 && DE_destroy_reward_timer > 0)
		{
			DE_destroy_reward_timer--;
		}

		// Plays the queued item effects. Outside collector mode, each expiry plays one fx_delayed
		// and waits DE_fx_delayed_timer_max frames before the next, until the counter reaches
		// zero.
		if(DE_fx_delayed_counter != 0 && DE_fx_delayed_timer > 0)
		{
			DE_fx_delayed_timer--;
			if(DE_fx_delayed_timer == 0)
			{
				DE_fx_delayed_counter--;
				DE_fx_delayed_timer = (int)(DE_fx_delayed_timer_max / rychlost_tocenia_delitel);
				// Collector mode plays every item of the current win in one frame, but only when
				// best_result_so_far is non-zero. It plays the chosen step sound and then zeroes
				// the counter, so no further effects follow.
				if(SPIN_STRATEGY_REELS.collector_mod_hry)
				{
					DE_fx_delayed_timer = 1;
					if(best_result_so_far != 0)
					{
						blackni_vsetky_itemy_na_scene();
						for(int j = 0 ; j < next_winnings_items_list[win_index].Count ; j++)
						{
							fx_delayed();
						}
						SOUND_MANAGER.play_sound(UnityEngine.Object.FindObjectOfType<SOUND_MANAGER>().zvuky_postupne_itemy[PlayerPrefs.GetInt("zvuk_posun_konkretny")].name, 0.7f);
					}
					DE_fx_delayed_counter = 0;
				}
				else
				{
					fx_delayed();
				}
			}
		}

		// Counts down to zero and stops there.
		if(DE_win_index_delayed_timer > 0)
		{
			DE_win_index_delayed_timer--;
		}
	}
}

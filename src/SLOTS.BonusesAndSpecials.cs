/*
 * Updates the slot screen's minigame, bonus-game and boost indicators, and seeds special symbol
 * codes into the shared sem_special grid, indexed [row][reel]. The refresh methods read
 * PlayerPrefs counters and set the goTo2 state, sprite and countdown of scene objects found by
 * name, so those objects must exist when the methods run. The static pridaj_ methods each require
 * best_result_so_far to be 0. All but the jackpots also need a RANDOM_CAN_AWARD_THIS roll with a
 * scaled chance. When both pass, a method writes symbol codes into sem_special and returns true.
 * They share the ALL.pom_int scratch fields, so those fields hold only the last placer's picks,
 * and a later placer can overwrite cells an earlier one set.
 */
using System;


using UnityEngine;
using UnityEngine.UI;

using TMPro;

public partial class SLOTS : MonoBehaviour
{

	public void refresh_show_minigames()
	{

		// Resetting to 0 first means the button ends at 0 when every FREE_MINIGAME counter is zero
		// or missing, since GetInt returns 0 for an absent key.
		GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 0;

		// These checks are not exclusive. Each positive counter overwrites the sprite and restarts
		// the 20 countdown, so with several minigames pending, the last one in this order decides
		// the icon.
		if (PlayerPrefs.GetInt("FREE_MINIGAME_CARDS") > 0)
		{


			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_CARDS;
			GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().odpocitaj(20);

		}


		if (PlayerPrefs.GetInt("FREE_MINIGAME_WHEEL") > 0)
		{

			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_WHEEL;
			GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().odpocitaj(20);

		}

		if (PlayerPrefs.GetInt("FREE_MINIGAME_SHELL") > 0)
		{
	
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_SHELL;
			GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().odpocitaj(20);

		}


		if (PlayerPrefs.GetInt("FREE_MINIGAME_TREASURE") > 0)
		{
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_TREASURE;
			GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().odpocitaj(20);

		}

		if (PlayerPrefs.GetInt("FREE_MINIGAME_DICE") > 0)
		{
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_DICE;
			GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().odpocitaj(20);

		}

		if (PlayerPrefs.GetInt("FREE_MINIGAME_ROLL") > 0)
		{
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_ROLL;
			GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().odpocitaj(20);

		}

		if (PlayerPrefs.GetInt("FREE_MINIGAME_COIN") > 0)
		{
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_COIN;
			GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().odpocitaj(20);

		}

		if (PlayerPrefs.GetInt("FREE_MINIGAME_MANY_CHESTS") > 0)
		{
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_MANY_CHESTS;
			GameObject.Find("button_mini_game_enter").GetComponent<minigame_countdown>().odpocitaj(20);
		}



		// Once any minigame is pending, the state is narrowed. It is 1 only when spin_options is
		// in state 1 and button_player_timewarp is in state 0, otherwise 2; e.g. spin_options at 0
		// gives 2 even with a pending card game.
		if (GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state > 0)
		{
			if (GameObject.Find("spin_options").GetComponent<goTo2>().state == 1 && GameObject.Find("button_player_timewarp").GetComponent<goTo2>().state == 0)
			{
				GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			}
			else
			{
				GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 2;

			}
		}


	}


	/// <summary>
	/// Gives the caller's akcia string to the bonus button as its click action, starts a 60
	/// countdown and raises particle_efekt50 on the shared FX manager.
	/// </summary>
	public void show_new_bonusgame(string akcia)
	{
		
		GameObject.Find("button_bonus_game").GetComponent<goTo2>().state = 1;
		GameObject.Find("button_bonus_game").GetComponent<bonusgame_countdown>().odpocitaj(60);
		GameObject.Find("button_bonus_game").GetComponent<Button>().akciaPoKliknuti = akcia;



		ALL.FX_MANAGER_LINK.particle_efekt50 = true;

	}


	/// <summary>
	/// A positive counter gives state 1 and zero gives 0. A negative counter leaves the visual's
	/// state untouched because the outer &gt;= 0 test fails. The method is static, so vcuc can call
	/// it without an instance.
	/// </summary>
	public static void refresh_action_bonuses()
	{
		if (PlayerPrefs.GetInt("2X LUCK COUNTER") >= 0)
		{
			GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 1;
			if (PlayerPrefs.GetInt("2X LUCK COUNTER") == 0)
				GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 0;

		}

		if (PlayerPrefs.GetInt("XP BOOST COUNTER") >= 0)
		{
			GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state = 1;
			if (PlayerPrefs.GetInt("XP BOOST COUNTER") == 0)
				GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state = 0;

		}

		if (PlayerPrefs.GetInt("HYPER SPINS COUNTER") >= 0)
		{
			GameObject.Find("action_visual_HYPER_SPINS").GetComponent<goTo2>().state = 1;
			if (PlayerPrefs.GetInt("HYPER SPINS COUNTER") == 0)
				GameObject.Find("action_visual_HYPER_SPINS").GetComponent<goTo2>().state = 0;

		}

		if (PlayerPrefs.GetInt("2X WINS COUNTER") >= 0)
		{
			GameObject.Find("action_visual_2X_WINS").GetComponent<goTo2>().state = 1;
			if (PlayerPrefs.GetInt("2X WINS COUNTER") == 0)
				GameObject.Find("action_visual_2X_WINS").GetComponent<goTo2>().state = 0;

		}

		if (PlayerPrefs.GetInt("FREE SPINS COUNTER") >= 0)
		{
			GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state = 1;
			if (PlayerPrefs.GetInt("FREE SPINS COUNTER") == 0)
				GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state = 0;

		}
	}

	/// <summary>
	/// Schedules vcuc ten times, at 0, 0.1 … 0.9 seconds, through Invoke by name, so renaming vcuc
	/// breaks this silently. Each call reads vcuc_sprite when it fires, so calling this again
	/// within that second switches the remaining spawns to the new sprite.
	/// </summary>
	public void vsetkovcuc(Sprite s)
	{
		vcuc_sprite = s;
		for (float a = 0; a < 10; a++)
		{
			Invoke("vcuc", a / 10);
		}
	}

	/// <summary>
	/// Each call spawns one vcuc_sprite_prefab copy showing the stored sprite, then re-syncs the
	/// boost visuals. The instance is kept only in ALL.pom_obj, which the next call overwrites.
	/// </summary>
	public void vcuc()
	{
		ALL.pom_obj = Instantiate(vcuc_sprite_prefab);
		ALL.pom_obj.GetComponent<SpriteRenderer>().sprite = vcuc_sprite;
		refresh_action_bonuses();
	}

	/// <summary>
	/// Places one minigame code on rows 1–3 of a random reel. It is skipped in BONUS_LEVEL or
	/// ACTION_LEVEL setups and while button_mini_game_enter is nonzero, so a pending minigame
	/// blocks a new one. The chance factor is 50 times multi.
	/// </summary>
	public static bool pridaj_minihru_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (!Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("BONUS_LEVEL") && !Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("ACTION_LEVEL"))
		{
			if (GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state == 0 && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*50f))
			{	
				// Zeroed only when a minigame is actually placed.
				minigame_not_present_at_in_prev_spins = 0;
				int pom1 = UnityEngine.Random.Range(1, 4);
				int pom2 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

				// Range's integer upper bound is exclusive: with SECRET MINIGAME COUNTER at 2 the
				// code is 10 + 0..7, i.e. 10 to 17.
				sem_special[pom1][pom2] = (10 + UnityEngine.Random.Range(0, 6 + PlayerPrefs.GetInt("SECRET MINIGAME COUNTER")));

				// Rerolls only once, so the previous minigame can still repeat. Whatever ends up
				// in the cell is stored as the last awarded.
				if (PlayerPrefs.GetInt("last awarded minigame") == sem_special[pom1][pom2])
				{
					sem_special[pom1][pom2] = (10 + UnityEngine.Random.Range(0, 6 + PlayerPrefs.GetInt("SECRET MINIGAME COUNTER")));

				}

				PlayerPrefs.SetInt("last awarded minigame", sem_special[pom1][pom2]);

				ispom = true;


			}
		}
		return ispom;
	}

	/// <summary>
	/// Places one to three experience stars (code 20) on row 2, always including reel 2.
	/// exp_stars_in_last_spin is cleared first, so it reads 0 after a failed roll.
	/// </summary>
	public static bool pridaj_star_experience_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		exp_stars_in_last_spin = 0;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*10f))
		{	

			ALL.pom_int = UnityEngine.Random.Range(0, 100);
			ALL.pom_int2 = 2;
			ALL.pom_int3 = 2;
			sem_special[ALL.pom_int2][ALL.pom_int3] = 20;
			exp_stars_in_last_spin = 1;

			// pom_int is 0..99. Values 0–33 (34 of them) add one star and set the count to 2;
			// 34–66 add two and set 3; 67–99 add none and leave 1.
			if (ALL.pom_int <= 33)
			{

				// Columns come from 1..3 and must differ from reel 2, so the extra star lands on
				// reel 1 or 3.
				do
				{
					ALL.pom_int4 = 2;
					ALL.pom_int5 = UnityEngine.Random.Range(1, 4);
				} while ((ALL.pom_int2 == ALL.pom_int4 && ALL.pom_int3 == ALL.pom_int5));
				sem_special[ALL.pom_int4][ALL.pom_int5] = 20;
				exp_stars_in_last_spin = 2;

			}
			else if (ALL.pom_int <= 66)
			{
				do
				{
					ALL.pom_int4 = 2;
					ALL.pom_int5 = UnityEngine.Random.Range(1, 4);
				} while ((ALL.pom_int2 == ALL.pom_int4 && ALL.pom_int3 == ALL.pom_int5));
				sem_special[ALL.pom_int4][ALL.pom_int5] = 20;

				// The second extra must avoid both reel 2 and the first extra, so this branch
				// always ends with stars on reels 1, 2 and 3.
				do
				{
					do
					{
						ALL.pom_int6 = 2;
						ALL.pom_int7 = UnityEngine.Random.Range(1, 4);
					} while ((ALL.pom_int6 == ALL.pom_int2 && ALL.pom_int7 == ALL.pom_int3));
				} while ((ALL.pom_int6 == ALL.pom_int4 && ALL.pom_int7 == ALL.pom_int5));
				sem_special[ALL.pom_int6][ALL.pom_int7] = 20;
				exp_stars_in_last_spin = 3;
			}

			ispom = true;

		}
		return ispom;
	}

	/// <summary>
	/// Places a 2x2 block: 40 at top-left, 41 in the other three cells. The top row is 1 or 2 and
	/// the left reel is 0..current_reels_used-2, so the block stays within rows 1–3 and the last
	/// reel. gigantic_item_this_spin is cleared whether or not the block lands.
	/// </summary>
	public static bool pridaj_gigantic_item_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		gigantic_item_this_spin = null;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*4f))
		{	
			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used-1);
			sem_special[ALL.pom_int2][ALL.pom_int3] = 40;
			sem_special[ALL.pom_int2+1][ALL.pom_int3] = 41;
			sem_special[ALL.pom_int2][ALL.pom_int3+1] = 41;
			sem_special[ALL.pom_int2+1][ALL.pom_int3+1] = 41;

			ispom = true;
		}
		return ispom;
	}

	/// <summary>
	/// Uses the same 2x2 layout with 88 as the anchor. The default multi of 0.1 makes the chance
	/// argument 0.05.
	/// </summary>
	public static bool pridaj_gigantic_chest_do_vyhier(float multi = 0.1f)
	{
		bool ispom = false;
		gigantic_chest_this_spin = null;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*0.5f))
		{
			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1);
			sem_special[ALL.pom_int2][ALL.pom_int3] = 88;
			sem_special[ALL.pom_int2 + 1][ALL.pom_int3] = 41;
			sem_special[ALL.pom_int2][ALL.pom_int3 + 1] = 41;
			sem_special[ALL.pom_int2 + 1][ALL.pom_int3 + 1] = 41;

			ispom = true;

		}
		return ispom;
	}

	/// <summary>
	/// Uses the same 2x2 layout with 89 as the anchor; the default chance argument is 0.2.
	/// </summary>
	public static bool pridaj_gigantic_spin_do_vyhier(float multi = 0.2f)
	{
		bool ispom = false;
		gigantic_spin_this_spin = null;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*1f))
		{
			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1);
			sem_special[ALL.pom_int2][ALL.pom_int3] = 89;
			sem_special[ALL.pom_int2 + 1][ALL.pom_int3] = 41;
			sem_special[ALL.pom_int2][ALL.pom_int3 + 1] = 41;
			sem_special[ALL.pom_int2 + 1][ALL.pom_int3 + 1] = 41;

			ispom = true;

		}
		return ispom;
	}

	/// <summary>
	/// A two-cell horizontal piece: 90 with 41 on the reel to its right, which is why the reel
	/// index stops one short of the last.
	/// </summary>
	public static bool pridaj_777_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		gigantic_777_this_spin = null;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*2f))
		{
			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1);
			sem_special[ALL.pom_int2][ALL.pom_int3] = 90;
			sem_special[ALL.pom_int2][ALL.pom_int3 + 1] = 41;

			ispom = true;

		}
		return ispom;
	}

	/// <summary>
	/// Places money tap code 302 on row 2, reels 1–3, whatever the reel count. The unbraced second
	/// if is the body of the level check, so both conditions must pass.
	/// </summary>
	public static bool pridaj_money_tap_event_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (!Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("BONUS_LEVEL") && !Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("ACTION_LEVEL"))
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*4f))
		{
				ALL.pom_int2 = 2;
				ALL.pom_int3 = UnityEngine.Random.Range(1, 4);
				sem_special[ALL.pom_int2][ALL.pom_int3] = 302;

				ispom = true;

		}
		return ispom;
	}

	/// <summary>
	/// The single-cell collectable placers that follow share this shape: row 1 or 2, any reel, one
	/// code. The codes are 34 here, then 30, 33, 32 and 35.
	/// </summary>
	public static bool pridaj_2x_win_collectables_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*1f))
		{
				ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

				sem_special[ALL.pom_int2][ALL.pom_int3] = 34;

				ispom = true;
		}
		return ispom;
	}

	public static bool pridaj_2x_luck_collectables_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*1f))
		{
				ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

				sem_special[ALL.pom_int2][ALL.pom_int3] = 30;

				ispom = true;





		}
		return ispom;
	}

	public static bool pridaj_hyperspeed_collectables_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*1f))
		{	
			
				ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

			sem_special[ALL.pom_int2][ALL.pom_int3] = 33;

				ispom = true;
			




		}
		return ispom;
	}

	/// <summary>
	/// Uses five times the base factor, the highest among the single-cell collectables.
	/// </summary>
	public static bool pridaj_exp_collectables_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*5f))
		{
			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

			sem_special[ALL.pom_int2][ALL.pom_int3] = 32;

				ispom = true;





		}
		return ispom;
	}

	public static bool pridaj_timewarp_collectables_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*1f))
		{
			
				ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

			sem_special[ALL.pom_int2][ALL.pom_int3] = 35;

				ispom = true;





		}
		return ispom;
	}

	/// <summary>
	/// Drops 1–5 bar codes, each independently 61, 62 or 63. Picks can land on the same cell, so
	/// fewer distinct cells may change.
	/// </summary>
	public static bool pridaj_bar_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*2f))
		{	
			ALL.pom_int9 = UnityEngine.Random.Range(1, 6);

			for (int i=0;i<ALL.pom_int9;i++)
			{
			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

			sem_special[ALL.pom_int2][ALL.pom_int3] = UnityEngine.Random.Range(61,64);
			}

				ispom = true;





		}
		return ispom;
	}




	/// <summary>
	/// Places wild 70 with 41 on the reels to its left and right. The reel comes from
	/// 1..current_reels_used-2 so both neighbours exist; e.g. 5 reels gives reels 1–3.
	/// </summary>
	public static bool pridaj_wild_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*1f))
		{
			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(1, SPIN_STRATEGY_REELS.current_reels_used - 1);
			sem_special[ALL.pom_int2][ALL.pom_int3] = 70;
			sem_special[ALL.pom_int2][ALL.pom_int3 - 1] = 41;
			sem_special[ALL.pom_int2][ALL.pom_int3 + 1] = 41;

			ispom = true;

		}
		return ispom;
	}


	/// <summary>
	/// Always places one 71. A second random cell gets 71 on a 50% roll unless it already holds 71,
	/// so one or two cells end up with the code.
	/// </summary>
	public static bool pridaj_extra_spin_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*3f))
		{	

				ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);
				sem_special[ALL.pom_int2][ALL.pom_int3] = 71;
				ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

				if (UnityEngine.Random.Range(0, 100) < 50)
					if (sem_special[ALL.pom_int2][ALL.pom_int3] != 71 && sem_special[ALL.pom_int2][ALL.pom_int3] != 71)
						sem_special[ALL.pom_int2][ALL.pom_int3] = 71;

				ispom = true;

			





		}
		return ispom;
	}


	/// <summary>
	/// Builds a plus shape on row 2: 72 in the centre, 41 above, below, left and right. The middle
	/// row and inner reels keep all four neighbours in range.
	/// </summary>
	public static bool pridaj_platinum_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*1f))
		{
				ALL.pom_int2 = 2;
				ALL.pom_int3 = UnityEngine.Random.Range(1, SPIN_STRATEGY_REELS.current_reels_used - 1);
				sem_special[ALL.pom_int2][ALL.pom_int3] = 72;
				sem_special[ALL.pom_int2][ALL.pom_int3 - 1] = 41;
				sem_special[ALL.pom_int2][ALL.pom_int3 + 1] = 41;

				sem_special[ALL.pom_int2 - 1][ALL.pom_int3] = 41;
				sem_special[ALL.pom_int2 + 1][ALL.pom_int3] = 41;

				ispom = true;

		}
		return ispom;
	}


	/// <summary>
	/// The loop runs for i = 1..4, giving four 73 placements with overlaps possible. ispom is set
	/// inside the loop.
	/// </summary>
	public static bool pridaj_quick_hit_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*1f))
		{
				for (int i = 1; i < 5; i++)
				{
					ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
					ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);
					sem_special[ALL.pom_int2][ALL.pom_int3] = 73;
				

					ispom = true;
				}

		}
		return ispom;
	}

	/// <summary>
	/// Makes between 1 and 8 placements of 74 (Range(1, 9)), with overlaps allowed.
	/// </summary>
	public static bool pridaj_vulcano_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*2f))
		{
			ALL.pom_int9 = UnityEngine.Random.Range(1, 9);

			for (int i = 0; i < ALL.pom_int9;i++) {
				
				ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

				sem_special[ALL.pom_int2][ALL.pom_int3] = 74;
			
				ispom = true;

			}

		}
		return ispom;
	}

	/// <summary>
	/// Places 2 or 3 scatter pieces on consecutive rows starting at row 1, one per row, so rows 1–2
	/// or 1–3 are used. Each piece is 75 with 41 on its right, and each row picks its own reel.
	/// </summary>
	public static bool pridaj_scatter_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*2f))
		{
			ALL.pom_int2 = 1;
			ALL.pom_int10 = UnityEngine.Random.Range(2, 4);

			for (int i = 0; i < ALL.pom_int10; i++)
			{
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1);
				sem_special[ALL.pom_int2+i][ALL.pom_int3] = 75;
				sem_special[ALL.pom_int2+i][ALL.pom_int3 + 1] = 41;
			}

			ispom = true;

		}
		return ispom;
	}

	/// <summary>
	/// pom_int10 is 1..6 and the loop uses &lt;=, so this makes 2 to 7 placements of 76. The chance
	/// factor is 0.75.
	/// </summary>
	public static bool pridaj_maps_do_vyhier(float multi = 1f)
	{

		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*0.75f))
		{
			ALL.pom_int10 = UnityEngine.Random.Range(1, 7);
			for(int i=0;i<= ALL.pom_int10; i++) { 

			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);

			sem_special[ALL.pom_int2][ALL.pom_int3] = 76;

			}
			ispom = true;

		}
		return ispom;
	}

	/// <summary>
	/// Range(3, 4) always yields 3, so the piece sits on row 3: 77 with 41 to the left, to the
	/// right and on row 2 above. It is blocked in bonus and action level setups.
	/// </summary>
	public static bool pridaj_mega_vulcano_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (!Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("BONUS_LEVEL") && !Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("ACTION_LEVEL"))
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*0.6f))
		{	
				ALL.pom_int2 = UnityEngine.Random.Range(3, 4);
				ALL.pom_int3 = UnityEngine.Random.Range(1, SPIN_STRATEGY_REELS.current_reels_used - 1);
				sem_special[ALL.pom_int2][ALL.pom_int3] = 77;
				sem_special[ALL.pom_int2][ALL.pom_int3 - 1] = 41;
				sem_special[ALL.pom_int2][ALL.pom_int3 + 1] = 41;

				sem_special[ALL.pom_int2-1][ALL.pom_int3] = 41;

				ispom = true;
			



		}
		return ispom;
	}

	/// <summary>
	/// Places code 31 with a chance factor of 2.
	/// </summary>
	public static bool pridaj_free_spin_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*2f))
		{
			
				ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);


				sem_special[ALL.pom_int2][ALL.pom_int3] = 31;

				ispom = true;
			





		}
		return ispom;
	}



	/// <summary>
	/// Places experience tap 301 on row 2 at any reel. Like the money tap, it is blocked in bonus
	/// and action level setups.
	/// </summary>
	public static bool pridaj_exp_tap_event_do_vyhier(float multi = 1f)
	{
		bool ispom = false;
		if (!Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("BONUS_LEVEL") && !Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP.Contains("ACTION_LEVEL"))
		if (best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS(multi*2f))
		{
				ALL.pom_int2 = 2;
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);
				sem_special[ALL.pom_int2][ALL.pom_int3] = 301;

				ispom = true;
			




		}
		return ispom;
	}

	/// <summary>
	/// The jackpot placers skip RANDOM_CAN_AWARD_THIS and take no multi; each uses a fixed roll out
	/// of 25000. Here 50 in 25000 is 0.2%; the small, great, big and mega tiers use 25, 12, 6 and 3
	/// (0.1%, 0.048%, 0.024%, 0.012%).
	/// </summary>
	public static bool pridaj_jackpot_mini_vyhier()
	{
		bool ispom = false;
		if (best_result_so_far == 0 && UnityEngine.Random.Range(0, 25000) < 50)
		{
				ALL.pom_int2 = 2;
				ALL.pom_int3 = (int)(SPIN_STRATEGY_REELS.current_reels_used / 2);
				// Fills row 2, reels 0 through 6, with 41 whatever current_reels_used is. The
				// middle reel is then overwritten with the jackpot code; the index is integer half
				// the reel count, so 5 reels gives reel 2.
				sem_special[ALL.pom_int2][0] = 41;
				sem_special[ALL.pom_int2][1] = 41;
				sem_special[ALL.pom_int2][2] = 41;

				sem_special[ALL.pom_int2][3] = 41;
				sem_special[ALL.pom_int2][4] = 41;
				sem_special[ALL.pom_int2][5] = 41;
				sem_special[ALL.pom_int2][6] = 41;
				sem_special[ALL.pom_int2][ALL.pom_int3] = 1000;

				ispom = true;
		}
		return ispom;
	}

	/// <summary>
	/// Uses the same layout as the mini jackpot, with code 1001.
	/// </summary>
	public static bool pridaj_jackpot_small_vyhier()
	{
		bool ispom = false;
		if (best_result_so_far == 0 && UnityEngine.Random.Range(0, 25000) < 25)
		{
				ALL.pom_int2 = 2;
				ALL.pom_int3 = (int)(SPIN_STRATEGY_REELS.current_reels_used / 2);
				sem_special[ALL.pom_int2][0] = 41;
				sem_special[ALL.pom_int2][1] = 41;
				sem_special[ALL.pom_int2][2] = 41;

				sem_special[ALL.pom_int2][3] = 41;
				sem_special[ALL.pom_int2][4] = 41;
				sem_special[ALL.pom_int2][5] = 41;
				sem_special[ALL.pom_int2][6] = 41;
				sem_special[ALL.pom_int2][ALL.pom_int3] = 1001;

			ispom = true;
		}
		return ispom;
	}

	/// <summary>
	/// Uses the same layout, with code 1002.
	/// </summary>
	public static bool pridaj_jackpot_great_vyhier()
	{
		bool ispom = false;
		if (best_result_so_far == 0 && UnityEngine.Random.Range(0, 25000) < 12)
		{
				ALL.pom_int2 = 2;
				ALL.pom_int3 = (int)(SPIN_STRATEGY_REELS.current_reels_used / 2);
				sem_special[ALL.pom_int2][0] = 41;
				sem_special[ALL.pom_int2][1] = 41;
				sem_special[ALL.pom_int2][2] = 41;

				sem_special[ALL.pom_int2][3] = 41;
				sem_special[ALL.pom_int2][4] = 41;
				sem_special[ALL.pom_int2][5] = 41;
				sem_special[ALL.pom_int2][6] = 41;
				sem_special[ALL.pom_int2][ALL.pom_int3] = 1002;

			ispom = true;
		}
		return ispom;
	}

	/// <summary>
	/// Uses the same layout, with code 1003.
	/// </summary>
	public static bool pridaj_jackpot_big_vyhier()
	{
		bool ispom = false;
		if (best_result_so_far == 0 && UnityEngine.Random.Range(0, 25000) < 6)
		{
				ALL.pom_int2 = 2;
				ALL.pom_int3 = (int)(SPIN_STRATEGY_REELS.current_reels_used / 2);
				sem_special[ALL.pom_int2][0] = 41;
				sem_special[ALL.pom_int2][1] = 41;
				sem_special[ALL.pom_int2][2] = 41;

				sem_special[ALL.pom_int2][3] = 41;
				sem_special[ALL.pom_int2][4] = 41;
				sem_special[ALL.pom_int2][5] = 41;
				sem_special[ALL.pom_int2][6] = 41;
				sem_special[ALL.pom_int2][ALL.pom_int3] = 1003;

			ispom = true;
		}
		return ispom;
	}

	/// <summary>
	/// Uses the same layout, with code 1004; its 3 in 25000 is the rarest roll in this file.
	/// </summary>
	public static bool pridaj_mega_big_vyhier()
	{
		bool ispom = false;
		if (best_result_so_far == 0 && UnityEngine.Random.Range(0, 25000) < 3)
		{
				ALL.pom_int2 = 2;
				ALL.pom_int3 = (int)(SPIN_STRATEGY_REELS.current_reels_used / 2);
				sem_special[ALL.pom_int2][0] = 41;
				sem_special[ALL.pom_int2][1] = 41;
				sem_special[ALL.pom_int2][2] = 41;

				sem_special[ALL.pom_int2][3] = 41;
				sem_special[ALL.pom_int2][4] = 41;
				sem_special[ALL.pom_int2][5] = 41;
				sem_special[ALL.pom_int2][6] = 41;
				sem_special[ALL.pom_int2][ALL.pom_int3] = 1004;
			ispom = true;
		}
		return ispom;
	}
}

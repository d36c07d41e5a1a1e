/*
 * Generates and prices a seven-reel spin: it fills a 7×6 grid in SLOTS.sem from three randomly
 * chosen symbols, counts over columns 0 to 6, rows 0 to 2 which of those symbols occurs most, and
 * adds one payout plus a quest tick when more than fifteen of the 21 cells match.
 * DEFAULT_WORLDS_start_spinning_proces2 calls generation, then evaluation, sums
 * SLOTS.next_winnings_money, may throw away a winning spin and recurse, then stores the win ratio
 * and spends PlayerPrefs boost charges. Everything is kept in statics here and in ALL and SLOTS,
 * and evaluation depends on the symbols generation last chose.
 */
using System.Collections.Generic;
using UnityEngine;

public class SPIN_STRATEGY_OCCURENCES_7REEL : MonoBehaviour
{

	/// <summary>
	/// Sum of the payouts from the most recent evaluation, rebuilt from zero in each caller.
	/// </summary>
	static int current_sum_money_result = 0;
	static int new_item_changed_value;
	static int majoritny_item;
	static int sem_changed_i;
	static int sem_changed_j;
	static int sem_changed_value;
	static int most_item_count_so_far = 0;
	static int most_item_count_so_far_value = 0;
	public static List<int> pocty_itemov;

	static int dominant_symbol;
	static int dominant_symbol_count;
	static int dominant_symbol_count2 = 0;

	static int main_symbol;
	static int main_symbol2;
	static int main_symbol3;

	static int temp_a;
	static int temp_b;
	static int temp_c;


	/// <summary>
	/// Scales each payout and tabulka result by one half before truncation.
	/// </summary>
	static float LOCAL_WIN_MULTIPLIER = 0.5f;

	static int xa = 10;//10
	static int xb = 11;
	static int xc = 12;//12
	static int xd = 13;//13
	static int xe = 14;
	static int xf = 16;//16
	static int xg = 20;//20
	static int xh = 22;//22
	static int xi = 27;
	static int xj = 30;//30


	/// <summary>
	/// Static fields initialize top to bottom, so the multipliers above are already set when the
	/// array is built; its entries are 10, 11, 12, 13, 14, 16, 20, 22, 27, 30.
	/// </summary>
	static int aa = 1;

	//7 reel
	public static int[] DEFAULT_WORLDS_paytable_list = new int[10] {

					xa * aa, xb * aa,
					xc * aa, xd * aa,
					xe * aa, xf * aa,
					xg * aa, xh * aa,
					xi * aa, xj * aa

			};


	/// <summary>
	/// Entry point of a spin; flags go up first, then the board is made, valued and possibly
	/// rerolled.
	/// </summary>
	public static void DEFAULT_WORLDS_start_spinning_proces2()
	{
		SLOTS.spinning_in_progress = true;
		SLOTS.resolve_rewards = true;
		SLOTS.rewarding_in_progress = false;

		SLOTS.best_result_so_far = -1;

		// Must be read before the next two calls, which reuse ALL.pom_int9 as a counter.
		ALL.pom_int9 = PlayerPrefs.GetInt("game_enter_spins");
		// extra_luck3 gets 0 to 9 when zvyhodnenie returns true, otherwise 0.
		if (SLOTS.zvyhodnenie() == true)
		{
			SLOTS.extra_luck3 = UnityEngine.Random.Range(0, 10);
		}
		else
		{
			SLOTS.extra_luck3 = 0;
		}
		if (ALL.pom_int9 > 150 && PlayerPrefs.GetInt("money") < 2000)
		{
			SLOTS.extra_luck3 = 0;
		}
		DEFAULT_WORLDS_generate_end_matrix();
		DEFAULT_WORLDS_check_whole_matrix_wins();
		current_sum_money_result = 0;
		for (int i = 0; i < SLOTS.next_winnings_money.Count; i++)
		{
			current_sum_money_result = current_sum_money_result + SLOTS.next_winnings_money[i];
		}
		// The -1 start means this always adopts a sum of 0 or more.
		if (SLOTS.best_result_so_far < current_sum_money_result)
		{
			SLOTS.best_result_so_far = current_sum_money_result;
		}

		if (SLOTS.best_result_so_far != 0)
		{
			// A winning spin is discarded with chance SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE / 2
			// percent, or else with state × 30 percent taken from the free-spins visual; a losing
			// spin is never redrawn.
			if ((UnityEngine.Random.Range(0, 100) < SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE / 2)
			||
			UnityEngine.Random.Range(0, 100) < GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state * 30
				)
			{

				// Everything after the return belongs to the innermost call, so the ratio and
				// charges are updated once per accepted spin.
				DEFAULT_WORLDS_start_spinning_proces2(); //retry

				return;
			}
		}

		// A best result of 7 with the bet text "4" gives 1.75 after multiplying by 100, rounding
		// and dividing back.
		SLOTS.vyherny_pomer = UnityEngine.Mathf.Round(
			SLOTS.best_result_so_far / System.Single.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) * 100
		) / 100;


		if (PlayerPrefs.GetInt("2X WINS COUNTER") > 0)
		{
			PlayerPrefs.SetInt("2X WINS COUNTER", PlayerPrefs.GetInt("2X WINS COUNTER") - 1);

			ALL.BUTTON_LINK.wins2x_popup_text();
		}

		if (PlayerPrefs.GetInt("2X LUCK COUNTER") > 0)
		{
			// Each spin spends one charge; extra_luck grows by vypocet_stastia for every charged
			// spin.
			PlayerPrefs.SetInt("2X LUCK COUNTER", PlayerPrefs.GetInt("2X LUCK COUNTER") - 1);

			GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 1;
			if (PlayerPrefs.GetInt("2X LUCK COUNTER") == 0)
			{
				GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 0;
			}

			SLOTS.extra_luck += SLOTS.vypocet_stastia();

			ALL.BUTTON_LINK.luck2x_popup_text();
		}


	}

	/// <summary>
	/// Tallies the six values at positions 0 to 2 of SLOTS.sem_luck_bended[0] and [1], which must
	/// lie in 0 to 9, and returns the top symbol, preferring the higher one on ties.
	/// </summary>
	static int urci_majoritny_item()
	{
		pocty_itemov = new List<int>();
		for (int i = 0; i < 10; i++)
			pocty_itemov.Add(0);

		for (int j = 0; j < 3; j++)
		{
			for (int k = 0; k < 2; k++)
			{
				pocty_itemov[SLOTS.sem_luck_bended[k][j]]++;
			}
		}

		most_item_count_so_far  = 0;
		for (int k = 0; k < 10; k++)
		{
			if (pocty_itemov[k] >= most_item_count_so_far)
			{
				most_item_count_so_far = pocty_itemov[k];
				most_item_count_so_far_value = k;
			}
		}
		return most_item_count_so_far_value;
	}

	/// <summary>
	/// An argument of -1, the default, means a random replacement symbol; the same symbol is used
	/// for all pocet_krat attempts.
	/// </summary>
	static void premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(int pocet_krat, int _new_item_changed_value = -1)
	{
		if (_new_item_changed_value == -1)
		{
			new_item_changed_value = UnityEngine.Random.Range(0, 10);
		}
		else
		{
			new_item_changed_value = _new_item_changed_value;
		}
		for (int i = 0; i < pocet_krat; i++)
		{
			premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok();
		}
	}

	/// <summary>
	/// Picks columns 0 to 4, leaving columns 5 and 6 unchanged.
	/// </summary>
	static int Random_left() {
		return UnityEngine.Random.Range(0, 5);
	}

	/// <summary>
	/// A random cell in rows 0 to 2 is overwritten and restored unless the payout total stays
	/// exactly at best_result_so_far.
	/// </summary>
	static void premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok()
	{
		sem_changed_i = Random_left();
		sem_changed_j = UnityEngine.Random.Range(0, 3);
		sem_changed_value = SLOTS.sem[sem_changed_i][sem_changed_j];
		SLOTS.sem[sem_changed_i][sem_changed_j] = new_item_changed_value;
		DEFAULT_WORLDS_check_whole_matrix_wins();
		current_sum_money_result = 0;
		for (int i = 0; i < SLOTS.next_winnings_money.Count; i++)
		{
			current_sum_money_result = current_sum_money_result + SLOTS.next_winnings_money[i];

		}
		if (SLOTS.best_result_so_far != current_sum_money_result)
		{
			SLOTS.sem[sem_changed_i][sem_changed_j] = sem_changed_value;

		}
		// Re-run after a possible restore so next_winnings and its companion lists match the grid.
		DEFAULT_WORLDS_check_whole_matrix_wins();
		current_sum_money_result = SLOTS.best_result_so_far;

	}

	/// <summary>
	/// Must run before evaluation, which compares every cell with these three symbols.
	/// </summary>
	public static void DEFAULT_WORLDS_generate_end_matrix()
	{

		main_symbol = UnityEngine.Random.Range(0, 10);
		main_symbol2 = UnityEngine.Random.Range(0, 10);
		main_symbol3 = UnityEngine.Random.Range(0, 10);

		// A second draw is taken only once, so duplicates of main_symbol remain possible.
		if (main_symbol2 == main_symbol)
			main_symbol2 = UnityEngine.Random.Range(0, 10);
		if (main_symbol3 == main_symbol)
			main_symbol3 = UnityEngine.Random.Range(0, 10);

		// Holding F7 sets all three symbols to 1.
		if (UnityEngine.Input.GetKey(KeyCode.F7))
		{
			main_symbol = 1;
			main_symbol2 = 1;
			main_symbol3 = 1;
		}

		SLOTS.sem = new List<List<int>>();
		for (int i = 0; i < 7; i++)
		{
			SLOTS.sem.Add(new List<int>());

			for (int j = 0; j < 6; j++)
			{
				ALL.pom_int7 = UnityEngine.Random.Range(0, 100);
				// 0 to 72 (73%) gives main_symbol, 73 to 95 (23%) main_symbol2, 96 to 99 (4%)
				// main_symbol3.
				if (ALL.pom_int7 < 73)
				{
					SLOTS.sem[i].Add(main_symbol);
				}
				else if (ALL.pom_int7 < 96)
				{
					SLOTS.sem[i].Add(main_symbol2);
				}
				else
				{
					SLOTS.sem[i].Add(main_symbol3);
				}
			}
		}

		dominant_symbol = main_symbol;
		dominant_symbol_count = 0;
		dominant_symbol_count2 = 0;
	}

	public static void DEFAULT_WORLDS_check_whole_matrix_wins()
	{
		ALL.pom_int7 = 0; //main_symbol
		ALL.pom_int8 = 0; //main_symbol2
		ALL.pom_int9 = 0; //main_symbol3

		// Counts across the 7×3 visible block; a cell matching two equal symbols adds to both
		// counts.
		for (int i = 0; i < 7; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				if (SLOTS.sem[i][j] == main_symbol)
				{
					ALL.pom_int7++;
				}
				if (SLOTS.sem[i][j] == main_symbol2)
				{
					ALL.pom_int8++;
				}
				if (SLOTS.sem[i][j] == main_symbol3)
				{
					ALL.pom_int9++;
				}
			}
		}

		// Because these run in order and overwrite, ties resolve to main_symbol3 first, then
		// main_symbol2.
		if (ALL.pom_int7 >= ALL.pom_int8 && ALL.pom_int7 >= ALL.pom_int9) { dominant_symbol = main_symbol; dominant_symbol_count = ALL.pom_int7; }
		if (ALL.pom_int8 >= ALL.pom_int7 && ALL.pom_int8 >= ALL.pom_int9) { dominant_symbol = main_symbol2; dominant_symbol_count = ALL.pom_int8; }
		if (ALL.pom_int9 >= ALL.pom_int7 && ALL.pom_int9 >= ALL.pom_int8) { dominant_symbol = main_symbol3; dominant_symbol_count = ALL.pom_int9; }


		SLOTS.next_winnings = new List<int>();
		SLOTS.next_winnings_money = new List<int>();

		SLOTS.next_winnings_items_list = new List<List<int>>();
		SLOTS.next_winnings_items_list_rows = new List<List<int>>();
		SLOTS.next_winnings_items_list_rows2 = new List<List<int>>();
		SLOTS.next_winnings_items_list_rows2.Add(new List<int>());
		SLOTS.next_winnings_items_list.Add(new List<int>());
		// Each cell with the dominant symbol adds its column to next_winnings_items_list[0] and
		// its row to next_winnings_items_list_rows2[0] at the same index.
		for (int i = 0; i < 7; i++)
		{
			for (int j = 0; j < 3; j++) //3
			{
				if (SLOTS.sem[i][j] == dominant_symbol)
				{
					SLOTS.next_winnings_items_list_rows2[0].Add(j);
					SLOTS.next_winnings_items_list[0].Add(i);
				}
			}
		}

		//najdi pocet
		ALL.pom_int5 = 0;
		for (int i = 0; i < SLOTS.next_winnings_items_list.Count; i++)
		{
			ALL.pom_int5 += SLOTS.next_winnings_items_list[i].Count;
		}
		int min_required_matching_symbolz = 6;//6 @ 7reel uprava
		// Needs 16 or more of the 21 cells.
		if (ALL.pom_int5 > 21 - min_required_matching_symbolz)
		{
			SLOTS.next_winnings.Add(1);
			// With n matches the factor is 0.225 + 0.795 × (n − 15): 16 gives 1.02, 21 gives
			// 4.995; symbol 9 (30) at 16 matches and a bet term of 1 pays (int)(30 × 1.02 × 0.5) =
			// 15.
			int calculated_result_money = (int)(DEFAULT_WORLDS_paytable_list[dominant_symbol]
				* (0.225f + ((5.0f + 2.95f) * ((min_required_matching_symbolz + 1) - (22f - (ALL.pom_int5 - 0))) / 10f))
				* (SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet")) / 10)
				*
				LOCAL_WIN_MULTIPLIER
			);
			// All 21 cells matching doubles the payout.
			if (ALL.pom_int5 == 21)
			{
				calculated_result_money = calculated_result_money * 2;
			}
			SLOTS.next_winnings_money.Add(calculated_result_money);
			// Only winning spins tick quest 20, passing the match count.
			QUESTS_MANAGER.tick_quest_index(20, ALL.pom_int5);
		}
	}

	/// <summary>
	/// Appends row b to SLOTS.last_fsem_sequence before returning SLOTS.sem[a][b].
	/// </summary>
	public static int DW_fsem(int a, int b)
	{
		SLOTS.last_fsem_sequence.Add(b);
		return SLOTS.sem[a][b];
	}

	/// <summary>
	/// Returns 0 for -1; other arguments read entry index_itemu × 6 + pom_zhod, valid only below
	/// 10, e.g. 0 and 5 read 16 and return 8.
	/// </summary>
	public static int DEFAULT_WORLDS_paytable_tabulka(int index_itemu, int pom_zhod)
	{
		if (index_itemu == -1) return 0;

		return (int)(DEFAULT_WORLDS_paytable_list[index_itemu * 6 + pom_zhod] * LOCAL_WIN_MULTIPLIER);
	}
}

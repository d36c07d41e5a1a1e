/*
 * Produces the end result of a five-reel spin. start_spinning_proces draws one or more random
 * symbol matrices into SLOTS.sem and scores each with DEFAULT_WORLDS_check_whole_matrix_wins. It
 * keeps the richest matrix and may discard a winning spin and draw again. It then restores the
 * kept matrix and scores it again, so the SLOTS next_winnings lists describe the matrix that is
 * kept. Scoring walks every line of adjacent rows from the left and records each line's index, pay
 * and positions in shared SLOTS lists.
 */
using System.Collections.Generic;
using UnityEngine;
using REELS4 = SPIN_STRATEGY_DEFAULT_4REELS;

// klasicky svet: 5 valcov, vyhry po liniach zlava (3, 4 alebo 5 rovnakych symbolov)
// vyplatna tabulka, citanie matice a 2X WINS/LUCK su spolocne so SPIN_STRATEGY_DEFAULT_4REELS
public class SPIN_STRATEGY_DEFAULT : MonoBehaviour
{
    private static float LOCAL_WIN_MULTIPLIER = 0.2f;
    /// <summary>
    /// Multiplier applied by the paytable; every start_spinning_proces call overwrites it, so it
    /// always holds the latest caller's value.
    /// </summary>
    static float nasobok_vyhry = LOCAL_WIN_MULTIPLIER;
    static List<int> itemovy_zoznam;
    static List<int> itemovy_zoznam_full;

    /// <summary>
    /// The bet value divided by 10 with integer division, refreshed on each scoring pass; every
    /// line pay is multiplied by it, so a bet value of 250 gives 25.
    /// </summary>
    static int PERFORMANCE_PREMENNA;

    public static int DEFAULT_WORLDS_paytable_tabulka(int index_itemu, int pom_zhod)
    {
        if (index_itemu == -1) return 0;
        // The paytable holds 6 entries per symbol, indexed by match count: symbol 2 with 4 matches
        // reads entry 16, which is then scaled by nasobok_vyhry and truncated. Index -1 returns 0.
        return (int)(REELS4.DEFAULT_WORLDS_paytable_list[index_itemu * 6 + pom_zhod] * nasobok_vyhry);
    }

    /// <summary>
    /// Set only during the reroll below, so the redraw skips every luck bonus and makes a single
    /// attempt.
    /// </summary>
    static bool mega_nestastie = false;

    public static void DEFAULT_WORLDS_start_spinning_proces2()
    {
        start_spinning_proces(false, LOCAL_WIN_MULTIPLIER);
    }

    // vsetky_symboly: matica zo vsetkych 10 symbolov (mixage, SPIN_STRATEGY_OLD), inak len zo 4-5 nahodnych
    public static void start_spinning_proces(bool vsetky_symboly, float nasobok)
    {
        nasobok_vyhry = nasobok;
        SLOTS.spinning_in_progress = true;
        SLOTS.resolve_rewards = true;
        SLOTS.rewarding_in_progress = false;
        // Starting at -1 makes sure the first attempt is stored even when it wins nothing.
        SLOTS.best_result_so_far = -1;

        // stastie: viac pokusov, ponecha sa najlepsi
        int pokusy = 1;
        if (!mega_nestastie)
        {
            ALL.pom_int9 = PlayerPrefs.GetInt("game_enter_spins");
            if (SLOTS.zvyhodnenie() == true)
            {
                SLOTS.extra_luck3 = Random.Range(0, 10);
            }
            else
            {
                SLOTS.extra_luck3 = 0;
            }
            // When the saved game_enter_spins count exceeds 150 and money is below 2000, the
            // extra_luck3 bonus is cancelled.
            if (ALL.pom_int9 > 150 && PlayerPrefs.GetInt("money") < 2000)
            {
                SLOTS.extra_luck3 = 0;
            }
            // Attempts = 1 + extra_luck + extra_luck3, plus 1 with CHEAT_LUCK; for example
            // extra_luck 1 and extra_luck3 4 with no cheat give 6 draws. extra_luck is used up
            // here.
            pokusy += SLOTS.extra_luck + SLOTS.extra_luck3 + (SLOTS.CHEAT_LUCK ? 1 : 0);
            SLOTS.extra_luck = 0;
        }

        for (int se = 0; se < pokusy; se++)
        {
            DEFAULT_WORLDS_generate_end_matrix(vsetky_symboly);
            DEFAULT_WORLDS_check_whole_matrix_wins();
            int current_sum_money_result = 0;
            for (int i = 0; i < SLOTS.next_winnings_money.Count; i++)
            {
                current_sum_money_result += SLOTS.next_winnings_money[i];
            }
            // The comparison is strict, so among equal sums the earliest matrix is kept.
            if (SLOTS.best_result_so_far < current_sum_money_result)
            {
                SLOTS.best_result_so_far = current_sum_money_result;
                SLOTS.sem_luck_bended = SLOTS.sem;
            }
        }
        if (SLOTS.best_result_so_far != 0)
        {
            // Either roll can discard a winning result; the FREE_SPINS state adds 50 percentage
            // points per unit of state.
            if (Random.Range(0, 100) < SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE ||
                Random.Range(0, 100) < GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state * 50)
            {
                mega_nestastie = true;
                // The nested call repeats the whole process and this call returns, so nothing
                // computed here is used.
                start_spinning_proces(vsetky_symboly, nasobok);
                mega_nestastie = false;
                return;
            }
        }
        REELS4.pouzi_2x_wins_a_2x_luck();

        // The scoring loop left the next_winnings lists from the last attempt, so the kept matrix
        // is restored and scored again below.
        SLOTS.sem = SLOTS.sem_luck_bended;
        // Pay divided by total bet, rounded to two decimals: WIN_MULTIPLIER 1, best 150 and bet
        // 100 give 1.5. txt_total_bet must hold a number float.Parse accepts.
        SLOTS.vyherny_pomer = Mathf.Round(SLOTS.WIN_MULTIPLIER * SLOTS.best_result_so_far / (float.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text)) * 100) / 100f;
        DEFAULT_WORLDS_check_whole_matrix_wins();
        // A paying spin resets extra_luck3.
        if (SLOTS.best_result_so_far > 0)
        {
            SLOTS.extra_luck3 = 0;
        }
    }

    public static void DEFAULT_WORLDS_generate_end_matrix(bool vsetky_symboly)
    {
        itemovy_zoznam_full = new List<int>();
        itemovy_zoznam = new List<int>();
        for (int i = 0; i < 10; i++)
        {
            itemovy_zoznam_full.Add(i);
        }
        // Fewer distinct symbols mean more matches: 4 symbols with 75% odds, otherwise 5, or all
        // 10 when vsetky_symboly is set.
        ALL.pom_int20 = 5;
        if (Random.Range(0, 100) < 75)
        {
            ALL.pom_int20 = 4;
        }
        if (vsetky_symboly)
        {
            ALL.pom_int20 = 10;
        }
        // Symbols are drawn without repeats, because each pick is removed from the full list.
        while (itemovy_zoznam.Count < ALL.pom_int20)
        {
            ALL.pom_int19 = Random.Range(0, itemovy_zoznam_full.Count);
            itemovy_zoznam.Add(itemovy_zoznam_full[ALL.pom_int19]);
            itemovy_zoznam_full.RemoveAt(ALL.pom_int19);
        }
        SLOTS.sem = new List<List<int>>();

        // SLOTS.sem gets 7 lists of 5 entries, each drawn uniformly from the chosen symbols.
        for (int i = 0; i < 7; i++)
        {
            SLOTS.sem.Add(new List<int>());
            for (int j = 0; j < 5; j++)
            {
                SLOTS.sem[i].Add(itemovy_zoznam[Random.Range(0, itemovy_zoznam.Count)]);
            }
        }
    }

    // najprv linie cez 5 valcov, potom 4, potom 3 (kratsia cast uz zapocitanej linie sa nepocita)
    public static void DEFAULT_WORLDS_check_whole_matrix_wins()
    {
        SLOTS.next_winnings = new List<int>();
        SLOTS.next_winnings_money = new List<int>();
        SLOTS.next_winnings_items_list = new List<List<int>>();
        SLOTS.next_winnings_items_list_rows2 = new List<List<int>>();
        PERFORMANCE_PREMENNA = SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet")) / 10;
        int index_actual = 0;
        for (int i = 5; i >= 3; i--)
        {
            for (int j = 0; j < 3; j++)
            {
                for (int k = 0; k < 3; k++)
                {
                    // Each column has rows 0 to 2, and a line may move at most one row between
                    // columns, so jumps from 0 to 2 and from 2 to 0 are skipped; a line stops
                    // growing at the first column whose symbol differs.
                    if ((j == 0 && k == 2) || (j == 2 && k == 0) || REELS4.DW_fse_m2(0, j) != REELS4.DW_fse_m2(1, k)) continue;
                    for (int l = 0; l < 3; l++)
                    {
                        if ((k == 0 && l == 2) || (k == 2 && l == 0) || REELS4.DW_fse_m2(1, k) != REELS4.DW_fse_m2(2, l)) continue;
                        // For a 3-column line the trailing columns are passed as -99, which no
                        // symbol equals.
                        if (i == 3)
                        {
                            // Cleared before each candidate line; sequence_winnings reads the
                            // positions in last_fsem_sequence by column.
                            SLOTS.last_fsem_sequence = new List<int>();
                            SLOTS.last_fsem_sequence2 = new List<int>();
                            DEFAULT_WORLDS_sequence_winnings(index_actual++, REELS4.DW_fsem(0, j), REELS4.DW_fsem(1, k), REELS4.DW_fsem(2, l), -99, -99);
                            continue;
                        }
                        for (int m = 0; m < 3; m++)
                        {
                            if ((l == 0 && m == 2) || (l == 2 && m == 0) || REELS4.DW_fse_m2(2, l) != REELS4.DW_fse_m2(3, m)) continue;
                            if (i == 4)
                            {
                                SLOTS.last_fsem_sequence = new List<int>();
                                SLOTS.last_fsem_sequence2 = new List<int>();
                                DEFAULT_WORLDS_sequence_winnings(index_actual++, REELS4.DW_fsem(0, j), REELS4.DW_fsem(1, k), REELS4.DW_fsem(2, l), REELS4.DW_fsem(3, m), -99);
                                continue;
                            }
                            for (int n = 0; n < 3; n++)
                            {
                                if ((m == 0 && n == 2) || (m == 2 && n == 0) || REELS4.DW_fse_m2(3, m) != REELS4.DW_fse_m2(4, n)) continue;
                                SLOTS.last_fsem_sequence = new List<int>();
                                SLOTS.last_fsem_sequence2 = new List<int>();
                                DEFAULT_WORLDS_sequence_winnings(index_actual++, REELS4.DW_fsem(0, j), REELS4.DW_fsem(1, k), REELS4.DW_fsem(2, l), REELS4.DW_fsem(3, m), REELS4.DW_fsem(4, n));
                            }
                        }
                    }
                }
            }
        }
    }

    // a..e = symboly linie po stlpcoch (-99 = linia tam nepokracuje); zapocita sa rovnaky zaciatok zlava
    public static void DEFAULT_WORLDS_sequence_winnings(int index, int a, int b, int c, int d, int e)
    {
        // poze collects the leading columns equal to the first; for example 7, 7, 7, -99, -99
        // gives {0, 1, 2}, a 3-match.
        List<int> temp = new List<int> { a, b, c, d, e };
        List<int> poze = new List<int> { 0 };
        for (int i = 1; i < temp.Count; i++)
        {
            if (temp[0] == temp[i])
                poze.Add(i);
            else
                break;
        }
        // Fewer than 3 matching columns pay nothing.
        if (poze.Count < 3)
        {
            return;
        }

        int win_vrat = DEFAULT_WORLDS_paytable_tabulka(a, poze.Count) * PERFORMANCE_PREMENNA;
        if (win_vrat > 0)
        {
            List<int> poloha_symbolov = new List<int>();
            for (int i = 0; i < poze.Count; i++)
            {
                poloha_symbolov.Add(SLOTS.last_fsem_sequence[poze[i]]);
            }

            // The four lists grow together, so entry i in each describes the same line.
            if (!REELS4.this_sequence_used_before(poze, poloha_symbolov))
            {
                SLOTS.next_winnings.Add(index);
                SLOTS.next_winnings_money.Add(win_vrat);
                SLOTS.next_winnings_items_list_rows2.Add(poloha_symbolov);
                SLOTS.next_winnings_items_list.Add(poze);
            }
        }
    }
}

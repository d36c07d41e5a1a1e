/*
 * Generates a random end grid for a spin and pays lines of three or four matching symbols starting
 * at the first reel. DEFAULT_WORLDS_start_spinning_proces2 drives a spin: it fills SLOTS.sem,
 * checks it with DEFAULT_WORLDS_check_whole_matrix_wins, and may discard a win and spin again. It
 * then spends 2X charges through pouzi_2x_wins_a_2x_luck and stores the payout ratio. The check
 * records four-symbol lines before three-symbol ones. So, through this_sequence_used_before, a
 * three-symbol line along the start of a recorded four-symbol line is not paid again. Results go
 * into the shared parallel SLOTS.next_winnings lists, which each check clears first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
 
public class SPIN_STRATEGY_DEFAULT_4REELS : MonoBehaviour
{
    /// <summary>
    /// Paytable scale with truncation to int, so 14 * 0.2 = 2.8 pays 2.
    /// </summary>
    private static float LOCAL_WIN_MULTIPLIER = 0.2f;
    /// <summary>
    /// Distinct symbols chosen for the current grid.
    /// </summary>
    static List<int> itemovy_zoznam;
    /// <summary>
    /// Remaining pool of symbols 0 to 9; picked symbols are removed so none repeats.
    /// </summary>
    static List<int> itemovy_zoznam_full;

    static int dominating_symbol_for_extra_luck;

    /// <summary>
    /// pom1 and pom2 are scratch values of je_okolo_symbolu_len1_ten_isty.
    /// </summary>
    static int pom1, pom2, pom3, pom4;

    /// <summary>
    /// Bet value integer-divided by 10, refreshed at each win check and multiplied into each
    /// payout. Below 10 it is 0 and no line is recorded.
    /// </summary>
    static int PERFORMANCE_PREMENNA;

    /// <summary>
    /// Base pay for symbols 0 to 9 in order.
    /// </summary>
    static int xa = 10;
    static int xb = 11;
    static int xc = 12;
    static int xd = 14;
    static int xe = 15;
    static int xf = 16;
    static int xg = 17;
    static int xh = 18;
    static int xi = 19;
    static int xj = 20;

    /// <summary>
    /// Multipliers for 3, 4 and 5 matches.
    /// </summary>
    static int aa = 1;
    static int bb = 2;
    static int cc = 3;

    /// <summary>
    /// Six entries per symbol indexed by match count 0 to 5, with 0 below three matches. Symbol s
    /// with n matches is entry s * 6 + n.
    /// </summary>
    public static int[] DEFAULT_WORLDS_paytable_list = {
            0,0,0,xa*aa,xa*bb,xa*cc ,
            0,0,0,xb*aa,xb*bb,xb*cc ,
            0,0,0,xc*aa,xc*bb,xc*cc ,
            0,0,0,xd*aa,xd*bb,xd*cc ,
            0,0,0,xe*aa,xe*bb,xe*cc ,
            0,0,0,xf*aa,xf*bb,xf*cc ,
            0,0,0,xg*aa,xg*bb,xg*cc ,
            0,0,0,xh*aa,xh*bb,xh*cc ,
            0,0,0,xi*aa,xi*bb,xi*cc ,
            0,0,0,xj*aa,xj*bb,xj*cc 
    };

    /// <summary>
    /// Returns the truncated, scaled entry for a symbol and match count, or 0 for symbol -1. The
    /// count must stay within 0 to 5.
    /// </summary>
    public static int DEFAULT_WORLDS_paytable_tabulka(int index_itemu, int pom_zhod)
    {
        if (index_itemu == -1) return 0;
        return (int)(DEFAULT_WORLDS_paytable_list[index_itemu * 6 + pom_zhod] * LOCAL_WIN_MULTIPLIER);
    }

    /// <summary>
    /// Set only while a reroll started from a winning spin is running.
    /// </summary>
    static bool mega_nestastie = false;
    public static void DEFAULT_WORLDS_start_spinning_proces2()
    {

        SLOTS.spinning_in_progress = true;
        SLOTS.resolve_rewards = true;
        SLOTS.rewarding_in_progress = false;
        // Starting at -1 makes the single pass below always store its total and grid, even a total
        // of 0.
        SLOTS.best_result_so_far = -1;
        for (int se = 0; se < 1; se++)
        {
            DEFAULT_WORLDS_generate_end_matrix();
            DEFAULT_WORLDS_check_whole_matrix_wins();
            int current_sum_money_result = 0;
            for (int i = 0; i < SLOTS.next_winnings_money.Count; i++)
            {
                print(i + " current_sum_money_result += SLOTS.next_winnings_money[i] =   " + current_sum_money_result + " += " + SLOTS.next_winnings_money[i]);
                current_sum_money_result += SLOTS.next_winnings_money[i];
            }
            if (SLOTS.best_result_so_far < current_sum_money_result)
            {
                SLOTS.best_result_so_far = current_sum_money_result;
                SLOTS.sem_luck_bended = SLOTS.sem;
            }
        }
        // A winning spin is rerolled with SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE percent chance, or
        // else free-spins state * 50 percent. The second roll happens only if the first fails. The
        // nested call finishes the spin itself, so returning here keeps charges from being spent
        // twice.
        if (SLOTS.best_result_so_far != 0)
        {
            if (Random.Range(0, 100) < SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE ||
                Random.Range(0, 100) < GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state * 50)
            {
                mega_nestastie = true;
                DEFAULT_WORLDS_start_spinning_proces2();
                mega_nestastie = false;
                return;
            }
        }
        pouzi_2x_wins_a_2x_luck();
        
        SLOTS.sem = SLOTS.sem_luck_bended;
        // Ratio of WIN_MULTIPLIER times the total to the displayed bet, rounded to two decimals. A
        // multiplier of 1, a total of 30 and a bet of 20 give 1.5. float.Parse throws on
        // non-numeric text.
        SLOTS.vyherny_pomer = Mathf.Round(SLOTS.WIN_MULTIPLIER * SLOTS.best_result_so_far / (float.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text))*100)/100f;
        // Rebuilds the result lists for the grid kept in SLOTS.sem.
        DEFAULT_WORLDS_check_whole_matrix_wins();
        // Any win clears extra_luck3.
        if (SLOTS.best_result_so_far > 0)
        {
            SLOTS.extra_luck3 = 0;
        }

    }
    /// <summary>
    /// Spends one 2X wins charge and one 2X luck charge when available. It runs once per finished
    /// spin, after any reroll has settled.
    /// </summary>
    public static void pouzi_2x_wins_a_2x_luck()
    {
        if (PlayerPrefs.GetInt("2X WINS COUNTER") > 0)
        {
            PlayerPrefs.SetInt("2X WINS COUNTER", PlayerPrefs.GetInt("2X WINS COUNTER") - 1);
            ALL.BUTTON_LINK.wins2x_popup_text();
        }

        if (PlayerPrefs.GetInt("2X LUCK COUNTER") > 0)
        {
            PlayerPrefs.SetInt("2X LUCK COUNTER", PlayerPrefs.GetInt("2X LUCK COUNTER") - 1);
            // The luck visual stays on while charges remain, and goes off once this spin used the
            // last.
            GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 1;
            if (PlayerPrefs.GetInt("2X LUCK COUNTER") == 0)
            {
                GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 0;
            }
            // Each spent luck charge adds the value of SLOTS.vypocet_stastia to extra_luck.
            SLOTS.extra_luck += SLOTS.vypocet_stastia();
            ALL.BUTTON_LINK.luck2x_popup_text();
        }
    }
    /// <summary>
    /// Fills SLOTS.sem with 7 columns of 5 cells drawn from 3 or 4 distinct symbols.
    /// </summary>
    public static void DEFAULT_WORLDS_generate_end_matrix()
    {

        dominating_symbol_for_extra_luck = Random.Range(0, 10);
        int a = Random.Range(0, 2);
        itemovy_zoznam_full = new List<int> { };
        itemovy_zoznam = new List<int>();
        for (int i = 0; i < 10; i++)
        {
            itemovy_zoznam_full.Add(i);
        }
        ALL.pom_int20 = 4;
        // With the upper bound exclusive, this is a 25 percent chance of 3 symbols and 75 percent
        // of 4.
        if (Random.Range(0, 100) < 25)
        {
            ALL.pom_int20 = 3;
        }
        // Draws distinct symbols until the chosen count is reached.
        while (itemovy_zoznam.Count < ALL.pom_int20)
        {
            ALL.pom_int19 = Random.Range(0, itemovy_zoznam_full.Count);
            print(itemovy_zoznam_full[ALL.pom_int19]);
            itemovy_zoznam.Add(itemovy_zoznam_full[ALL.pom_int19]);
            itemovy_zoznam_full.RemoveAt(ALL.pom_int19);

        }
        SLOTS.sem = new List<List<int>> { };

        for (int i = 0; i < 7; i++)
        {
            SLOTS.sem.Add(new List<int> { });
            for (int j = 0; j < 5; j++)
            {
                SLOTS.sem[i].Add(itemovy_zoznam[Random.Range(0, itemovy_zoznam.Count)]);
            }
          
        }
    }


    /// <summary>
    /// Returns how many in-range cells around (x, y) share its symbol, not counting the cell
    /// itself, since pom2 starts at -1. Coordinates outside columns 0 to 4 and rows 0 to 2 return
    /// 0.
    /// </summary>
    static int je_okolo_symbolu_len1_ten_isty(int x, int y, int item)
    {
        if (x >= 0 && x <= 4 && y >= 0 && y <= 2)
        {
            pom1 = SLOTS.sem[x][y];
            pom2 = -1;
            for (int i = -1; i <= 1; i++)
                for (int j = -1; j <= 1; j++)
                {

                    if ((x + i) >= 0 && (x + i) <= 4 && (y + j) >= 0 && (y + j) <= 2)
                    {
                        if (SLOTS.sem[x + i][y + j] == pom1)
                        {
                            pom2++;
                        }
                    }

                }
            return pom2;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Running sum of recorded payouts; replaced shorter lines are subtracted from it.
    /// </summary>
    public static int reward = 0;



    /// <summary>
    /// Resets the four parallel result lists and refills them with each paying line found on the
    /// grid.
    /// </summary>
    public static void DEFAULT_WORLDS_check_whole_matrix_wins()
    {       
        SLOTS.next_winnings = new List<int>();
        SLOTS.next_winnings_money = new List<int>();
        SLOTS.next_winnings_items_list = new List<List<int>>();
        SLOTS.next_winnings_items_list_rows2 = new List<List<int>>();
        PERFORMANCE_PREMENNA = SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet")) / 10;
        int index_actual = 0;
        // i is the line length sought: the pass for 4 runs first, then 3. The pass for 5 records
        // nothing.
        for (int i = 5; i >= 3; i--)
        {
            for (int j = 0; j < 3; j++)
            {
                for (int k = 0; k < 3; k++)
                {
                    // A step between reels moves at most one row, since row pairs 0 and 2 are
                    // skipped. It is followed only while the symbol stays the same.
                    if ((j == 0 && k == 2) || (j == 2 && k == 0) || DW_fse_m2(0, j) != DW_fse_m2(1, k)) continue;
                    for (int l = 0; l < 3; l++)
                    {
                        if ((k == 0 && l == 2) || (k == 2 && l == 0) || DW_fse_m2(1, k) != DW_fse_m2(2, l)) continue;
                        if (i == 3 && DW_fse_m2(0, j) == DW_fse_m2(1, k) && DW_fse_m2(0, j) == DW_fse_m2(2, l))
                        {
                            SLOTS.last_fsem_sequence = new List<int> { };
                            SLOTS.last_fsem_sequence2 = new List<int> { };
                            // Three matching reels: the position lists are cleared before DW_fsem
                            // appends rows in reel order, and -99 fills the unused reels.
                            DEFAULT_WORLDS_sequence_winnings(index_actual++, DW_fsem(0, j), DW_fsem(1, k), DW_fsem(2, l), -99, -99);
                        }
                        else if (i > 3)
                        {
                            // For the pass of 4, the search extends to reel 3 under the same
                            // one-row step rule.
                            for (int m = 0; m < 3; m++)
                            {
                                if ((l == 0 && m == 2) || (l == 2 && m == 0)) continue;
                                // All four cells are compared again, so a path reaching reel 3
                                // with a different symbol records nothing.
                                if (i == 4 && DW_fse_m2(0, j) == DW_fse_m2(1, k) && DW_fse_m2(0, j) == DW_fse_m2(2, l) && DW_fse_m2(0, j) == DW_fse_m2(3, m))
                                {
                                    SLOTS.last_fsem_sequence = new List<int> { };
                                    SLOTS.last_fsem_sequence2 = new List<int> { };
                                    // Four matches use entry s * 6 + 4; symbol 0 gives 20 * 0.2 =
                                    // 4 times the bet factor.
                                    DEFAULT_WORLDS_sequence_winnings(index_actual++, DW_fsem(0, j), DW_fsem(1, k), DW_fsem(2, l), DW_fsem(3, m), -99);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns a cell and records its row and column in the shared position lists.
    /// </summary>
    public static int DW_fsem(int sloupec, int riadok)
    {
        SLOTS.last_fsem_sequence.Add(riadok);
        SLOTS.last_fsem_sequence2.Add(sloupec);
        return SLOTS.sem[sloupec][riadok];
    }
    /// <summary>
    /// Reads a grid cell, column first, without recording it.
    /// </summary>
    public static int DW_fse_m2(int sloupec, int riadok)
    {
        return SLOTS.sem[sloupec][riadok];
    }
    /// <summary>
    /// Prices a line a to e, with -99 for reels off the line. For a = b = c = d = 2 and e = -99,
    /// poze is [0, 1, 2, 3]. Entry 16 is 24 * 0.2 = 4.8, which truncates to 4, times the bet
    /// factor.
    /// </summary>
    public static void DEFAULT_WORLDS_sequence_winnings(int index, int a, int b, int c, int d, int e)
    {
        // Together these checks need three neighbouring equal reels; the poze count below then
        // needs the run to start at reel 0.
        if (c != b && c != d) return;
        if ((b == c && a != b && d != c) || (c == d && b != c && d != e)) return;
        if (a == b && b == c || b == c && c == d || c == d && d == e)
        {
            List<int> temp = new List<int> { };
            temp.Add(a); temp.Add(b); temp.Add(c); temp.Add(d); temp.Add(e);

            ALL.pom_string3 = "";
            List<int> itemy_ktore = new List<int> { };
            for (int i = 0; i < temp.Count; i++)
            {
                ALL.pom_string3 += temp[i] + " ";
                if (!itemy_ktore.Contains(temp[i]))
                {
                    itemy_ktore.Add(temp[i]);
                }
            }
            reward = 0;


            List<int> poze = new List<int> { };

            poze.Add(0);
            // Counts the leading reels equal to reel 0's symbol; the indices double as reel
            // positions.
            for (int i = 1; i < temp.Count; i++)
            {
                if (temp[0] == temp[i])
                    poze.Add(i);
                else
                    break;
            }

            if (poze.Count < 3)
            {
                return;
            }

            int pocet_zhod = poze.Count;

            // Zero payout records nothing.
            int win_vrat = DEFAULT_WORLDS_paytable_tabulka(a, pocet_zhod) * PERFORMANCE_PREMENNA;
            if (win_vrat > 0)
            {
                List<int> poloha_symbolov = new List<int> { };
                ALL.pom_string5 = "";
                // Rows of the matched reels, read in the order DW_fsem recorded them.
                for (int i = 0; i < poze.Count; i++)
                {
                    poloha_symbolov.Add(SLOTS.last_fsem_sequence[poze[i]]);
                    ALL.pom_string5 += " " + SLOTS.last_fsem_sequence[poze[i]];
                }


                // Four-symbol lines are recorded first. So a three-symbol line such as
                // "[0,1][1,1][2,0]", found inside "[0,1][1,1][2,0][3,1]", is skipped here and not
                // paid twice.
                if (!this_sequence_used_before(poze, poloha_symbolov))
                {
                    this_sequence_is_better_than_subpart_used_before(poloha_symbolov, poze);
                    reward += win_vrat;
                    SLOTS.next_winnings.Add(index);
                    SLOTS.next_winnings_money.Add(win_vrat);
                    SLOTS.next_winnings_items_list_rows2.Add(poloha_symbolov);
                    SLOTS.next_winnings_items_list.Add(poze);
                }
            }
        }
    }
    /// <summary>
    /// Returns true when this line's "[reel,row]" string is contained in any recorded line's
    /// string.
    /// </summary>
    public static bool this_sequence_used_before(List<int> riadok, List<int> stlpec)
    {
        ALL.pom_string6 = tt2(riadok, stlpec);
        for (int j = 0; j < SLOTS.next_winnings_items_list.Count; j++)
        {

            if (tt2(SLOTS.next_winnings_items_list[j], SLOTS.next_winnings_items_list_rows2[j]).Contains(ALL.pom_string6))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Joins the values without a separator, so [0, 1, 2] gives "012".
    /// </summary>
    public static string tt(List<int> t)
    {
        string vrat = "";
        for (int i = 0; i < t.Count; i++)
        {
            vrat = vrat + t[i] + "";
        }
        return vrat;
    }
    /// <summary>
    /// Writes each pair as "[t,t2]"; t2 needs at least t's length.
    /// </summary>
    public static string tt2(List<int> t, List<int> t2)
    {
        string vrat = "";
        for (int i = 0; i < t.Count; i++)
        {
            vrat = vrat + "[" + t[i] + "," + t2[i] + "]";
        }
        return vrat;
    }
    /// <summary>
    /// Scans recorded lines until one has as many reels as stlpec, looking for a shorter line whose
    /// reel string is contained in stlpec's. That line is removed from all four lists and its money
    /// is subtracted from reward. The search then recurses until none remains. Rows are not
    /// compared.
    /// </summary>
    public static bool this_sequence_is_better_than_subpart_used_before(List<int> riadok, List<int> stlpec)
    {
        ALL.pom_int16 = -1;
        for (int j = 0; j < SLOTS.next_winnings_items_list.Count && stlpec.Count != SLOTS.next_winnings_items_list[j].Count; j++)
        {
            if (tt(stlpec).Contains(tt(SLOTS.next_winnings_items_list[j])) && stlpec.Count > SLOTS.next_winnings_items_list[j].Count)
            {
                ALL.pom_int16 = j;
                break;
            }
        }
        if (ALL.pom_int16 != -1)
        {
            reward -= SLOTS.next_winnings_money[ALL.pom_int16];
            SLOTS.next_winnings.RemoveAt(ALL.pom_int16);
            SLOTS.next_winnings_money.RemoveAt(ALL.pom_int16);
            SLOTS.next_winnings_items_list.RemoveAt(ALL.pom_int16);
            SLOTS.next_winnings_items_list_rows2.RemoveAt(ALL.pom_int16);
            this_sequence_is_better_than_subpart_used_before(riadok, stlpec);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Arguments are swapped, so this tests whether the first list is a run inside the second.
    /// </summary>
    public static bool b_contains_a(List<int> b, List<int> a)
    {
        return a_contains_b(a, b);
    }
    /// <summary>
    /// True when b occurs as a contiguous run in a, as with a = [5, 1, 2, 3] and b = [1, 2]. An
    /// empty b gives false.
    /// </summary>
    public static bool a_contains_b(List<int> a, List<int> b)
    {
        string ttta = "";
        for (int i = 0; i < a.Count; i++)
        {
            ttta = ttta + a[i] + ",";
        }
        string ttta2 = "";
        for (int i = 0; i < b.Count; i++)
        {
            ttta2 = ttta2 + b[i] + ",";
        }


        for (int i = 0; i < a.Count; i++)
        {
            for (int j = 0; j < b.Count; j++)
            {
                if (a[i] == b[j])
                {
                    ALL.pom_int11 = 0;
                    for (int ggg = j; ggg < b.Count; ggg++)
                    {
                        if (i + ALL.pom_int11 < a.Count && a[i + ALL.pom_int11] == b[j + ALL.pom_int11])
                        {
                            ALL.pom_int11++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // The count reaches b.Count only for a match that starts at b[0] and runs to
                    // its end.
                    if (ALL.pom_int11 == b.Count) return true;
                }
            }
        }
        return false;
    }
}

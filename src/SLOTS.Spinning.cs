/*
 * Prepares a slot spin, finishes one, and checks whether any overlay screen is open.
 * DEFAULT_WORLDS_start_spinning_proces clears the previous spin's lines and item visuals and ticks
 * quests. It then sets CHEAT_LUCK from persisted spin counts, hands off to a reel strategy chosen
 * by reel count and mode, and rebuilds the 5x7 sem_special matrix. Next it tries a priority chain
 * of pridaj_..._do_vyhier awards, appending one letter per outcome to STATISTIKA.postupnost
 * through stat. end_rewarding runs once the reward is done: it clears the spin flags, shows
 * one-time hints and updates the WIN_PROGRESS_PREVENCIA threshold. It also prints per-letter
 * percentages from that string whenever the STATISTIKA component is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class SLOTS : MonoBehaviour {




public static void DEFAULT_WORLDS_start_spinning_proces()
{
docvaknute_linie = 0;
spin_pressed_while_spinning_super_fast_collect = 0;



// Random.Range with int arguments excludes the maximum, so the stored sound index is always a
// valid position in zvuky_postupne_itemy.
PlayerPrefs.SetInt("zvuk_posun_konkretny", Random.Range(0, FindObjectOfType<SOUND_MANAGER>().zvuky_postupne_itemy.Length));



// Fast mode is read from the UI itself: the button's "on" child sprite being enabled counts as
// fast mode being active.
if (GameObject.Find("button_fast_mode").transform.Find("on").GetComponent<SpriteRenderer>().enabled)
{
QUESTS_MANAGER.tick_quest_index(29, 1);
QUESTS_MANAGER.tick_quest_index(30, 1);
QUESTS_MANAGER.tick_quest_index(31, 1);
QUESTS_MANAGER.tick_quest_index(32, 1);
QUESTS_MANAGER.tick_quest_index(33, 1);
}



// int.Parse reads the displayed total-bet text, so the text must be a plain integer or a
// FormatException is thrown; the same value feeds all three quests.
QUESTS_MANAGER.tick_quest_index(38, int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
QUESTS_MANAGER.tick_quest_index(39, int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));
QUESTS_MANAGER.tick_quest_index(40, int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));



// The previous spin's win lines are closed first, then their saved copy and the visual lines are
// reset, so nothing from the last result stays drawn.
ALL.SLOTS_LINK.close_last_GENERIC_LINES();



ALL.SLOTS_LINK.saved_last_generic_lines_RESET();
ALL.SLOTS_LINK.reset_visual_win_lines_COMPLETE();





// Every item object on the scene goes back to white with its item_showoff animation disabled and
// reset before the reels move.
for (int i = 0; i < SLOTS.vsetky_itemove_objekty_na_scene.Length; i++)
{
SLOTS.vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = Color.white;
SLOTS.vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled = false;
SLOTS.vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().reset();
}



// Only the first 7 entries are zeroed, so line_distances must hold at least 7 elements.
for (int f = 0; f < 7; f++)
{
SLOTS.line_distances[f] = 0;
}






ALL.SLOTS_LINK.destroy_reward();

ALL.SLOTS_LINK.whitni_vsetky_itemy_na_scene();



// Random.Range(1,4) yields 1, 2 or 3, picking one of "pulling_handle1" to "pulling_handle3".
SOUND_MANAGER.play_sound("pulling_handle" + Random.Range(1,4), 1);





// pom_int9 keeps game_enter_spins as it was before the cap further down lowers it, so the luck
// rules below see the uncapped value.
ALL.pom_int9 = PlayerPrefs.GetInt("game_enter_spins");




// With fewer than 10 entry spins luck is forced on. Otherwise, below 100 total spins it is on half
// the time. If neither holds, CHEAT_LUCK keeps its value from the previous spin.
if (ALL.pom_int9 < 10)
{
SLOTS.CHEAT_LUCK = true;
}

else if (PlayerPrefs.GetInt("spin_counter") < 100)
{
if (Random.Range(0, 100) < 50)
{
SLOTS.CHEAT_LUCK = true;
}
}

// Random.Range(0,100) gives 0..99, so each chance field acts as a percentage: an OFF chance of 30
// turns existing luck off on 30% of spins.
if (SLOTS.CHEAT_LUCK == true)
{

if (Random.Range(0, 100) < ALL.SLOTS_LINK.CHEAT_LUCK_OFF_CHANCE)
{
SLOTS.CHEAT_LUCK = false;
}
}



else if (Random.Range(0, 100) < ALL.SLOTS_LINK.CHEAT_LUCK_ON_CHANCE)
{
SLOTS.CHEAT_LUCK = true;
}



// This check runs last and overrides everything above. It forces luck off for entry counts above
// 100 whose last two digits are 1..19. For example, 215 gives 15, so luck is off; 250 gives 50 and
// 300 gives 0, so neither is affected.
if (ALL.pom_int9 > 100 && ALL.pom_int9 % 100 > 0 && ALL.pom_int9 % 100 < 20)
{
SLOTS.CHEAT_LUCK = false;
}





//zrusenie megaline'i, ak sa otacanie dotoci pri najdlhsej line



DE_megaline_next = -1;



// Puts the collectables indicator back to its base scale and FX_CONTINUITY state before the new
// spin; its "cislo" child is scaled separately.
GameObject.Find("action_visual_COLLECTABLES").transform.localScale = Vector3.one * 0.48f;
GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().state = 2;
GameObject.Find("action_visual_COLLECTABLES").GetComponent<FX_CONTINUITY>().timer = 1;
GameObject.Find("action_visual_COLLECTABLES").transform.Find("cislo").transform.localScale = Vector3.one * 1.33f;







//PRIDANIE ZBERA PRE VSEOBECNU UDALOST:

QUESTS_MANAGER.tick_quest_index(23, 1);








// Quest 0 is ticked only on spins made while the persisted max_bet switch equals 1.
if (PlayerPrefs.GetInt("max_bet") == 1)
{
QUESTS_MANAGER.tick_quest_index(0, 1);
}




//vypocet SEM_SPECIAL - matica odkial sa neskor precita, kde su umiestnene vybraty a ktore treba pohnut




if (SPIN_STRATEGY_REELS.current_reels_used == 3)
{
// The order decides overlaps: reel counts 3 and 4 are checked before the mixage and classic modes,
// and 6 and 7 only after them. So a 6-reel world in mixage mode goes to SPIN_STRATEGY_OLD. If
// nothing matches, no strategy runs.
SPIN_STRATEGY_DEFAULT_3REELS.DEFAULT_WORLDS_start_spinning_proces2();
}

else if (SPIN_STRATEGY_REELS.current_reels_used == 4)
{
SPIN_STRATEGY_DEFAULT_4REELS.DEFAULT_WORLDS_start_spinning_proces2();
}

else if (SPIN_STRATEGY_REELS.mixage_mod_hry)
{
SPIN_STRATEGY_OLD.DEFAULT_WORLDS_start_spinning_proces2();
}

else if (SPIN_STRATEGY_REELS.classic_mod_hry)
{
SPIN_STRATEGY_DEFAULT.DEFAULT_WORLDS_start_spinning_proces2();
}

else if (SPIN_STRATEGY_REELS.current_reels_used == 6)
{
SPIN_STRATEGY_OCCURENCES_6REEL.DEFAULT_WORLDS_start_spinning_proces2();
}

else if (SPIN_STRATEGY_REELS.current_reels_used == 7)
{
SPIN_STRATEGY_OCCURENCES_7REEL.DEFAULT_WORLDS_start_spinning_proces2();
}









// Spins in either daily world tick quests 21 and 22, on top of any world-specific quest below.
if (current_world== SLOT_WORLDS_MANAGER.daily_world_index || SLOTS.current_world == SLOT_WORLDS_MANAGER.daily_world_index2)
{
QUESTS_MANAGER.tick_quest_index(21, 1);
QUESTS_MANAGER.tick_quest_index(22, 1);
}



// Each of these worlds ticks its own quest index; all other worlds tick none here.
if (SLOTS.current_world == 0)
{
QUESTS_MANAGER.tick_quest_index(13, 1);
}
if (SLOTS.current_world == 12)
{
QUESTS_MANAGER.tick_quest_index(16, 1);
}
if (SLOTS.current_world == 16)
{
QUESTS_MANAGER.tick_quest_index(14, 1);
}
if (SLOTS.current_world == 15)
{
QUESTS_MANAGER.tick_quest_index(17, 1);
}
if (SLOTS.current_world == 10)
{
QUESTS_MANAGER.tick_quest_index(18, 1);
}
if (SLOTS.current_world == 2)
{
QUESTS_MANAGER.tick_quest_index(19, 1);
}
if (SLOTS.current_world == 3)
{
QUESTS_MANAGER.tick_quest_index(15, 1);
}


//obmedzenie overflowu


if (PlayerPrefs.GetInt("game_enter_spins") >= 350)
{
// Once the entry count reaches 350 it drops back to a random 51..149, keeping it in the range the
// luck rules above are written for.
PlayerPrefs.SetInt("game_enter_spins", Random.Range(51, 150));
}



// Marks the first five reels as moving.
for (int i = 0; i < 5; i++)
{
SLOTS.line_moving[i] = true;
}





//vypocet special matice



SLOTS.sem_special = new List<List<int>>();
// sem_special is replaced by a fresh matrix of 5 rows with 7 zeros each, so the award functions
// below start from an empty layout.
for (int i = 0; i < 5; i++)
{
SLOTS.sem_special.Add(new List<int>());
for (int j = 0; j < 7; j++)
{
SLOTS.sem_special[i].Add(0);
}
}



//nastavenie WIN Multiplier - default x1.25


WIN_MULTIPLIER = 1.25f;






//STATISTIKA:

stat("_");



// After stat("_") marks the spin, conditions are tried in order, and the || and else-if
// short-circuit means the first award returning true stops the rest. Megaline logs "m", collector
// mode "c", and world specials "n". Inside the final else, the "d" chain and the following chain
// (the "e", "y", "h", "<" and ">" letters) are separate if statements, so one spin can log two
// letters.
if (PRIDAJ_MEGALINIU_PODLA_HASHU_A_PORADIA_LEVELU()) ////nemoze byť starostlivosť od jackpot alebo diagonálne alebo explosion lines
{
stat("m");
}

//COLLECTOR MOD
else if (SPIN_STRATEGY_REELS.collector_mod_hry)
{
stat("c");
}

//ZEUS
else if (pridaj_zeus_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC

//SPARTANS
else if (pridaj_spartanov_do_vyhier(1))
{stat("n");}
//STAR CLUSTERS - posunuté zo special do stazneho slotu
else if (pridaj_hviezdokupy_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC

//COMET
else if (pridaj_kometu_do_vyhier(1))
{stat("n");}

//PLANETS
else if (pridaj_planety_do_vyhier(1))
{stat("n");}

//DRAGON EGGS
else if (pridaj_dracie_vajcia_do_vyhier(1))
{stat("n");}

//PHOENIX
else if (pridaj_fenixa_do_vyhier(1))
{stat("n");}


//PEARLS
else if (pridaj_perly_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC


//DJINNS LAMP
else if (pridaj_djinovu_lampu_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC


//MASKS
else if (pridaj_masky_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC


//CIRCUS TICKETS
else if (pridaj_circus_listky_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC


//APACHE GOD
else if (pridaj_apache_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC

//TIKI GODS
else if (pridaj_tiky_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC

//PYRAMIDS GODS
else if (pridaj_pyramidy_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC

//BOOK OG RA
else if (pridaj_knihu_ra_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC

else if (pridaj_pyramidy_do_vyhier(1))
{stat("n");}

else if (pridaj_knihu_ra_do_vyhier(1))
{stat("n");}

//PIRATE FLAG
else if (pridaj_piratsku_vlajku_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC


//CASINO JETTON
else if (pridaj_casino_jetton_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC


//EAGLE
else if (pridaj_eagle_do_vyhier(1))
{stat("n");} //NEZAPOČÍTA SA NIC







//UDALOSTI, KTORE SA NEUKAZUJU, ALE SU STALE V HRE


else
{



//x2 - x3 - x4 - x5 extra - len pri mode extra_2x3x4x5x + vynechaj ked ma spravit pridaj_random_extra_linie_do_vyhier
if (Button.MODE_extra_2x3x4x5x && pridaj_random_2x3x4x5x_do_vyhier(ANY_SPIN_SPECIAL_AWARD_MULTIPLIER_MODE))
{stat("d");}


else if (Button.MODE_casino_frames && pridaj_random_casino_frames_do_vyhier(ANY_NAVYSOVACIE_AWARD_MULTIPLIER))
{stat("d");}





else if (Button.MODE_double_lines && pridaj_double_lines_do_vyhier(ANY_NAVYSOVACIE_AWARD_MULTIPLIER))
{stat("d");}



else if (Button.MODE_frozen_lines && pridaj_frozen_lines_do_vyhier(ANY_NAVYSOVACIE_AWARD_MULTIPLIER))
{stat("d");}



else if (Button.MODE_diagonalne_magicke_linie && pridaj_diagonalne_magicke_lines_do_vyhier(ANY_NAVYSOVACIE_AWARD_MULTIPLIER))
{stat("d");}




else if (Button.MODE_200_300 && pridaj_random_kawai_wins_150_250_do_vyhier(ANY_NAVYSOVACIE_AWARD_MULTIPLIER))
{stat("d");}



else if (Button.MODE_explosion_lines && pridaj_explosive_lines_do_vyhier(ANY_NAVYSOVACIE_AWARD_MULTIPLIER))
{stat("d");}




//ostatne nastavenia

else if (Button.DEFAULT_MODE_2x3x4x5x && pridaj_random_2x3x4x5x_do_vyhier(1)) //x1 
{stat("d");}








//MODY - EXTRA


//BAR MODE
if (Button.MODE_extra_bar && pridaj_bar_do_vyhier(1))
{stat("e");}


//WILD MODE

else if (Button.MODE_extra_wild && pridaj_wild_do_vyhier(1))
{stat("e");}


//PLATINUM MODE

else if (Button.MODE_extra_platinum && pridaj_platinum_do_vyhier(1))
{stat("e");}


//MEGAVULCANO MODE

else if (Button.MODE_mega_vulcano && pridaj_mega_vulcano_do_vyhier(1))
{stat("e");}


//QUICK HIT MODE

else if (Button.MODE_extra_quick_hit && pridaj_quick_hit_do_vyhier(1))
{stat("e");}


//SCATTERS

else if (Button.MODE_extra_scatter && pridaj_scatter_do_vyhier(1))
{stat("e");}


//VULCANO

else if (Button.MODE_extra_vulcano && pridaj_vulcano_do_vyhier(1))
{stat("e");}




//MAPS

else if (Button.MODE_extra_maps && pridaj_maps_do_vyhier(1))
{stat("e");}


//MINI JACKPOT

else if (Button.MODE_jackpot_mini && pridaj_jackpot_mini_vyhier())
{stat("y");}


//SMALL JACKPOT

else if (Button.MODE_jackpot_small && pridaj_jackpot_small_vyhier())
{stat("y");}

//GREAT JACKPOT

else if (Button.MODE_jackpot_great && pridaj_jackpot_great_vyhier())
{stat("y");}

//BIG JACKPOT

else if (Button.MODE_jackpot_big && pridaj_jackpot_big_vyhier())
{stat("y");}


//MEGA BIG JACKPOT

else if (Button.MODE_jackpot_mega_big && pridaj_mega_big_vyhier())
{stat("y");}


//GIGANTIC CHEST

else if (Button.MODE_extra_chest && pridaj_gigantic_chest_do_vyhier(0.1f))
{stat("e");}


//EXPLOSIONS

else if (Button.MODE_bombs && pridaj_explosions_do_vyhier(1))
{stat("e");}


//777 MODE
else if (Button.MODE_lucky_777 && pridaj_777_do_vyhier(1))
{stat("e");}


//MINIGAMES
else if (Button.MODE_extra_minigames && pridaj_minihru_do_vyhier(1))
{stat("e");}




//SMALL GIGANTIC MONEY
else if (Button.MODE_extra_tap_money && pridaj_money_tap_event_do_vyhier(ANY_SPIN_SPECIAL_AWARD_MULTIPLIER_MODE))
{stat("e");}


//SMALL GIGANTIC EXP
else if (Button.MODE_extra_tap_experience && pridaj_exp_tap_event_do_vyhier(ANY_SPIN_SPECIAL_AWARD_MULTIPLIER_MODE))
{stat("e");}





//plný jackpot potom nemá žiadny ďalší mód ktorý by chcel byť pridaný


//GIGANTIC ITEM

else if (Button.MODE_extra_megaitem && pridaj_gigantic_item_do_vyhier(ANY_SPIN_SPECIAL_AWARD_MULTIPLIER_MODE))
{stat("e");}



//EXPERIENCE STARS

else if (Button.MODE_extra_experience_stars && pridaj_star_experience_do_vyhier(ANY_SPIN_SPECIAL_AWARD_MULTIPLIER_MODE))
{stat("e");}



//2X WIN COLLECTABLES

else if (Button.MODE_collectable_2x_win && pridaj_2x_win_collectables_do_vyhier(1))
{stat("e");}




//2X LUCK COLLECTABLES

else if (Button.MODE_collectable_2x_luck && pridaj_2x_luck_collectables_do_vyhier(1))
{stat("e");}





//FREE SPIN

else if (Button.MODE_collectable_free_spin && pridaj_free_spin_do_vyhier(1))
{stat("e");}






//HYPER SPEED

else if (Button.MODE_collectable_hyper_speed && pridaj_hyperspeed_collectables_do_vyhier(1))
{stat("e");}



//EXPERIENCE BOOST

else if (Button.MODE_collectable_exp_boost && pridaj_exp_collectables_do_vyhier(1))
{stat("e");}




//TIMEWARP

else if (Button.MODE_timewarp_return_bet && pridaj_timewarp_collectables_do_vyhier(1))
{stat("e");}










//EXTRA - POKIAL CHCEM MINIHRU, MONEY, EXP, STAR, SPIN, BET


//mini hra
//MINIHRA - VYHODNOCUJEM ZO SEM_SPECIAL, NIE TU, WORKAROUND
else if (Button.DEFAULT_MODE_minigames && pridaj_minihru_do_vyhier(ANY_SPIN_SPECIAL_DEFAULT_MODE))
{stat("h");} //NEZAPOČÍTA SA NIC


//Money tap
else if (Button.DEFAULT_MODE_tap_money && pridaj_money_tap_event_do_vyhier(ANY_SPIN_SPECIAL_DEFAULT_MODE))
{stat("h");}//NEZAPOČÍTA SA NIC


//EXPERIENCE TAP
else if (Button.DEFAULT_MODE_tap_experience && pridaj_exp_tap_event_do_vyhier(ANY_SPIN_SPECIAL_DEFAULT_MODE))
{stat("h");} //NEZAPOČÍTA SA NIC



//MEGA ITEM
else if (Button.DEFAULT_MODE_megaitem && pridaj_gigantic_item_do_vyhier(ANY_SPIN_SPECIAL_DEFAULT_MODE))
{stat("h");}


//EXPERIENCE STAR
else if (Button.DEFAULT_MODE_experience_stars && pridaj_star_experience_do_vyhier(ANY_SPIN_SPECIAL_DEFAULT_MODE))
{stat("h");}


//EXTRA SPIN
else if (Button.DEFAULT_MODE_extra_spin && pridaj_extra_spin_do_vyhier(ANY_SPIN_SPECIAL_DEFAULT_MODE))
{stat("h");}


//GIGANTIC SPIN
else if (int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) >= get_bet_value_by_number(calculate_current_bet_middle()) && pridaj_gigantic_spin_do_vyhier(0.2f))
{
// Reached only when every earlier option failed. pridaj_gigantic_spin_do_vyhier is called only
// when the total bet reaches the value of the middle bet level, because && skips it otherwise.
stat("<");
}



//GIGANTIC CHEST
else if (int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) >= get_bet_value_by_number(calculate_current_bet_maximum()) && pridaj_gigantic_chest_do_vyhier(0.1f))
{
// Same pattern as above, but gated on the maximum bet level, with 0.1 passed instead of 0.2.
stat(">");
}

}




// Any spin with a total bet of 50000 or more resets CHEAT_SPINS to 0.
if (int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) >= 50000)
{
SLOTS.CHEAT_SPINS = 0;
}


//ak je vyhra a nie je megavyhra a nie je minimalna spinka por moneta o nenastala extra hodnota

if (SLOTS.best_result_so_far == 0)
{
//ak nastala special vyhra na poslednom slote, nepocitaj tuto vyhru ako prehru


if (STATISTIKA.postupnost[STATISTIKA.postupnost.Length-1] == '_')
{
// A loss is logged only when nothing was appended after this spin's "_". For example, "..._"
// becomes "..._p", but "..._e" stays as it is, so a special award is not counted as a loss.
stat("p");
}






}

else//
{
// Any nonzero best_result_so_far is logged as a money win with "v".
stat("v");//tu ešte nie je prepočet, vždy vykresľuje na poslednom slote tej upravenej matice
}





//DOPLNENIE POSTUPNOSTI EUR ITEMOV







if (SPIN_STRATEGY_REELS.current_reels_used == 3)
{
// Both reel-count branches make the same call with 0.
dopln_postupnosti_nahodnych_itemov(0);
}

else
{

dopln_postupnosti_nahodnych_itemov(0);
}





//STATISTIKA SPOCATE DOLARY

PlayerPrefs.SetString("PLAY_SEQUENCE", PlayerPrefs.GetString("PLAY_SEQUENCE") + ",[SPIN=" + PlayerPrefs.GetInt("money")+"]");
}

/// <summary>
/// postupnost only grows, by one or more letters per spin, and end_rewarding counts its letters to
/// build the statistics.
/// </summary>
public static void stat(string s)
{
STATISTIKA.postupnost = STATISTIKA.postupnost + s;
}



/// <summary>
/// Each row's values are joined with no separator and printed on one line. For example,
/// [[1,0],[2,3]] prints "10" and "23", so multi-digit values run together.
/// </summary>
public static void print_matrix(List<List<int>> m)
{
for (int i = 0; i < m.Count; i++)
{
string s = string.Empty;
for (int j = 0; j < m[i].Count; j++)
{
s = s + string.Empty + m[i][j];

}
print(s);
}
}






/// <summary>
/// The spin flags are cleared first, so a spin press can be accepted again even when the later
/// popup checks block the hints.
/// </summary>
public void end_rewarding()
{






spinning_in_progress = false;
spin_pressed_while_spinning = false;
spin_pressed_while_spinning2 = false;
spin_pressed_while_spinning3 = false;

// The particle effect plays only when the refreshed total win is positive.
if (post_refresh_total_win_hodnota > 0)
{

ALL.FX_MANAGER_LINK.particle_efekt6 = true;
}



DE_end_rewarding_timer = -1;

destroy_reward();




if (PlayerPrefs.GetInt("max_bet") == 1)
{
// With max bet switched on, the stored bet is pinned back to the current maximum level and the bet
// display is refreshed.
PlayerPrefs.SetInt("bet", calculate_current_bet_maximum()); //AK JE PREPNUTE ZVYSENIE BETU S LOAD, ZMENI MI TO SLIDER, CHCEM OSTAT NA SLIDERI
max_mid_bet_refresh(false);
}



// Hints and the low-bet counter are handled only when no minigame, giga-win or collectable object
// exists, the options, paytable and purchase screens are in state 0, the button cooldown is 0 and
// JE_KLUD() agrees. Spins ending otherwise neither count nor reset the counter.
if (GameObject.FindGameObjectWithTag("minigame")==null && GameObject.FindGameObjectWithTag("giga win")==null && GameObject.FindGameObjectWithTag("collectable")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0  && Button.min_time_to_press_any_button_again == 0)
{



if (JE_KLUD())
{






// spin_counter is read once here and shared by the three hint windows below.
ALL.pom_int13 = PlayerPrefs.GetInt("spin_counter");






//RESET posledne spiny so small bet

if (PlayerPrefs.GetInt("bet") <= 2)
{
PlayerPrefs.SetInt("low_bet_in_a_row", PlayerPrefs.GetInt("low_bet_in_a_row") + 1);



//KEBY SPINEL 60, 80 a 100 K V RADE S BETOM 1 A 2 ROVNOM TAK VYSKAKNI NAPOVEDU




ALL.pom_int6 = PlayerPrefs.GetInt("low_bet_in_a_row");

// Each hint fires once, guarded by its own flag, and zeroes the counter when it fires. The A hint
// shows at 61. B then needs 81 more low-bet spins and C another 101. pom_int6 keeps the old count,
// so B and C cannot fire on the same pass as A.
if (ALL.pom_int6 > 60 && PlayerPrefs.GetInt("napoveda_pre_max_bet_A") == 0)
{
PlayerPrefs.SetInt("low_bet_in_a_row", 0);
PlayerPrefs.SetInt("napoveda_pre_max_bet_A", 1);
Instantiate(ALL.SLOTS_LINK.napoveda_max_bet);
}

if (ALL.pom_int6 > 80 && PlayerPrefs.GetInt("napoveda_pre_max_bet_B") == 0)
{
PlayerPrefs.SetInt("low_bet_in_a_row", 0);
PlayerPrefs.SetInt("napoveda_pre_max_bet_B", 1);
Instantiate(ALL.SLOTS_LINK.napoveda_max_bet);
}

if (ALL.pom_int6 > 100 && PlayerPrefs.GetInt("napoveda_pre_max_bet_C") == 0)
{
PlayerPrefs.SetInt("low_bet_in_a_row", 0);
PlayerPrefs.SetInt("napoveda_pre_max_bet_C", 1);
Instantiate(ALL.SLOTS_LINK.napoveda_max_bet);
}






}

else
{
PlayerPrefs.SetInt("low_bet_in_a_row", 0);
}



if (PlayerPrefs.GetInt("napoveda_change_bet") == 0 && ALL.pom_int13 >= 20 && ALL.pom_int13 < 40)
{
Instantiate(ALL.SLOTS_LINK.napoveda_change_bet);
PlayerPrefs.SetInt("napoveda_change_bet", 1);
}



if (PlayerPrefs.GetInt("napoveda_fast_spin") == 0 && ALL.pom_int13 >= 40 && ALL.pom_int13 < 60)
{
Instantiate(ALL.SLOTS_LINK.napoveda_fast_spin);
PlayerPrefs.SetInt("napoveda_fast_spin", 1);
}



if (PlayerPrefs.GetInt("napoveda_get_coins") == 0 && ALL.pom_int13 >= 310 && ALL.pom_int13 <= 400)
{
Instantiate(ALL.SLOTS_LINK.napoveda_get_coins);
PlayerPrefs.SetInt("napoveda_get_coins", 1);
}



}
}


//vytvorenie autospin prekazky


if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false)
{
// In normal play, with the STATISTIKA component disabled, every finished spin sets the autospin
// wait to 50.
autospin_extra_waiting = 50;
}






// The stored threshold rises by one step only on the first pass after money crosses it, and never
// once it reaches 400000. With a step of 10000 and a threshold of 100000, money of 115000 raises
// it to 110000 and sets the flag. At 125000 the flag blocks a second raise.
if (PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") + WIN_PROGRESS_PREVENCIA_hodnota)
{
if (WIN_PROGRESS_PREVENCIA_JE_PREKROCENA_NAD_OCAKAVANYM_SCORE == false && PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") < 400000)
{
PlayerPrefs.SetInt("WIN_PROGRESS_PREVENCIA", PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") + WIN_PROGRESS_PREVENCIA_hodnota);
}
WIN_PROGRESS_PREVENCIA_JE_PREKROCENA_NAD_OCAKAVANYM_SCORE = true;
}

//bodka od maxwin optimalizovali od nuly do milionu
else if (PlayerPrefs.GetInt("money") < Mathf.Max(5000, PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") - (3+PlayerPrefs.GetInt("level")) * WIN_PROGRESS_PREVENCIA_hodnota))
{
WIN_PROGRESS_PREVENCIA_JE_PREKROCENA_NAD_OCAKAVANYM_SCORE = false;
}



if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false)
{
//CHECK POSUNU VYSKY ITEMOV
//musi byt dalej od prvnej casti ukladania poctu spinov


CHECK_POSUNU_VYSKY_ITEMOV();


}


// refresh_timewarp and the bet check below run after every spin, whatever the popup and statistics
// state.
refresh_timewarp();






Button.BET_CHECK_SET();









//STATISTIKA výstup
if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==true)
{


print(" ================================== ");
print(STATISTIKA.postupnost);
print(" % rozlozenie so far podla poctu toceni");
print("SPOLU TOCENI = [ " + spocti (STATISTIKA.postupnost, '_') + " ]");
print(string.Empty);
print("MEGALINIE          = " + 100f*(spocti(STATISTIKA.postupnost, 'm') / spocti(STATISTIKA.postupnost, '_')));
print("MODY v megaliniach = " + 100f*(spocti(STATISTIKA.postupnost, 'n') / spocti(STATISTIKA.postupnost, '_')));
print(string.Empty);
print("navysovacie        = " + 100f*(spocti(STATISTIKA.postupnost, 'd') / spocti(STATISTIKA.postupnost, '_')));
print("MODY               = " + 100f*(spocti(STATISTIKA.postupnost, 'e') / spocti(STATISTIKA.postupnost, '_')));
print("MODY DEFAULTNE     = " + 100f*(spocti(STATISTIKA.postupnost, 'h') / spocti(STATISTIKA.postupnost, '_')));

print("GIGANTIC SPIN      = " + 100f*(spocti(STATISTIKA.postupnost, '<') / spocti(STATISTIKA.postupnost, '_')));
print("GIGANTIC CHEST     = " + 100f*(spocti(STATISTIKA.postupnost, '>') / spocti(STATISTIKA.postupnost, '_')));
print("JACKPOT            = " + 100f*(spocti(STATISTIKA.postupnost, 'y') / spocti(STATISTIKA.postupnost, '_')));

print(string.Empty);


print("MONEY VYHRY        = " + 100f*(spocti(STATISTIKA.postupnost, 'v') / spocti(STATISTIKA.postupnost, '_')));
print("% NEVYHIER         = " + 100f*(spocti(STATISTIKA.postupnost, 'p') / spocti(STATISTIKA.postupnost, '_')));
print(string.Empty);
print("% do 2.1 nasobku    = " + 100f*(spocti(STATISTIKA.postupnost, 'r') / spocti(STATISTIKA.postupnost, '_')));
print("% do 3.5 nasobku    = " + 100f*(spocti(STATISTIKA.postupnost, 't') / spocti(STATISTIKA.postupnost, '_')));
print("% MEGA WINY         = " + 100f*(spocti(STATISTIKA.postupnost, 'j') / spocti(STATISTIKA.postupnost, '_')));
print("% GIGA WINY         = " + 100f*(spocti(STATISTIKA.postupnost, 'g') / spocti(STATISTIKA.postupnost, '_')));
print("% GIGA WINY PRI CHEAT LUCK        = " + 100f*(spocti(STATISTIKA.postupnost, '0') / spocti(STATISTIKA.postupnost, '_')));



print(" ================================== ");







}



}







/// <summary>
/// Returns false as soon as any listed screen's state equals exactly 1, or the chest animation
/// object exists; any other state value counts as closed. Only when every check passes is true
/// returned.
/// </summary>
public static bool is_no_popup_window_opened()
{

if (GameObject.Find("rate_game_window").GetComponent<goTo2>().state ==1)
{
return false;
}


if (GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state ==1)
{
return false;
}

if (GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().state ==1)
{
return false;
}


if (GameObject.Find("options_screen").GetComponent<scale_by_state>().state ==1)
{
return false;
}

if (GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 1)
{
return false;
}




if (GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 1)
{
return false;
}

if (GameObject.Find("quests_screen").GetComponent<scale_by_state>().state == 1)
{
return false;
}


if (GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state == 1)
{
return false;
}

if (GameObject.Find("level_up").GetComponent<goTo2>().state == 1)
{
return false;
}


//boost screen
if (GameObject.Find("boost_screen").GetComponent<goTo2>().state == 1)
{
return false;
}


//daily bonus
if (GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state == 1)
{
return false;
}


//sales
if (GameObject.Find("SALE_200").GetComponent<scale_by_state>().state == 1)
{
return false;
}


if (GameObject.Find("SALE_300").GetComponent<scale_by_state>().state == 1)
{
return false;
}


if (GameObject.Find("SALE_400").GetComponent<scale_by_state>().state == 1)
{
return false;
}



if (GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state == 1)
{
return false;
}

//action
if (GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state == 1)
{
return false;
}



if (GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state == 1)
{
return false;
}



if (GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state == 1)
{
return false;
}



if (GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state == 1)
{
return false;
}


if (GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state == 1)
{
return false;
}




if (GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state == 1)
{
return false;
}



if (GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state == 1)
{
return false;
}





if (GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state == 1)
{
return false;
}

if (GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state == 1)
{
return false;
}





// The chest animation has no state component to check, so its mere presence in the scene counts as
// an open popup.
if (GameObject.Find("CHEST_REWARDING_ANIMATION") != null)
{
return false;

}


if (GameObject.Find("exit_okno").GetComponent<scale_by_state>().state == 1)
{
return false;
}


return true;
}









}

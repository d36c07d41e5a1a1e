/*
 * Declares the fields of the SLOTS partial class: scene-assigned prefabs and sprites, reel and
 * spin-result state, delayed-reward timers, text count-up values and ad bookkeeping, plus three
 * chance helpers. Unity serializes public instance fields, so scene values can override the
 * initializers written here. Static fields are not serialized and are reached from other classes
 * as SLOTS.x; for example, Recycle adds items to item_pooling. The minigame managers reach the
 * instance through ALL.SLOTS_LINK or Camera.main.GetComponent<SLOTS>(), so the second path needs
 * this component on the main camera.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using TMPro;

public partial class SLOTS : MonoBehaviour
{
	// prefaby a efekty (nastavuje scena)
	public GameObject item_prefab;
	public GameObject mark_prefab;
	public GameObject generic_line;
	public GameObject vcuc_sprite_prefab;
	public GameObject chest_rewarding_window_obj;
	public GameObject HOURLY_REWARD_GAME;
	public GameObject angel_ressurect;
	public GameObject levelup_progress_item;
	public GameObject fx_spawn_kings_quest;
	public GameObject[] MEGALINE_EVENTS;
	public GameObject CARDS_GAME;
	public GameObject COIN_GAME;
	public GameObject DICE_GAME;
	public GameObject MANY_CHESTS_GAME;
	public GameObject ROLL_GAME;
	public GameObject SHELL_GAME;
	public GameObject WHEEL_OF_FORTUNE_GAME;

	public GameObject reward_jackpot_prefab;
	/// <summary>
	/// COIN_MANAGER.vyhodnot spawns this 0.95 below the landed coin.
	/// </summary>
	public GameObject reward_jackpot_prefab_coin_drop;
	public GameObject reward_jackpot_prefab_with_no_blur_tag_bezvlny;
	/// <summary>
	/// ML_WORLDTREE_MANAGER.death spawns this three times on a failed world-tree run.
	/// </summary>
	public GameObject reward_jackpot_velky_prefab;
	/// <summary>
	/// COIN_MANAGER reads this through Camera.main, then retimes, resizes and recolors each copy it
	/// spawns.
	/// </summary>
	public GameObject reward_boom_prefab;
	/// <summary>
	/// The world-tree game spawns this for a good pick and writes the reward into its TextMesh.
	/// </summary>
	public GameObject reward_boom_prefab_with_only_bigger_fx;
	public GameObject boom_gui;

	public GameObject red_boom_explosion;
	public GameObject red_boom_explosion_mini;
	public GameObject red_boom_explosion_smaller;
	/// <summary>
	/// Spawned by the world-tree game at the position of the life icon being lost.
	/// </summary>
	public GameObject red_boom_explosion_smaller2;
	public GameObject orange_boom_explosion;
	public GameObject planet_boom_explosion;
	/// <summary>
	/// Spawned where a good world-tree pick is revealed.
	/// </summary>
	public GameObject blue_boom_water;
	public GameObject boom_big_water_splash;
	public GameObject tap_fx_shards_exper;
	public GameObject tap_fx_shards_money;

	public GameObject napoveda_change_bet;
	public GameObject napoveda_fast_spin;
	public GameObject napoveda_get_coins;
	public GameObject napoveda_max_bet;
	public GameObject napoveda_resort2;
	public GameObject napoveda_resort3;
	public GameObject napoveda_resort_kupovanie_chestiek;
	public GameObject napoveda_use_only_1finger;

	// sprity (nastavuje scena)
	public List<Sprite> item_sprites;
	public List<Sprite> items_win_ramiky;
	public Sprite[] MEGALINE_sprites;
	public Sprite[] MEGALINE_collectables;
	public Sprite[] tap_experience_fragments;
	public Sprite[] tap_money_fragments;
	public Sprite[] cisla;
	public Sprite[] cisla_do_3;
	public Sprite[] cisla_do_5;
	public Sprite[] cisla_do_10;
	public Sprite graphic_need3;
	public Sprite graphic_need5;
	public Sprite levelup_progress_point;
	public Sprite vcuc_sprite;

	public Sprite start_spin_btn;
	public Sprite stop_spin_btn;
	public Sprite resume_spin_btn;
	public Sprite adv_ingame_start_sprite100;
	public Sprite adv_ingame_start_sprite200;
	public Sprite adv_ingame_start_sprite400;
	public Sprite adv_ingame_start_sprite600;
	public Sprite adv_ingame_start_sprite800;

	public Sprite minigame_icon_enter_CARDS;
	public Sprite minigame_icon_enter_COIN;
	public Sprite minigame_icon_enter_DICE;
	public Sprite minigame_icon_enter_MANY_CHESTS;
	public Sprite minigame_icon_enter_ROLL;
	public Sprite minigame_icon_enter_SHELL;
	public Sprite minigame_icon_enter_TREASURE;
	public Sprite minigame_icon_enter_WHEEL;

	public Sprite collectable_beach;
	public Sprite collectable_egypt;
	public Sprite collectable_hockey;
	public Sprite collectable_jungle;
	public Sprite collectable_oasis;
	public Sprite collectable_ocean;
	public Sprite collectable_soccer;
	public Sprite collectable_sushi;
	public Sprite collectable_timewarp;
	public Sprite collectable_award_2x_experience;
	public Sprite collectable_award_2x_luck;
	public Sprite collectable_award_2x_win;
	public Sprite collectable_award_free_spin;
	public Sprite collectable_award_hyper_spin;
	public Sprite collectable_award_timewarp;

	public Sprite experience_hviezdicka_s_okrajom;
	public Sprite anyspin;
	public Sprite sprite_777;
	public Sprite sprite_bar;
	public Sprite sprite_bar2;
	public Sprite sprite_bar3;
	public Sprite sprite_extra_spin;
	public Sprite sprite_jackpot;
	public Sprite sprite_maps;
	public Sprite sprite_platinum;
	public Sprite sprite_quick_hit;
	public Sprite sprite_scatter;
	public Sprite sprite_vulcano;
	public Sprite sprite_vulcano_clean;
	public Sprite sprite_wild;

	public Sprite symbol_front_2x;
	public Sprite symbol_front_3x;
	public Sprite symbol_front_4x;
	public Sprite symbol_front_5x;
	public Sprite symbol_front_150p;
	public Sprite symbol_front_250p;
	public Sprite symbol_front_100cash;
	public Sprite symbol_front_500cash;
	public Sprite symbol_front_bombed;
	public Sprite symbol_front_bombed2;
	public Sprite symbol_front_frames_bronze;
	public Sprite symbol_front_frames_silver;
	public Sprite symbol_front_frames_gold;
	public Sprite symbol_front_frozen;
	public Sprite symbol_front_jantar;
	public Sprite symbol_front_line_1;
	public Sprite symbol_front_line_2;
	public Sprite symbol_front_line_A;
	public Sprite symbol_front_line_B;
	public Sprite symbol_front_line_C;
	public Sprite symbol_front_magic;
	public Sprite symbol_front_pinky;

	// odkazy
	public static string RATE_GAME_URL;
	public string FACEBOOK_URL;
	/// <summary>
	/// Starts as 16 null entries, but a serialized scene array replaces it, with whatever length
	/// the scene holds.
	/// </summary>
	public string[] CROSS_16_PROMO_LINKY = new string[16];
	public int HASH;

	// jackpoty na obrazovke (ich texty cita odmenovanie jackpotu)
	public bool jackpot_1_enabled = true;
	public bool jackpot_2_enabled = true;
	public bool jackpot_3_enabled = true;
	public bool jackpot_4_enabled = true;
	public bool jackpot_5_enabled = true;

	// stastie
	public static bool CHEAT_LUCK;
	/// <summary>
	/// Unlike the static CHEAT_LUCK shared by all code, these four are per instance and serialized.
	/// </summary>
	public bool CHEAT_LUCK_current;
	public bool CHEAT_LUCK_switch;
	public int CHEAT_LUCK_ON_CHANCE;
	public int CHEAT_LUCK_OFF_CHANCE;
	public static int CHEAT_SPINS;
	public static int extra_luck;
	public static int extra_luck3;

	// valce: rozostup itemov (line_distances2: 4 itemy = 9), hranica spawnu nad oknom, zotrvacnost rozbehu a dobehu
	public float ITEMS_POSUN = 2.25f;
	public float ITEMS_EXTRA_POSUN;
	public float ITEMS_SPAWN = 4f;
	public float item_line_moving_speed = 8f;
	public float item_line_moving_speed_zarazka;
	public bool ZARAZKOVANIE;
	public float rychlost_tocenia_delitel;
	public bool all_items_stable;
	public static int docvaknute_linie;

	/// <summary>
	/// These reel lists have no initializers, so they are null until code creates them.
	/// </summary>
	public static List<float> line_speeds;
	public static List<bool> line_moving;
	public static List<List<int>> poradie;
	public static List<int> item_pooling_indexes;
	/// <summary>
	/// Recycle.FixedUpdate calls Contains on this list, so it must exist before any item drops
	/// below y -4.21. Recycle adds an item only if it is not already listed and then disables its
	/// own check, so each drop returns the item once.
	/// </summary>
	public static List<GameObject> item_pooling;
	public static List<GameObject> all_middle_item_objects;
	public static GameObject[] vsetky_itemove_objekty_na_scene;

	// vysledok tocenia
	public static List<List<int>> sem;
	public static List<List<int>> sem_luck_bended;
	public static List<List<int>> sem_special;
	/// <summary>
	/// Unlike the lists around them, these two start empty, so they can be read before any spin
	/// without a null check.
	/// </summary>
	public static List<int> last_fsem_sequence = new List<int>();
	public static List<int> last_fsem_sequence2 = new List<int>();
	public static int id_type;
	public static int linia;

	public static List<int> next_winnings;
	public static List<int> next_winnings_money;
	public static List<List<int>> next_winnings_items_list;
	public static List<List<int>> next_winnings_items_list_rows;
	public static List<List<int>> next_winnings_items_list_rows2;
	public static int best_result_so_far;
	public static float vyherny_pomer;
	/// <summary>
	/// Static rather than const, so it can change at runtime and every reader sees the same value.
	/// </summary>
	public static float WIN_MULTIPLIER = 1.25f;
	public static bool resolve_rewards;
	public static bool rewarding_in_progress;
	public static int win_index;
	public int win_fx_microdelay_index;
	public bool double_win_triggered;
	public bool megawin_money_pred_award;
	public int megawin_int;
	public int gigawin_int;
	public bool WIN_PROGRESS_PREVENCIA_JE_PREKROCENA_NAD_OCAKAVANYM_SCORE;
	public int items_win_ramiky_index;

	// odlozene odmenovanie (v tickoch)
	public int DE_claim_destroy_reward_timer_max = 40;
	public int DE_fx_delayed_timer_max = 5;
	public int DE_win_index_delayed_max = 40;
	public int DE_claim_reward_timer;
	public int DE_claim_reward_counter;
	public int DE_claim_reward_minigame_timer;
	public int DE_claim_reward_special;
	public int DE_destroy_reward_timer;
	public int DE_destroy_reward_counter;
	public int DE_end_rewarding_timer;
	public int DE_fx_delayed_timer;
	public int DE_fx_delayed_counter;
	public int DE_win_index_delayed_timer;
	public int DE_megaline_start_special;
	public int DE_only_whiteblack_visualize;

	// specialne symboly tohto tocenia
	public GameObject minigame_fx_obj;
	public static GameObject gigantic_item_this_spin;
	public static GameObject gigantic_chest_this_spin;
	public static GameObject gigantic_spin_this_spin;
	public static GameObject gigantic_777_this_spin;
	public static int exp_stars_in_last_spin;
	public static int minigame_not_present_at_in_prev_spins;

	// vyherne linie
	public Color line_color;
	public Color COLOR_EMPTY;
	public List<GameObject> line_objects;
	public List<GameObject> item_showoff_list;
	public List<List<GameObject>> saved_last_generic_lines;
	public int saved_lines_index;
	public int saved_lines_index2;
	/// <summary>
	/// Static and without an initializer, so it is null until code creates it.
	/// </summary>
	public static List<GameObject> levelup_progress_items;
	public int LINIOVE_BONUSY_modulo_poradia;

	// postupne dobiehanie textov
	public static int post_refresh_money_timer;
	public int post_refresh_experience_timer;
	public int post_refresh_experience_hodnota;
	public int post_refresh_total_win_timer;
	public static int post_refresh_total_win_hodnota;
	public static int post_refresh_jackpot_timer;
	public static int post_refresh_jackpot_old;
	public static int post_refresh_jackpot_new;
	public float pom_float2;

	// casovace a stavy
	public int timer;
	public int old_time;
	public static int ACTION_klud_timer;
	public static int SALE_klud_timer;
	public static int exit_countdown;
	public static int auto_spin_TODO;
	public int autospin_extra_waiting;
	public int ignore_doubletap;
	public int spin_klik_timer;
	public bool spin_pressed_while_spinning;
	public bool spin_pressed_while_spinning2;
	public bool spin_pressed_while_spinning3;
	public static int spin_pressed_while_spinning_super_fast_collect;
	public static float necinnost_hraca_timer;
	public static float session_start_time;
	public float speedup_reklamy_timer;
	public static bool fast_mode;
	public static bool tick_vibration;
	public static bool tick_vibration2;
	public static bool tick_vibration3;
	public bool SPUSTENIA_APLIKACIE_FAST_CHECK;
	public bool STARTED_APPLICATION;
	/// <summary>
	/// These are fields rather than locals, so the structs keep their last written values between
	/// calls.
	/// </summary>
	public Ray ray;
	public RaycastHit hit;

	// reklamy a analytika
	public static float adtime;
	public static float adtime_voluntary;
	public static int adv_loading_symbol_timer;
	public int adv_req_limit;
	public static int spin_klik_reklama_counter;
	public static int time_to_speedup_spawn_reklamy;
	public admob.Admob ad;
	public GoogleAnalyticsV4 _GOOGLE_ANALYTICS;

	// sanca: jednotka = ANY_SPIN_SPECIAL_AWARD_BASE z ANY_SPIN_SPECIAL_AWARD_MAX, kazdy druh odmeny so svojim nasobitelom
	public static bool RANDOM_CAN_AWARD_THIS(float sanca)
	{
		// Draws a float in [0, ANY_SPIN_SPECIAL_AWARD_MAX] and succeeds when the draw is below
		// sanca scaled by the base unit and the general multiplier. Doubling sanca doubles the
		// threshold, and once the threshold exceeds the maximum the call always returns true. A
		// sanca of 0 gives a threshold of 0, which no draw is below, so it never awards.
		return UnityEngine.Random.Range(0f, ANY_SPIN_SPECIAL_AWARD_MAX) < sanca * ANY_SPIN_SPECIAL_AWARD_BASE * ANY_SPIN_SPECIAL_AWARD_MULTIPLIER;
	}

	public static bool RANDOM_CAN_AWARD_THIS_MEGALINE(float sanca)
	{
		// Same draw, but scaled by ANY_MEGALINE_AWARD_MULTIPLIER, so the same sanca can give
		// megaline awards a different chance.
		return UnityEngine.Random.Range(0f, ANY_SPIN_SPECIAL_AWARD_MAX) < sanca * ANY_SPIN_SPECIAL_AWARD_BASE * ANY_MEGALINE_AWARD_MULTIPLIER;
	}

	public static bool RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(float sanca)
	{
		// Third variant using ANY_MEGALINE_MISC_MULTIPLIER; the three helpers differ only in this
		// factor.
		return UnityEngine.Random.Range(0f, ANY_SPIN_SPECIAL_AWARD_MAX) < sanca * ANY_SPIN_SPECIAL_AWARD_BASE * ANY_MEGALINE_MISC_MULTIPLIER;
	}

	// po zmene poctu linii (set_lines) zhasne zobrazene linie
	public void close_lines_info_bocne()
	{
		// All the work is done by close_last_GENERIC_LINES, so calling either name has the same
		// effect.
		close_last_GENERIC_LINES();
	}
}

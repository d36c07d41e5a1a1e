/*
 * Hands out game rewards and decides when reward popups may appear on the slot screen, keeping
 * every counter (chests, wheel spins, fragments, money, level) in PlayerPrefs. Each random award
 * rolls an integer from 0 to 99 and calls one tier method. The tier method increments a
 * PlayerPrefs counter, plays a sound and shows a centred text with an icon. Chest awards then try
 * to show the chests button, retrying every half second until JE_KLUD reports that no spin,
 * screen, effect or tagged object is in the way. Scratch values go through shared static fields on
 * ALL (pom_int, pom_int2, pom_float3, pom_float4, pom_obj), so these methods overwrite each
 * other's temporaries. Other helpers check reel alignment, open the third paytable page, refresh
 * the timewarp button and send analytics events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidVibrationPlugin;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

public partial class SLOTS : MonoBehaviour
{

	public static float ANY_SPIN_SPECIAL_AWARD_MAX = 10000;
	public static float ANY_SPIN_SPECIAL_AWARD_BASE = 120;
	public static float ANY_SPIN_SPECIAL_AWARD_MULTIPLIER = 3;
	public static float ANY_SPIN_SPECIAL_AWARD_MULTIPLIER_MODE = 3;
	public static float ANY_SPIN_SPECIAL_DEFAULT_MODE = 0.05F;
	public static float ANY_MEGALINE_AWARD_MULTIPLIER = 1.75F;
	public static float ANY_MEGALINE_MISC_MULTIPLIER = 0.5F;
	public static float ANY_NAVYSOVACIE_AWARD_MULTIPLIER = 4F;

	public static int SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE = 40;
	public static int SANCA_ZE_MOD_ML_EXTRA_SA_REROLLNE = 30;

	public static int LAST_KOLESO_NUMBER = 1;

	public static int ACTION_klud_timer_DEFAULT = 1800;
	public static int spin_klik_reklama_counter_max_default = 50;

	public static int WIN_PROGRESS_PREVENCIA_hodnota = 2000;
	public static int WIN_PROGRESS_PREVENCIA_hodnota_LOWER_multip = 2;


	public static string MINIGAME_CARDS_AVG_MULTIPLIER = "100-400%";
	public static float MINIGAME_CARDS_WIN_1_MULTIPLIER = 1;
	public static float MINIGAME_CARDS_WIN_2_MULTIPLIER = 1.5F;
	public static float MINIGAME_CARDS_WIN_3_MULTIPLIER = 2.5F;
	public static float MINIGAME_CARDS_WIN_4_MULTIPLIER = 4;

	public static string MINIGAME_COINS_AVG_MULTIPLIER = "100-400%";
	public static float MINIGAME_COINS_WIN_1_MULTIPLIER = 1;
	public static float MINIGAME_COINS_WIN_2_MULTIPLIER = 1.5F;
	public static float MINIGAME_COINS_WIN_3_MULTIPLIER = 2.5F;
	public static float MINIGAME_COINS_WIN_4_MULTIPLIER = 4;


	public static string MINIGAME_DICES_AVG_MULTIPLIER = "100-400%";
	public static float MINIGAME_DICES_WIN_1_MULTIPLIER = 1;
	public static float MINIGAME_DICES_WIN_2_MULTIPLIER = 1.5F;
	public static float MINIGAME_DICES_WIN_3_MULTIPLIER = 2.5F;
	public static float MINIGAME_DICES_WIN_4_MULTIPLIER = 4;

	public static string MINIGAME_TREASURE_AVG_MULTIPLIER = "150%";
	public static float MINIGAME_TREASURE_WIN_MULTIPLIER = 1.5F;

	public static string MINIGAME_ROLL_AVG_MULTIPLIER = "150%";
	public static float MINIGAME_ROLL_WIN_MULTIPLIER = 1.5F;


	public static string MINIGAME_SHELLS_AVG_MULTIPLIER = "150%";
	public static float MINIGAME_SHELLS_WIN_MULTIPLIER = 1.5F;


	public static string MINIGAME_MANY_CHESTS_AVG_MULTIPLIER = "0-1800%";
	public static float MINIGAME_MANY_CHESTS_WIN_1_MULTIPLIER = 0.1F;
	public static float MINIGAME_MANY_CHESTS_WIN_2_MULTIPLIER = 0.2F;
	public static float MINIGAME_MANY_CHESTS_WIN_3_MULTIPLIER = 0.3F;
	public static float MINIGAME_MANY_CHESTS_WIN_4_MULTIPLIER = 0.5F;
	public static float MINIGAME_MANY_CHESTS_WIN_5_MULTIPLIER = 2;

	public GameObject TAP_EXP_EVENT;
	public GameObject TAP_MONEY_EVENT;
	public Sprite[] chest_preview;

	/// <summary>
	/// Indexed per reel by CHECK_POSUNU_VYSKY_ITEMOV, so each list needs at least
	/// SPIN_STRATEGY_REELS.current_reels_used entries or that method throws.
	/// </summary>
	public static List<float> line_distances = new List<float>();
	public static List<float> line_distances2 = new List<float>();
	public static List<GameObject> last_item_objects = new List<GameObject>();



	public static int current_world = -1;
	public static float line_speed_max = -0.45F;
	private static float drop = 1F;
	private GameObject pom_obj;

	/// <summary>
	/// Read by JE_KLUD; while this is true, chest popups keep being deferred.
	/// </summary>
	public static bool spinning_in_progress = false;

	public static int pom_int = 0;
	public static int pom_int2 = 0;

	public static int current_paytable_page_opened = 0;

	public Sprite paytable_three;

	/// <summary>
	/// refresh_timewarp greys out and disables the timewarp button while this is 0.
	/// </summary>
	public static int last_bet=0;






/// <summary>
/// Moves each reel object "slot_line_N" (N starting at 1) on Y by line_distances2[i] -
/// line_distances[i]; for example, 3 and 5 move it down by 2. It then takes the lowest and highest
/// Y of the last item on each used reel and logs an error when they are more than 2 units apart.
/// </summary>
public void CHECK_POSUNU_VYSKY_ITEMOV()
{
	for (int i = 0; i < SPIN_STRATEGY_REELS.current_reels_used; i++) {
		GameObject.Find("slot_line_" + (1 + i)).transform.Translate(0f, -(-line_distances2[i] + line_distances[i]), 0f);
	}
	// Sentinels far outside any real position, so the first reel's item always replaces both the
	// minimum and the maximum.
	ALL.pom_float3 = 10000000;
	ALL.pom_float4 = -10000000;

	for (int i = 0; i < SPIN_STRATEGY_REELS.current_reels_used; i++) {
		if (last_item_objects[i].transform.position.y < ALL.pom_float3) {
			ALL.pom_float3 = last_item_objects[i].transform.position.y;
		}
		if (last_item_objects[i].transform.position.y > ALL.pom_float4) {
			ALL.pom_float4 = last_item_objects[i].transform.position.y;
		}
	}

	// Example: item heights of 1.0 and 3.5 differ by 2.5, which exceeds 2 and logs both messages;
	// a spread of exactly 2 does not.
	if (Mathf.Abs(ALL.pom_float4 - ALL.pom_float3) > 2) {
	
			Debug.LogError("rozdiel vo vyske itemov velky");
			print("rozdiel vo vyske itemov = "+Mathf.Abs(ALL.pom_float4 - ALL.pom_float3));
	
	}
}


	public static void paytable_open_page_three()
		{
			// Set before the screen is shown, so code reading the page index sees page 3.
			current_paytable_page_opened = 3;

			// The z of -110 brings the paytable in front of the scene; state 1 on scale_by_state
			// is the same value that JE_KLUD treats as an open paytable.
			GameObject.Find("paytable_screen").transform.position = new Vector3(0, 0, -110f);
			GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state = 1;
			GameObject.Find("paytable_screen").GetComponent<scale_by_state>().move_away_when_too_small = false;

			GameObject.Find("paytable_pozadie").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.paytable_three;


		GameObject.Find("txt_taps_1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("txt_taps_2").GetComponent<MeshRenderer>().enabled = true;


		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install shows "0/3"; the
		// delayed_*_event_start methods reset these fragment counts to 0.
		GameObject.Find("txt_taps_1").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("money fragment") + "/3";
		GameObject.Find("txt_taps_2").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("experience fragment") + "/3";
	}



	public static int DE_megaline_next = -1;

	public static string last_selected_vyhra = string.Empty;
	public static int last_linia_type = -1;


	/// <summary>
	/// Returns true only when money is below a threshold rolled fresh on each call and a prevention
	/// tick remains, and it uses up one tick each time it returns true. At level 10 the threshold
	/// is an integer from 9000 to 15999 (the upper bound is exclusive), so a balance near that band
	/// can pass on one call and fail on the next.
	/// </summary>
	public static bool zvyhodnenie() {
	ALL.pom_int = PlayerPrefs.GetInt("level");
	if (PlayerPrefs.GetInt("money") < UnityEngine.Random.Range(5000 + ALL.pom_int * 400, 10000 + ALL.pom_int * 600)) {
		if (PlayerPrefs.GetInt("low_money_prevention_ticks") > 0) {
			PlayerPrefs.SetInt("low_money_prevention_ticks", PlayerPrefs.GetInt("low_money_prevention_ticks") - 1);
			return true;
		}
		return false;
	}else{
		return false;
	}

	}

	

	/// <summary>
	/// Pauses autospin before spawning the claim effect, renames the clone to a fixed name, clears
	/// the experience fragment count and advances the fragment graphic through 0 to 3 and back to 0
	/// (3 + 1 = 4, and 4 % 4 = 0).
	/// </summary>
	public void delayed_exp_event_start() {
		Button.stop_autospin_if_active_PAUSE();
		ALL.pom_obj = Instantiate(ALL.SLOTS_LINK.TAP_EXP_EVENT);
		ALL.pom_obj.name = "FX_X_TAP_EXP_CLAIM";
		ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
		PlayerPrefs.SetInt("experience fragment", 0);
		PlayerPrefs.SetInt("CURRENT_EXP_FRAGMENT_GRAPHIC", (PlayerPrefs.GetInt("CURRENT_EXP_FRAGMENT_GRAPHIC") + 1) % 4);
	}
	/// <summary>
	/// Same sequence as delayed_exp_event_start, applied to the money fragment counter and its
	/// graphic index.
	/// </summary>
	public void delayed_money_event_start() {
		Button.stop_autospin_if_active_PAUSE();
		ALL.pom_obj = Instantiate(ALL.SLOTS_LINK.TAP_MONEY_EVENT);
		ALL.pom_obj.name = "FX_X_TAP_MONEY_CLAIM";
		ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
		PlayerPrefs.SetInt("money fragment", 0);
		PlayerPrefs.SetInt("CURRENT_MONEY_FRAGMENT_GRAPHIC", (PlayerPrefs.GetInt("CURRENT_MONEY_FRAGMENT_GRAPHIC") + 1) % 4);
	}


	public static int TIME_BETWEEN_FREE_SPIN_ADS = 45;
	public static bool SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI = true;
	/// <summary>
	/// Random.Range(0, 100) yields 0 to 99: values 0 to 64 give bronze (65%), 65 to 89 give epic
	/// (25%) and 90 to 99 give legendary (10%).
	/// </summary>
	public static void AWARD_CHEST_RANDOM() {
		print("AWARD_CHEST_RANDOM");
		ALL.pom_int = UnityEngine.Random.Range(0, 100);
		if (ALL.pom_int < 65) {
			AWARD_CHEST_BASIC();
		}
		else if (ALL.pom_int < 90) {
			AWARD_CHEST_EPIC();
		}
		else {
			AWARD_CHEST_LEGENDARY();
		}
	}
	/// <summary>
	/// Rolls 0 to 99: values below 80 give epic (80%) and the rest give legendary (20%).
	/// </summary>
	public static void AWARD_CHEST_EPIC_OR_BETTER() {
		ALL.pom_int = UnityEngine.Random.Range(0, 100);
		if (ALL.pom_int < 80) {
			AWARD_CHEST_EPIC();
		}
		else {
			AWARD_CHEST_LEGENDARY();
		}
	}
	/// <summary>
	/// Each chest tier increments its own OWNED_CHEST_n key and shows chest_preview[n-1], so
	/// chest_preview needs at least three sprites. The sound argument rises with the tier (0.1,
	/// 0.3, 1).
	/// </summary>
	public static void AWARD_CHEST_BASIC() {
		SOUND_MANAGER.play_sound("yeah", 0.1f);
		PlayerPrefs.SetInt("OWNED_CHEST_1", PlayerPrefs.GetInt("OWNED_CHEST_1") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("NEW BRONZE CHEST", ALL.SLOTS_LINK.chest_preview[0], 1f);
		chest_info_popup_show();
	}
	public static void AWARD_CHEST_EPIC() {
		SOUND_MANAGER.play_sound("yeah", 0.3f);
		PlayerPrefs.SetInt("OWNED_CHEST_2", PlayerPrefs.GetInt("OWNED_CHEST_2") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("NEW EPIC CHEST", ALL.SLOTS_LINK.chest_preview[1], 1f);
		chest_info_popup_show();
	}
	public static void AWARD_CHEST_LEGENDARY() {
		SOUND_MANAGER.play_sound("yeah", 1f);
		PlayerPrefs.SetInt("OWNED_CHEST_3", PlayerPrefs.GetInt("OWNED_CHEST_3") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("NEW LEGENDARY CHEST", ALL.SLOTS_LINK.chest_preview[2], 1f);
		chest_info_popup_show();
	}
	/// <summary>
	/// 60% tier 1, 30% tier 2 and 10% tier 3, using the same 0 to 99 roll as the chest awards.
	/// </summary>
	public static void AWARD_RESORT_RANDOM() {
		ALL.pom_int = UnityEngine.Random.Range(0, 100);
		if (ALL.pom_int < 60) {
			AWARD_RESORT1();
		}
		else if (ALL.pom_int < 90) {
			AWARD_RESORT2();
		}
		else {
			AWARD_RESORT3();
		}
	}
	/// <summary>
	/// Resort item indices form one combined range: small items first, then medium, then
	/// landscapes. With 4 small, 3 medium and 2 landscapes, tier 1 picks 0 to 3, tier 2 picks 4 to
	/// 6 and tier 3 picks 7 to 8, since the upper bound of Random.Range is exclusive.
	/// </summary>
	public static void AWARD_RESORT1() {
		SOUND_MANAGER.play_sound("win5", 0.3f);
		ALL.pom_int = UnityEngine.Random.Range(0, ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count);
		ALL.pom_int2 = RESORT_MANAGER.AWARD_RESORT_ITEM(ALL.pom_int);
	}
	public static void AWARD_RESORT2() {
		SOUND_MANAGER.play_sound("yeah", 0.5f);
		ALL.pom_int = UnityEngine.Random.Range(ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count, ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_medium.Count);
		ALL.pom_int2 = RESORT_MANAGER.AWARD_RESORT_ITEM(ALL.pom_int);
	}
	public static void AWARD_RESORT3() {
		SOUND_MANAGER.play_sound("yeah", 1f);
		ALL.pom_int = UnityEngine.Random.Range(ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_medium.Count, ALL.RESORT_MANAGER_LINK.resort_objekty_small.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_medium.Count + ALL.RESORT_MANAGER_LINK.resort_objekty_landscapes.Count);
		ALL.pom_int2 = RESORT_MANAGER.AWARD_RESORT_ITEM(ALL.pom_int);
	}
	/// <summary>
	/// Five equal 20% bands (0 to 19, 20 to 39, 40 to 59, 60 to 79, 80 to 99) pick the wheel whose
	/// spin counter is incremented.
	/// </summary>
	public static void AWARD_WHEEL_RANDOM() {
		ALL.pom_int = UnityEngine.Random.Range(0, 100);
		if (ALL.pom_int < 20) {
			AWARD_WHEEL1();
		}
		else if (ALL.pom_int < 40) {
			AWARD_WHEEL2();
		}
		else if (ALL.pom_int < 60) {
			AWARD_WHEEL3();
		}
		else if (ALL.pom_int < 80) {
			AWARD_WHEEL4();
		}
		else {
			AWARD_WHEEL5();
		}
	}
	/// <summary>
	/// Each wheel award increments WHEEL_n_SPINS, shows that wheel's icon from QUESTS_MANAGER_LINK,
	/// and then sets the icon under EFEKT_SUPER_TEXT to 0.2 scale. That scale step must come after
	/// the text call because it acts on the object the text call just shows.
	/// </summary>
	public static void AWARD_WHEEL1() {
		SOUND_MANAGER.play_sound("win5", 0.3f);
		PlayerPrefs.SetInt("WHEEL_1_SPINS", PlayerPrefs.GetInt("WHEEL_1_SPINS") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 NEW SPIN", ALL.QUESTS_MANAGER_LINK.wheel_reward_1, 1f);
		GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("img").transform.localScale = Vector3.one * 0.2f;
	}
	public static void AWARD_WHEEL2() {
		SOUND_MANAGER.play_sound("win5", 0.3f);
		PlayerPrefs.SetInt("WHEEL_2_SPINS", PlayerPrefs.GetInt("WHEEL_2_SPINS") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 NEW SPIN", ALL.QUESTS_MANAGER_LINK.wheel_reward_2, 1f);
		GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("img").transform.localScale = Vector3.one * 0.2f;
	}
	public static void AWARD_WHEEL3() {
		SOUND_MANAGER.play_sound("yeah", 0.3f);
		PlayerPrefs.SetInt("WHEEL_3_SPINS", PlayerPrefs.GetInt("WHEEL_3_SPINS") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 NEW SPIN", ALL.QUESTS_MANAGER_LINK.wheel_reward_3, 1f);
		GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("img").transform.localScale = Vector3.one * 0.2f;
	}
	public static void AWARD_WHEEL4() {
		SOUND_MANAGER.play_sound("win5", 0.3f);
		PlayerPrefs.SetInt("WHEEL_4_SPINS", PlayerPrefs.GetInt("WHEEL_4_SPINS") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 NEW SPIN", ALL.QUESTS_MANAGER_LINK.wheel_reward_4, 1f);
		GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("img").transform.localScale = Vector3.one * 0.2f;
	}
	public static void AWARD_WHEEL5() {
		SOUND_MANAGER.play_sound("win5", 0.3f);
		PlayerPrefs.SetInt("WHEEL_5_SPINS", PlayerPrefs.GetInt("WHEEL_5_SPINS") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 NEW SPIN", ALL.QUESTS_MANAGER_LINK.wheel_reward_5, 1f);
		GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("img").transform.localScale = Vector3.one * 0.2f;
	}
	/// <summary>
	/// Increments the ANY_WHEEL_SPINS counter but reuses the first wheel's icon for the on-screen
	/// text.
	/// </summary>
	public static void AWARD_ANYSPIN() {
		SOUND_MANAGER.play_sound("win5", 1f);
		PlayerPrefs.SetInt("ANY_WHEEL_SPINS", PlayerPrefs.GetInt("ANY_WHEEL_SPINS") + 1);
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE_OVERRIDE("+1 ANY SPIN", ALL.QUESTS_MANAGER_LINK.wheel_reward_1, 1f);
		GameObject.Find("EFEKT_SUPER_TEXT").transform.Find("img").transform.localScale = Vector3.one * 0.2f;
	}

	public static int LAST_SPAWN_REWARDING_CHEST_index = -1;




	

	/// <summary>
	/// Proceeds only while both SCREEN_RESORT and SCREEN_CHESTS have a goTo2 state other than 0. It
	/// goes through the ALL.SLOTS_LINK instance because Invoke and CancelInvoke in the worker need
	/// a MonoBehaviour instance.
	/// </summary>
	public static void chest_info_popup_show() {
		if (GameObject.Find("SCREEN_RESORT").GetComponent<goTo2>().state != 0 && GameObject.Find("SCREEN_CHESTS").GetComponent<goTo2>().state != 0) {
			ALL.SLOTS_LINK.chest_info_popup_show1();
		}
	}
	/// <summary>
	/// When JE_KLUD allows, reveals the chests button with the total of all three chest counters
	/// (for example 2 + 1 + 0 shows "2"); otherwise it schedules itself again 0.5 s later.
	/// </summary>
	public void chest_info_popup_show1() {
		if (JE_KLUD()) {
			GameObject.Find("button_player_chests").GetComponent<goTo2>().state = 1;
			ALL.set_all_contained_sprite_FX("button_player_chests", true);
			SOUND_MANAGER.play_sound("ingame_popup1", 0.8f);
			ALL.FX_MANAGER_LINK.particle_efekt7 = true;
			GameObject.Find("button_player_chests").transform.Find("txt").GetComponent<TextMesh>().text = string.Empty + (PlayerPrefs.GetInt("OWNED_CHEST_1") + PlayerPrefs.GetInt("OWNED_CHEST_2") + PlayerPrefs.GetInt("OWNED_CHEST_3"));
			// Several awards made while busy can each queue their own retry; cancelling here drops
			// the rest after the first one that succeeds.
			CancelInvoke("chest_info_popup_show1");
		}
		else {
			Invoke("chest_info_popup_show1", 0.5f);
		}
	}
	/// <summary>
	/// Returns true only when nothing is in progress: no spin, no object tagged minigame, giga win,
	/// gigawin, collectable or napoveda, no claim or chest animation, no listed screen or offer in
	/// state 1, and no selected resort item. GameObject.Find returns null for missing or inactive
	/// objects, so each named screen object must exist and be active, or GetComponent throws a
	/// NullReferenceException.
	/// </summary>
	public static bool JE_KLUD() {
		if (spinning_in_progress || GameObject.Find("EFEKT_SUPER_TEXT").GetComponent<scale_by_state>().state == 1 || GameObject.Find("blur_black").GetComponent<goTo2>().state == 1 ||
			GameObject.FindGameObjectWithTag("minigame") != null || GameObject.FindGameObjectWithTag("giga win") != null ||
			GameObject.FindGameObjectWithTag("collectable") != null || GameObject.FindGameObjectWithTag("gigawin") != null ||
			GameObject.FindGameObjectWithTag("napoveda") != null || GameObject.Find("CHEST_REWARDING_ANIMATION")!= null ||
			GameObject.Find("FX_A_MAP_CLAIM_WIN")!=null || 
			
			GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 1 || GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 1 ||
			GameObject.Find("purchase_screen2").GetComponent<scale_by_state>().state == 1 || GameObject.Find("rate_game_window").GetComponent<goTo2>().state == 1 ||
			GameObject.Find("levelup_progress").GetComponent<scale_by_state>().state == 1 ||
			GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 1 || GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 1 ||
			GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 1 || GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 1 ||
			GameObject.Find("quests_screen").GetComponent<scale_by_state>().state == 1 ||
			GameObject.Find("minigame_risk").GetComponent<scale_by_state>().state == 1 || GameObject.Find("level_up").GetComponent<goTo2>().state == 1 || GameObject.Find("boost_screen").GetComponent<goTo2>().state == 1 ||
			GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state == 1 || GameObject.Find("SALE_200").GetComponent<scale_by_state>().state == 1 ||
			GameObject.Find("SALE_300").GetComponent<scale_by_state>().state == 1 || 
			GameObject.Find("SALE_400").GetComponent<scale_by_state>().state == 1 || 	GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state == 1 ||

			GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state == 1 ||
			GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state == 1 || GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state == 1 || 
			GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state == 1 || GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state == 1 || 
			GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state == 1 || GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state == 1 || 
			GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state == 1 || GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state == 1 ||



			GameObject.Find("resort_buy_sell_window").GetComponent<scale_by_state>().state == 1 || GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER").GetComponent<scale_by_state>().state == 1 ||
			GameObject.Find("ACTION_INSTALL_MY_OTHER_SLOTS_OFFER2").GetComponent<scale_by_state>().state == 1 ||
			
			GameObject.Find("fake_loading").GetComponent<goTo2>().state == 1 ||

			Button.last_selected_resort_item != null)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The button shows only when Button.MODE_timewarp_return_bet is set and the stored TIMEWARP
	/// count is above 0, and its text displays that count.
	/// </summary>
	public static void refresh_timewarp() 
{
		ALL.pom_int14 = PlayerPrefs.GetInt("TIMEWARP");
		if (Button.MODE_timewarp_return_bet && ALL.pom_int14 > 0) {
			GameObject.Find("button_player_timewarp").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_player_timewarp").transform.Find("txt").GetComponent<TextMesh>().text = string.Empty + ALL.pom_int14;
			if(last_bet==0){
			// (white*2 + black*2)/4 works out to (0.5, 0.5, 0.5, 1), a mid grey. Disabling the
			// collider makes taps ignored while no bet is recorded.
			GameObject.Find("button_player_timewarp").GetComponent<SpriteRenderer>().color = (Color.white*2+Color.black*2)/4;
			GameObject.Find("button_player_timewarp").GetComponent<BoxCollider>().enabled = false;
			}else{
			GameObject.Find("button_player_timewarp").GetComponent<SpriteRenderer>().color = Color.white;
			GameObject.Find("button_player_timewarp").GetComponent<BoxCollider>().enabled = true;
		}
	}
	else {
			// State 0 hides the button whenever the mode is off or no timewarps remain.
			GameObject.Find("button_player_timewarp").GetComponent<goTo2>().state = 0;
	}
}


	/// <summary>
	/// Sends a Unity Analytics custom event named by the first argument, with the other three
	/// stored under the keys "B", "C" and "D".
	/// </summary>
	public static void ANALYTIKY_LOG_EVENT(string a, string b, string c, int d) {

		Analytics.CustomEvent(a, new Dictionary<string, object>
		{
			{ "B", b },
			{ "C", c },
			{ "D", d }
		});

}
	public static void ANALYTIKY_LOG_SCREEN(string a) {
	}



}

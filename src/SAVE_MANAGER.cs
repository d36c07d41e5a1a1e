/*
 * Seeds and repairs the game's PlayerPrefs save data. new_game_setup writes every default value
 * for a fresh profile, but only when the stored PLAYER_NAME is empty. It calls
 * vytvor_levelup_svety, which uses set_whole_world_with to fill worlds 1 to 9, and then fills
 * worlds 101 to 103 and the 100 random worlds 2000 to 2099 slot by slot through BM_MANAGER. All
 * worlds share one key pattern, player_world_<id>_index_<slot>, and each key holds comma-separated
 * item text. Start resets two groups of tutorial step flags when it finds them partly finished,
 * and get_any_randomized_planet_index picks one of the random worlds and remembers it in a static
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class SAVE_MANAGER : MonoBehaviour{
	
	// kupenie dia rotacii. otvaranie purchace shopu
	public void Start()
	{
		// The outer test passes if any of the six diamond-rotation flags equals 10. GetInt returns
		// 0 for a key that was never written, so a missing key counts as 0 here and in the inner
		// test.
		if(PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty2") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty3") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty4") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty5") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty6") == 10 )
		{
			// The inner test looks only at flags 2 to 6, so a first flag of 0 never triggers the
			// reset on its own. Example: flag1 = 10 and flag2 = 0 pass both tests, while all six
			// at 10 fail this test and nothing changes.
			if(PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty2") == 0 ||
			   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty3") == 0 ||
			   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty4") == 0 ||
			   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty5") == 0 ||
			   PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty6") == 0)
			{
				// Reaching this branch unlocks the purchase shop button and sets the
				// open-purchase-menu tutorial flag to 0 before the six flags are cleared.
				PlayerPrefs.SetInt ("button_purchace_shop_unlocked", 1);
				PlayerPrefs.SetInt ("TUTORIAL_otvorenie_purchace_menu", 0);

				// All six flags go back to 0, so the next Start finds no 10 and skips this block
				// until some flag is set to 10 again.
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty2" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty3" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty4" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty5" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty6" , 0);
			}
		}
		// The five world-part craft flags follow the same pattern, but here the inner test covers
		// all five keys. Example: speed_up = 10 with speed_up3 = 0 clears all five, while all five
		// at 10 keeps them.
		if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie2") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up2") == 10 ||
		   PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up3") == 10 )
		{
			if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie") == 0 ||
			   PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie2") == 0 ||
			   PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up") == 0 ||
			   PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up2") == 0 ||
			   PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up3") == 0)
			{

				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_otvorenie" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_otvorenie2" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_speed_up" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_speed_up2" , 0);
				UnityEngine.PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_speed_up3" , 0);
			}
		}
	}


	
	/// <summary>
	/// Writes the default save for a new player. It is static, but it reads ALL.BM_MANAGER_LINK and
	/// ALL.DATETIME_NOW, so both must be ready before the call. Nothing here writes PLAYER_NAME, so
	/// every call writes the defaults again until PLAYER_NAME holds a non-empty value.
	/// </summary>
	public static void new_game_setup()
	{
		// GetString returns an empty string for a missing key, so a profile that never stored a
		// name takes this branch.
		if( PlayerPrefs.GetString("PLAYER_NAME") == string.Empty )
		{
			print( "<< defaultny SAVELOAD >>");

			UnityEngine.PlayerPrefs.SetInt("player_bazzar_max_items",2);
			UnityEngine.PlayerPrefs.SetInt("player_missions_max_items",0);
			
			// The start time is stored as the ToString text of ALL.DATETIME_NOW, so any reader of
			// this key has to parse that text back.
			UnityEngine.PlayerPrefs.SetString("Player start play datetime", ALL.DATETIME_NOW.ToString() );
			
			// Spins start at 0 with a cap of 10.
			UnityEngine.PlayerPrefs.SetInt("player_SPINS",0);
			UnityEngine.PlayerPrefs.SetInt("player_SPINS_MAX",10);
			



			// Each nebula way id gets a fixed letter string from the start, except entry 0, which
			// is stored empty.
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_0" , string.Empty );
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_11" , "nnnnnddddd" ); // Nebula Out1 - neobjavene
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_12" , "nnnnnnnnnndddddddddd" );  // Nebula Out2 - neobjavene
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_13" , "nnnnnnnnnnnnnnnnnnnnnnnnnnnnnn" ); // Nebula Out3 - neobjavene
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_14" , "nnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnn" ); // Nebula Out4 - neobjavene

			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_21" , "ffffffffffdddddttttt" ); // Nebula In1 - all discovered
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_22" , "ffffffffffffffffffffddddddddddtttttttttt" ); // Nebula In2 - all discovered
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_23" , "ffffffffffffffffffffffffffffffdddddddddddddddttttttttttttttt" ); // Nebula In3 - all discovered
			
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_31" , "lllllllllllllllllllltttttttttddddd" ); // Nebula Celestials 1 - neobjavene
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_32" , "llllllllllllllllllllllllllllllllllllllllttttttttttttttttttdddddddddd" ); // Nebula Celestials 2 - neobjavene

			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_41" , "ttttttttttffffffffffnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnn" ); // Nebula Toxic Giants 1 - neobjavene
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_42" , "ssssssssssssssssssssssssssssssssssssssssttttttttttttttttttttttllllllllllllllllllll" ); // Nebula Toxic Giants 2 - neobjavene

			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_51" , "ffffffffffnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnn" ); // Nebula Ice Field 1 - neobjavene
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_52" , "ddddddddddddddddddddddddddddddddddddddddttttttttttttttttttttffffffffffffffffffff" ); // Nebula Ice Field 2 - neobjavene
			UnityEngine.PlayerPrefs.SetString("nebula_way_unlocked_53" , "nnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnn" ); // Nebula Ice Field 3 - neobjavene


			
			// Spaceship part keys use the part name, spaces included, as the key suffix. Energy
			// Reactor starts empty and the other parts start with fixed letter strings.
			UnityEngine.PlayerPrefs.SetString("spaceship_Energy Reactor" , string.Empty );
			UnityEngine.PlayerPrefs.SetString("spaceship_Hull Framework" , "nnd" );
			UnityEngine.PlayerPrefs.SetString("spaceship_Navigation Deck" , "ttt" );
			UnityEngine.PlayerPrefs.SetString("spaceship_Core Systems" , "ts" );
			UnityEngine.PlayerPrefs.SetString("spaceship_Life Support" , "nnll" );
			UnityEngine.PlayerPrefs.SetString("spaceship_Dock Hangar" , "ddff" );
			UnityEngine.PlayerPrefs.SetString("spaceship_Warp Engine" , "ffflll" );
			
			
			// Worlds 1 to 9 are written before the special worlds below. Their ids do not overlap
			// with 101 to 103 or 2000 to 2099, so the order does not change the stored values.
			vytvor_levelup_svety();
			
			// World 101 gets a descriptor at slot 12 and bazaar item 0 in the even slots 0, 2 and
			// 4, with slots 1, 3 and 5 empty. Slots 6 to 11 are not written for this world.
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 12 , "Nebula Asteroid Field,,out,,1,1500");
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 0 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 1 , string.Empty );
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 2 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 3 , string.Empty );
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 4 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 5 , string.Empty );

			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 12 , "Nebula Asteroid Field,,out,,1,1500");
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 0 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 1 , string.Empty );
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 2 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 3 , string.Empty );
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 4 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (101) + "_index_" + 5 , string.Empty );

			
			// World 102 puts item 0 in slots 0 to 2 and leaves slots 3 to 5 empty.
			UnityEngine.PlayerPrefs.SetString("player_world_" + (102) + "_index_" + 12 , "Nebula Ice Field,,out,,1,1500"); 
			UnityEngine.PlayerPrefs.SetString("player_world_" + (102) + "_index_" + 0 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (102) + "_index_" + 1 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (102) + "_index_" + 2 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (102) + "_index_" + 3 , string.Empty );
			UnityEngine.PlayerPrefs.SetString("player_world_" + (102) + "_index_" + 4 , string.Empty );
			UnityEngine.PlayerPrefs.SetString("player_world_" + (102) + "_index_" + 5 , string.Empty );

			
			// World 103 repeats the even-slot layout of world 101, with its own descriptor at slot
			// 12.
			UnityEngine.PlayerPrefs.SetString("player_world_" + (103) + "_index_" + 12 , "Nebula Toxic Giant,,out,,1,1500"); 
			UnityEngine.PlayerPrefs.SetString("player_world_" + (103) + "_index_" + 0 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (103) + "_index_" + 1 , string.Empty);
			UnityEngine.PlayerPrefs.SetString("player_world_" + (103) + "_index_" + 2 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (103) + "_index_" + 3 , string.Empty );
			UnityEngine.PlayerPrefs.SetString("player_world_" + (103) + "_index_" + 4 , ALL.BM_MANAGER_LINK.get_bazzar_item(0));
			UnityEngine.PlayerPrefs.SetString("player_world_" + (103) + "_index_" + 5 , string.Empty );
			
			// A new profile starts with every world-part action and every menu button locked.
			// Start later sets the purchase shop button to 1 when the diamond tutorial reset runs.
			UnityEngine.PlayerPrefs.SetInt("worldpart_upgrade_unlocked",0);
			UnityEngine.PlayerPrefs.SetInt("worldpart_craft_unlocked",0);
			UnityEngine.PlayerPrefs.SetInt("worldpart_move_unlocked",0);
			UnityEngine.PlayerPrefs.SetInt("worldpart_klik_unlocked",0);
			

			UnityEngine.PlayerPrefs.SetInt("purchace_shop_diamonds_visual_unlocked", 0);

			UnityEngine.PlayerPrefs.SetInt("button_purchace_shop_unlocked", 0);


			UnityEngine.PlayerPrefs.SetInt("button_spaceship_unlocked", 0);
			UnityEngine.PlayerPrefs.SetInt("button_nebula_travel_unlocked", 0);
			UnityEngine.PlayerPrefs.SetInt("button_solar_system_unlocked", 0);
			UnityEngine.PlayerPrefs.SetInt("button_quests_unlocked", 0);
			UnityEngine.PlayerPrefs.SetInt("button_bazzar_unlocked", 0);
			UnityEngine.PlayerPrefs.SetInt("button_missions_unlocked", 0);
			UnityEngine.PlayerPrefs.SetInt("button_koleso_unlocked", 0);
			
			
			// Planet names
			UnityEngine.PlayerPrefs.SetString("planet_names_-1" , "Star System" );
			UnityEngine.PlayerPrefs.SetString("planet_names_0" , "Planet Alpha" );
			UnityEngine.PlayerPrefs.SetString("planet_names_1" , "Planet Dune" );
			UnityEngine.PlayerPrefs.SetString("planet_names_2" , "Planet Zero" );
			UnityEngine.PlayerPrefs.SetString("planet_names_3" , "Planet Magma" );
			UnityEngine.PlayerPrefs.SetString("planet_names_4" , "Planet Techtonix" );
			UnityEngine.PlayerPrefs.SetString("planet_names_5" , "Planet X" );
			UnityEngine.PlayerPrefs.SetString("planet_names_6" , "Nova" );
			UnityEngine.PlayerPrefs.SetString("planet_names_7" , "Delta Prime" );
			UnityEngine.PlayerPrefs.SetString("planet_names_8" , "Hyperion" );
			UnityEngine.PlayerPrefs.SetString("planet_names_9" , "Thalassa" );
			UnityEngine.PlayerPrefs.SetString("planet_names_10" , "Extinction" );
			UnityEngine.PlayerPrefs.SetString("planet_names_11" , "Aegaeon Moons" );
			UnityEngine.PlayerPrefs.SetString("planet_names_12" , "Giant Ultreus" );
			UnityEngine.PlayerPrefs.SetString("planet_names_13" , "Yoni Dwarf" );
			UnityEngine.PlayerPrefs.SetString("planet_names_14" , "Outer fields" );
			UnityEngine.PlayerPrefs.SetString("planet_names_15" , "Protogrowth" );
			UnityEngine.PlayerPrefs.SetString("planet_names_16" , "Hellius" );
			UnityEngine.PlayerPrefs.SetString("planet_names_17" , "Orbital Belt" );
			UnityEngine.PlayerPrefs.SetString("planet_names_18" , "Implexium" );
			UnityEngine.PlayerPrefs.SetString("planet_names_19" , "Spectre" );
			
			
			// Builds 100 random worlds with ids 2000 to 2099, the same range
			// get_any_randomized_planet_index draws from. In each world, slots 0 to 5 get a random
			// buildable in item and slots 6 to 11 a random out item. Example: world 2005 ends up
			// with keys player_world_2005_index_0 through player_world_2005_index_11.
			for(int i=0; i<100; i++)
			{
				for(int j=0; j < 6 ; j++) // in-out
				{
					// ASTEROIDS
					UnityEngine.PlayerPrefs.SetString("player_world_" + (2000+(i)) + "_index_" + j , ALL.BM_MANAGER_LINK.FOR_RANDOM_get_bazzar_item(BM_MANAGER.nahodny_index_itemu_ktory_je_mozne_postavit("in")));    
				}
				for(int j=6; j < 12; j++) // out-out
				{
					UnityEngine.PlayerPrefs.SetString("player_world_" + (2000+(i)) + "_index_" + j , ALL.BM_MANAGER_LINK.FOR_RANDOM_get_bazzar_item(BM_MANAGER.nahodny_index_itemu_ktory_je_mozne_postavit("out")));
				}
			}
			
			
			
			// The in-memory current world and the stored player_CURRENT_WORLD are both set to 0,
			// so they agree when play begins.
			WORLD_MANAGER.CURRENT_WORLD = 0;
			UnityEngine.PlayerPrefs.SetInt("PLAYER_LEVEL" , 0);
			PlayerPrefs.SetInt("player_CURRENT_WORLD" , 0);
			
			
			// The level 0 wheel list is one comma-separated string of 30 entries. The key has no
			// separator between LEVEL_0 and wheel_rolling_list.
			UnityEngine.PlayerPrefs.SetString("LEVEL_" + ("0" ) + "wheel_rolling_list" , "money_common,money_rare,defense,money_common,money_epic,defense,attack,money_epic,defense,event,money_common,money_rare,defense,defense,money_common,event,money_common,defense,attack,money_common,defense,money_epic,money_rare,defense,event,money_rare,money_rare,attack,defense,attack" );


		}
	}
	
	/// <summary>
	/// Worlds 1 to 4 each get their own descriptor. Worlds 5 to 9 all reuse the Primal wood text of
	/// world 4, except that the last field is 1000 instead of 2000.
	/// </summary>
	public static void vytvor_levelup_svety()
	{
		set_whole_world_with(1 , "Sand Desert,D,in,cccD,1,1100");
		set_whole_world_with(2 , "Frost Spikes,F,in,ccF,2,1300");
		set_whole_world_with(3 , "Molted Core,L,in,cccL,3,1500");
		set_whole_world_with(4 , "Primal wood,T,in,ccmT,4,2000");
		for(int i=5; i  < 10 ; i++)
		{
			set_whole_world_with(i , "Primal wood,T,in,ccmT,4,1000");
		}
	}
	
	/// <summary>
	/// Writes the same text into slots 0 to 5 of world i and leaves every other slot untouched.
	/// Example: i = 3 writes player_world_3_index_0 through player_world_3_index_5.
	/// </summary>
	public static void set_whole_world_with(int i , string item_in_txt)
	{
		UnityEngine.PlayerPrefs.SetString("player_world_" + (i) + "_index_" + (0) , item_in_txt );
		UnityEngine.PlayerPrefs.SetString("player_world_" + (i) + "_index_" + (1) , item_in_txt );
		UnityEngine.PlayerPrefs.SetString("player_world_" + (i) + "_index_" + (2) , item_in_txt );
		UnityEngine.PlayerPrefs.SetString("player_world_" + (i) + "_index_" + (3) , item_in_txt );
		UnityEngine.PlayerPrefs.SetString("player_world_" + (i) + "_index_" + (4) , item_in_txt );
		UnityEngine.PlayerPrefs.SetString("player_world_" + (i) + "_index_" + (5) , item_in_txt );
	}
	
	/// <summary>
	/// Holds the most recent pick of get_any_randomized_planet_index, and -1 means no pick has been
	/// made yet. Because it is static, every caller shares it.
	/// </summary>
	public static int last_randomized_planet_index = -1;
	public static int get_any_randomized_planet_index()
	{
		// Integer Random.Range excludes its upper bound, so the result is 2000 to 2099, matching
		// the 100 worlds that new_game_setup generates.
		last_randomized_planet_index = UnityEngine.Random.Range(2000,2100);
		return last_randomized_planet_index;
	}
	

	
}

/*
 * Runs the hangar's options panel, the two shop lists, the shield-attack and steal actions against
 * enemy worlds, and the daily boost and double-reward screens. Panels are shown and hidden by
 * turning on or off every renderer, collider and Button script under a named scene object, so the
 * objects stay active and GameObject.Find keeps finding them. Screen flow depends on shared state:
 * the main camera's goTo2 state, Shop_HideShow.open, GameEngine.OPTIONS_OPENED and PlayerPrefs
 * settings, where a value of 1 means sound, music or vibration is off. The attack methods keep the
 * target and shield levels in fields so that the delayed Invoke callbacks can finish the hit.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Button : MonoBehaviour {

	public void TOTAL_OPEN_OPTIONS(){	


		// Options respond only when the options button sits right of x = -0.85, no world is
		// chosen, the camera is not in state 4 and the wheel is idle; otherwise the press falls
		// through to opening the main screen.
		if( GameObject.Find("button_options").transform.localPosition.x > -8.5f/10f && world_chosen_pokladanie == string.Empty && Camera.main.GetComponent<goTo2>().state != 4 && !koleso_je_pouzivane ){

			// Whether the music button's background sprite is visible is how the panel's open or
			// closed state is read, so this press acts as a toggle.
			if(GameObject.Find("button_music_mute").transform.Find("btn_small_bg").GetComponent<SpriteRenderer>().enabled == false){

				// After 0.2 seconds delayed_timescale sets Time.timeScale back to 1.
				Invoke("delayed_timescale", 0.20f);

				setAllButtonsInMainHangarActive("button_close_options", true );
				setAllButtonsInMainHangarActive("button_rate_game_btn", true );
				setAllButtonsInMainHangarActive("OPTIONS_OPENED_BG", true );

				setAllButtonsInMainHangarActive("button_music_mute", true );
				setAllButtonsInMainHangarActive("button_sounds_mute", true );
				setAllButtonsInMainHangarActive("button_music_vibration", true );
				setAllButtonsInMainHangarActive("button_shop_store", true );
				setAllButtonsInMainHangarActive("button_player_stats", true );
				setAllButtonsInMainHangarActive("button_credits", true );
				setAllButtonsInMainHangarActive("button_facebook", true );
				setAllButtonsInMainHangarActive("button_restart_Q", true );


				// These sprite tweaks must follow the reveal above, because the reveal turns on
				// every SpriteRenderer under each button, B2 included; B2 is then hidden again
				// wherever the stored setting is not 1 (not muted or off).
				if(PlayerPrefs.GetInt("OPTIONS_sounds") != 1) GameObject.Find("button_sounds_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;

				if(PlayerPrefs.GetInt("OPTIONS_music") == 1) GameObject.Find("button_music_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
				else GameObject.Find("button_music_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;

				if(PlayerPrefs.GetInt("OPTIONS_vibration") == 0) GameObject.Find("button_music_vibration").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;
				else GameObject.Find("button_music_vibration").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;

				GameEngine.OPTIONS_OPENED = true;


			} else {

				close_options();

			}


		} else {

			TOTAL_OPEN_MAIN();

		}


	
	}



	///	UTOCNE ################################

	public void delayed_open_shop_right(){
		
		// The bazaar opens only from the resting camera state 0, and it sets the camera to 1.
		if( Camera.main.GetComponent<goTo2>().state != 0 ) return;
		world_chosen_pokladanie = string.Empty;
		
		GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
		GameObject.Find("SHOP1_TOP_GUI").GetComponent<goTo2>().state = 1;
		GameObject.Find("SHOP1_TOP_GUI").transform.Find("sr_nadpis").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_nadpis_bazzar;
		
		Camera.main.GetComponent<goTo2>().state = 1;
		GameEngine.last_opened_shoplist_is_right = true;
		
		GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 1;
		
		// The buy lock is set to 20 before the items are respawned, as in every other shop-opening
		// path here.
		itemScript.unable_to_buy_timer = 20;
		Camera.main.GetComponent<GameEngine>().SpawnBazzar(); 	//	spawni nove veci v bazari
		GameObject.Find("shop_items").GetComponent<Posuvnik>().resetniPoziciuNadol();

		GameObject.Find("button_shop").transform.Find("B1").GetComponent<SpriteRenderer>().color = Color.white;
		GameObject.Find("button_shop").transform.Find("B2").GetComponent<SpriteRenderer>().color = Color.white;

		// The flag is flipped with no check of its current value, unlike the left shop, which
		// respawns only when the flag was false.
		Shop_HideShow.open = !Shop_HideShow.open;	//	ZOBRAZENIE/ SKRYTIE UPGRADU
		GameObject.Find("shop_items").GetComponent<Posuvnik>().change_to_bazzar_posun_vysku();

		BM_MANAGER.NEW_ITEM_IN_RIGHT_SHOP = false;

		
		GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;


		
	}



	public void delayed_open_shop_left(){

		// Camera state 2 is allowed too. A second call while this list is already open skips the
		// respawn and flips Shop_HideShow.open back to false.
		if( Camera.main.GetComponent<goTo2>().state != 0 && Camera.main.GetComponent<goTo2>().state != 2 )	//	UTOCNE
			return;
		
		GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
		GameObject.Find("SHOP1_TOP_GUI").GetComponent<goTo2>().state = 1;
		GameObject.Find("SHOP1_TOP_GUI").transform.Find("sr_nadpis").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_nadpis_missions;
		
		Camera.main.GetComponent<goTo2>().state = 2;
		GameEngine.last_opened_shoplist_is_right = false;
		
		GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 1;
		
		///	UTOCNE
		if(!Shop_HideShow.open){
			
			itemScript.unable_to_buy_timer = 20;
			Camera.main.GetComponent<GameEngine>().SpawnShop();
			
			GameObject.Find("shop_items").GetComponent<Posuvnik>().resetniPoziciuNadol();

			GameObject.Find("button_shop").transform.Find("B1").GetComponent<SpriteRenderer>().color = Color.white;
			GameObject.Find("button_shop").transform.Find("B2").GetComponent<SpriteRenderer>().color = Color.white;
			
		}
		
		
		Shop_HideShow.open = !Shop_HideShow.open;	//	ZOBRAZENIE/ SKRYTIE UPGRADU
		GameObject.Find("shop_items").GetComponent<Posuvnik>().change_to_missions_posun_vysku();
		
		BM_MANAGER.NEW_ITEM_IN_LEFT_SHOP = false;
		
		GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;
		GameObject.Find("button_SPACESHIP").GetComponent<goTo2>().state = 0;


		// Opening the mission list always hides the options panel and resets the time scale.
		close_options();	//	UTOCNE

		
	}

    // UTOCNE ################
    ///	UTOCNE

    public static void setup_sounds_by_PP(){
		// Setting 1 means sounds off: all audio is silenced through the global AudioListener. A
		// missing key reads as 0, so sound is on by default.
		if(PlayerPrefs.GetInt("OPTIONS_sounds") == 1) {
			AudioListener.volume = 0; //"0" mute, "1" max volume
			AudioListener.pause = true;
		}
		else {
			AudioListener.volume = 1;
			AudioListener.pause = false;
		}
	}


	public static void setup_music_by_PP(){

		// Setting 1 mutes only the AudioSource on ALL_SHOP; other sources are left alone.
		if(PlayerPrefs.GetInt("OPTIONS_music") == 1){
			GameObject.Find("ALL_SHOP").GetComponent<AudioSource>().mute = true;
			
		} else {
			GameObject.Find("ALL_SHOP").GetComponent<AudioSource>().mute = false;
		}
		
	}


	public static void setup_vibration_by_PP(){
		
		
		// The setting is inverted: 1 turns vibration off, and 0 (also the value when unset) turns
		// it on.
		if(PlayerPrefs.GetInt("OPTIONS_vibration") == 1) {
			
			GameEngine.vibration = false;
			
		} else {
			
			GameEngine.vibration = true;
			
		}
		
	}


    public void delayed_timescale(){
		Time.timeScale = 1;
	}


	/// <summary>
	/// Both top GUI panels go back to state 0 before the shop flag is toggled and the options panel
	/// is closed.
	/// </summary>
	public static void open_close_SHOP(){	//	UTOCNE
		

		GameObject.Find("SHOP1_TOP_GUI").GetComponent<goTo2>().state = 0;

		GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 0;
		
		shop_open_close_OLD();
		close_options();	//	UTOCNE
		
	}


	public static void shop_open_close_OLD(){

		// The buy lock and scroll reset apply only when the shop is about to open.
		if(!Shop_HideShow.open){
			
			itemScript.unable_to_buy_timer = 20;
			GameObject.Find("shop_items").GetComponent<Posuvnik>().resetniPoziciuNadol();
			
		}
		
		
		Shop_HideShow.open = !Shop_HideShow.open;	//	ZOBRAZENIE/ SKRYTIE UPGRADU
	}



	/// <summary>
	/// The three RESET_Q objects are hidden here but are not shown by the options toggle, so any
	/// reset confirmation left open is closed along with the panel.
	/// </summary>
	public static void close_options(){

		Time.timeScale = 1;
		
		setAllButtonsInMainHangarActive("button_close_options", false );
		setAllButtonsInMainHangarActive("button_rate_game_btn", false );
		setAllButtonsInMainHangarActive("OPTIONS_OPENED_BG", false );
		
		setAllButtonsInMainHangarActive("button_music_mute", false );
		setAllButtonsInMainHangarActive("button_music_vibration", false );
		setAllButtonsInMainHangarActive("button_sounds_mute", false );
		setAllButtonsInMainHangarActive("button_shop_store", false );
		setAllButtonsInMainHangarActive("button_player_stats", false );
		setAllButtonsInMainHangarActive("button_credits", false );
		setAllButtonsInMainHangarActive("button_facebook", false );
		setAllButtonsInMainHangarActive("RESET_Q", false );
		setAllButtonsInMainHangarActive("RESET_QN", false );
		setAllButtonsInMainHangarActive("RESET_QY", false );
		setAllButtonsInMainHangarActive("button_restart_Q", false );
		
		GameEngine.OPTIONS_OPENED = false;
	}


	public static void close_player_identity(){

		setAllButtonsInMainHangarActive("PLAYER_IDENTITY_WINDOW", false );
	}
	public static void show_player_identity(){
		
		setAllButtonsInMainHangarActive("PLAYER_IDENTITY_WINDOW", true );


		// This must come after the reveal, which enables every sprite in the window; the B3 marks
		// are then hidden for each hack flag that is off.
		if(!ALL.HACK_SOURCES) GameObject.Find("button_hack_sources").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
		if(!ALL.HACK_SPEEDUP_TIME) GameObject.Find("button_hack_time").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
		
	}



	//	ALPHA 12 - UTOCNE
	public static void setAllButtonsInMainHangarActive(string parent, bool active){

		
		// textures have to activated/deactivated too
		
		if(GameObject.Find(parent).GetComponentsInChildren<SpriteRenderer>() != null){
			// Every name passed in must match an active object. GameObject.Find skips inactive
			// objects, and a null result throws here. GetComponentsInChildren includes the root
			// and skips inactive children, but it does return disabled components, so a later call
			// can re-enable them.
			SpriteRenderer[] objects = GameObject.Find(parent).GetComponentsInChildren<SpriteRenderer>();
			
			foreach( SpriteRenderer o in objects){
				if(o!=null)o.enabled=active;
			}
		}
		
		// models have to activated/deactivated too
		if(GameObject.Find(parent).GetComponentsInChildren<MeshRenderer>() != null){
			MeshRenderer[] theObject = GameObject.Find(parent).GetComponentsInChildren<MeshRenderer>();
			foreach( MeshRenderer o in theObject){
				if(o!=null)o.enabled=active;
			}
		}
		
		// box colliders have to activated/deactivated too
		if(GameObject.Find(parent).GetComponentsInChildren<BoxCollider>() != null){
			BoxCollider[] theObject = GameObject.Find(parent).GetComponentsInChildren<BoxCollider>();
			foreach( BoxCollider o in theObject){
				o.enabled=active;
			}
		}
		
		// sphere colliders have to activated/deactivated too
		if(GameObject.Find(parent).GetComponentsInChildren<SphereCollider>() != null){
			SphereCollider[] theObject = GameObject.Find(parent).GetComponentsInChildren<SphereCollider>();
			foreach( SphereCollider o in theObject){
				o.enabled=active;
			}
		}
		
		
		// button scripts have to activated/deactivated too
		
		if(GameObject.Find(parent).GetComponentsInChildren<Button>() != null){
			Button[] theObject = GameObject.Find(parent).GetComponentsInChildren<Button>();
			foreach( Button o in theObject){
				// Button scripts under the parent are switched too, so hidden buttons stop
				// reacting.
				o.enabled=active;
			}
		}

		
	}
	
	/// <summary>
	/// Does the same as the string version but takes the object directly, with no lookup by name.
	/// </summary>
	public static void setAllButtonsInMainHangarActive(GameObject parent, bool active){
		
		// textures have to activated/deactivated too
		
		if(parent.GetComponentsInChildren<SpriteRenderer>() != null){
			SpriteRenderer[] objects = parent.GetComponentsInChildren<SpriteRenderer>();
			
			foreach( SpriteRenderer o in objects){
				if(o!=null)o.enabled=active;
			}
		}
		
		// models have to activated/deactivated too
		if(parent.GetComponentsInChildren<MeshRenderer>() != null){
			MeshRenderer[] theObject = parent.GetComponentsInChildren<MeshRenderer>();
			foreach( MeshRenderer o in theObject){
				if(o!=null)o.enabled=active;
			}
		}
		
		// box colliders have to activated/deactivated too
		if(parent.GetComponentsInChildren<BoxCollider>() != null){
			BoxCollider[] theObject = parent.GetComponentsInChildren<BoxCollider>();
			foreach( BoxCollider o in theObject){
				o.enabled=active;
			}
		}
		
		// sphere colliders have to activated/deactivated too
		if(parent.GetComponentsInChildren<SphereCollider>() != null){
			SphereCollider[] theObject = parent.GetComponentsInChildren<SphereCollider>();
			foreach( SphereCollider o in theObject){
				o.enabled=active;
			}
		}
		
		
		// button scripts have to activated/deactivated too
		
		if(parent.GetComponentsInChildren<Button>() != null){
			Button[] theObject = parent.GetComponentsInChildren<Button>();
			foreach( Button o in theObject){
				o.enabled=active;
			}
		}
		
		
	}
	
	/// <summary>
	/// Only clicks are switched here; renderers keep their current visibility.
	/// </summary>
	public static void setAllCollidersActive(string parent, bool active){
		
		if(GameObject.Find(parent).GetComponentsInChildren<BoxCollider>() != null){
			BoxCollider[] theObject = GameObject.Find(parent).GetComponentsInChildren<BoxCollider>();
			foreach( BoxCollider o in theObject){
				o.enabled=active;
			}
		}
		
		// sphere colliders have to activated/deactivated too
		if(GameObject.Find(parent).GetComponentsInChildren<SphereCollider>() != null){
			SphereCollider[] theObject = GameObject.Find(parent).GetComponentsInChildren<SphereCollider>();
			foreach( SphereCollider o in theObject){
				o.enabled=active;
			}
		}
	}
	
	public static void setAllButtonScriptsActive(string parent, bool active){
		
		
		if(GameObject.Find(parent).GetComponentsInChildren<Button>() != null){
			Button[] theObject = GameObject.Find(parent).GetComponentsInChildren<Button>();
			foreach( Button o in theObject){
				o.enabled=active;
			}
		}
	}



	public void player_stealing_from_enemy_AI(int index){
		
		
		// The roll is 0–99 and is used only when no shared element is found below: 0–89 gives
		// money and 90–99 gives diamonds.
		ALL.pom_int5 = Random.Range(0, 100);


		ALL.pom_string = ALL.WORLD_MANAGER_LINK.get_elements_player_owns_in_string();
		
		// The saved world entry is split on commas and its second field is taken, so the entry
		// must hold at least two fields.
		ALL.pom_string2 = PlayerPrefs.GetString( "player_world_"+SAVE_MANAGER.last_randomized_planet_index+"_index_" + (index) ).Split(new char[] {','})[1];
		ALL.pom_string3 = string.Empty;
		
		
		// Keeps each element character the player owns that also appears in the world's field. For
		// example, owned "PQR" and field "RXP" give "PR". A character repeated in the owned string
		// is added repeatedly, which raises its chance of being picked.
		for (int i = 0; i < ALL.pom_string.Length; i++)
		{
			
			
			if(  ALL.pom_string2.Contains(string.Empty+ALL.pom_string[i]) ){
				
				ALL.pom_string3 = ALL.pom_string3 + ALL.pom_string[i];
				
			}
		}
		
		
		
		if(ALL.pom_string3 != string.Empty){

			ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f );
			
			GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 1;
			
			ALL.pom_int4 = GameEngine.premen_element_na_index( ALL.pom_string3[Random.Range(0,  ALL.pom_string3.Length)] );
			// Random.Range with ints excludes the upper bound, so 1 to 3 of one randomly chosen
			// shared element are spawned at the world button.
			ALL.spawn_collect_element(	Random.Range(1, 4),  ALL.pom_int4, GameObject.Find("button_world_choose_"+index).transform.position, 1f);
            Instantiate( ALL.GAMEENGINE_LINK.reward_FX_optimized , GameObject.Find("button_world_choose_"+index).transform.position+ALL.newVector3(0f, 0, 5f), default(Quaternion));
            



		} else if(ALL.pom_int5 < 90){
			
            Instantiate( ALL.GAMEENGINE_LINK.reward_FX_optimized , GameObject.Find("button_world_choose_"+index).transform.position+ALL.newVector3(0f, 0, 5f), default(Quaternion));
            // 250 times 1–4 gives 250, 500, 750 or 1000 money.
            ALL.spawn_money(	250 * Random.Range(1,5),  GameObject.Find("button_world_choose_"+index).transform.position, 1f);
			
		} else if(ALL.pom_int5 < 100){
			

            Instantiate( ALL.GAMEENGINE_LINK.reward_FX2_blue , GameObject.Find("button_world_choose_"+index).transform.position+ALL.newVector3(0f, 0, 5f), default(Quaternion));
            ALL.spawn_collect_diamonds(	3,  GameObject.Find("button_world_choose_"+index).transform.position, 1f);
			
			

		}


		// Called in every branch, including when the roll reaches no reward branch.
		ALL.GAMEENGINE_LINK.PLAYER_HAS_ATTACK_MIDDLE4();
		
	}
	
	
	
	public void player_attacking_enemy_AI(int index){	///	UTOCNE AI PLANET 1 utok
		
		
		// All shields are cleared first so that the new random set is displayed from scratch.
		GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_off_all_shields();	//	zaistenie efektu stitu
		
		_stity = new List<int>();
		
		
		// World buttons are numbered from 1, and shield slots from 0 to 5.
		attacking_index = index-1;
		// Half of the attacks hit a shield: the target gets 1–3 shield levels and each other slot
		// 0–3. The other half leave the target at 0 and go through to the world part.
		if(Random.Range(0, 100) < 50 ){
			
			for (int i = 0; i < 6; i++)
			{
				if(i == attacking_index){		//	mal by obsahovat aspon jeden stit, ktory ma byt der zameriavany,
					_stity.Add(	Random.Range(1, 4 )	);
				} else{				//	mozu obsahovat stity, ktore urcite nebudu zapnute
					_stity.Add(	Random.Range(0, 4 )	);
				}
			}
			
			
			GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_specific_shields(_stity);
			
			// The outcome comes 0.75 s later and reads attacking_index and _stity, so a second
			// attack within that time overwrites the state the first one still needs.
			Invoke("player_attacking_enemy_AI_1", 0.75f);
			
		} else {
			
			for (int i = 0; i < 6; i++)
			{
				
				if(i == attacking_index){
					_stity.Add(	 0 );
				} else {
					_stity.Add(	Random.Range(0, 4 )	);
				}
			}
			
			GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_specific_shields(_stity);
			
			Invoke("player_attacking_enemy_AI_2", 0.75f);
			
			
			
			
		}
		
		
		// Runs straight away, before either delayed outcome.
		ALL.GAMEENGINE_LINK.PLAYER_HAS_ATTACK_MIDDLE4();
		
	}
	
	public void player_attacking_enemy_AI_1(){
		print ("UTOK TRAFIL STIT "+attacking_index);

		ShieldManager.damage_AI_shield( attacking_index );

		// The target was given at least 1 level, so this drops to 0 or more before the shields are
		// redrawn.
		_stity[ attacking_index ]--;
		GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_specific_shields(_stity);
		
	}
	public void player_attacking_enemy_AI_2(){
		print ("UTOK TRAFIL WORLDPART "+attacking_index);
		// World parts for the attacked slots are numbered from 6, so slot 0 maps to part 6 and
		// slot 5 to part 11.
		GameEngine.attack_destroy_AI_worldpart( 6 + attacking_index);
	}





	public void open_boost_window(){

		SOUND_MANAGER.play_sound("open_purchace", 0.50f);

		GameObject.Find("boost_screen").GetComponent<goTo2>().state = 1;
		ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
	}

	public void close_boost_window(){

		GameObject.Find("boost_screen").GetComponent<goTo2>().state = 0;
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		// The press block of 50 keeps the close tap from also triggering a button underneath.
		min_time_to_press_any_button_again = 50;
	}

	public static void refresh_boost(){
		// Once the reset timer says it is due, the next countdown starts and all seven boost slots
		// and the progress pointer go back to 0, while the count of completed resets goes up by
		// one.
		if(GameObject.Find("boost_screen_reseter").GetComponent<DateTime_CHECKER>().ready_to_action == true){
			
			GameObject.Find("boost_screen_reseter").GetComponent<DateTime_CHECKER>().countdown_next(1);
			
			PlayerPrefs.SetInt("current boost", 0);
			
			for (int i = 1; i <= 7; i++) //FILL THIS WITH 0
			{
				PlayerPrefs.SetInt("boost "+i, 0);
			}
			
			PlayerPrefs.SetInt("boost done 7dayreset", PlayerPrefs.GetInt("boost done 7dayreset") + 1);
			
		}
		
		
		GameObject.Find("txt_boost_adv").GetComponent<TextMesh>().text = "Resets daily   {In "+GameObject.Find("boost_screen_reseter").GetComponent<DateTime_CHECKER>().time_till_next_in_string()+"}";
		
		
		// Every slot is reset to its default look first and then styled by progress. With "current
		// boost" 2, slot 3 is highlighted with its particles, slots 1–3 lose the cover, slots 1–2
		// are marked done and dimmed, and 4–7 stay covered.
		for (int i = 1; i <= 7; i++)
		{
			GameObject.Find("boost_screen").transform.Find("FX_"+i).GetComponent<ParticleSystem>().enableEmission = false;
			
			if(i == PlayerPrefs.GetInt("current boost")+1){
				GameObject.Find("boost_aimer_"+i).transform.Find("iconka").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("boost_aimer_"+i).transform.Find("iconka").GetComponent<FX_CONTINUITY>().enabled = true;
				
				GameObject.Find("boost_screen").transform.Find("FX_"+i).GetComponent<ParticleSystem>().enableEmission = true;

			}
			else{
				GameObject.Find("boost_aimer_"+i).transform.Find("iconka").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("boost_aimer_"+i).transform.Find("iconka").GetComponent<FX_CONTINUITY>().enabled = false;
			}
			
			// Only slots that have a glow child get their chest and glow brightened again.
			if(GameObject.Find("visual_look_boost_"+i).transform.Find("bg_ziara") != null){
				
				GameObject.Find("visual_look_boost_"+i).transform.Find("bg_chest").GetComponent<SpriteRenderer>().color = Color.white;
				GameObject.Find("visual_look_boost_"+i).transform.Find("bg_ziara").GetComponent<SpriteRenderer>().color = Color.white;
				
			}
			
			GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().color = ALL.COLOR_BLACK_EMPTY;
			
			
			//DONE
			GameObject.Find("boost_db_"+i+"_done").GetComponent<SpriteRenderer>().enabled = false;
			
			//obrazek boostu farebny
			GameObject.Find("visual_look_boost_"+i).transform.Find("bg_bx"+i).GetComponent<SpriteRenderer>().color = Color.white;
			
			
			if(i <= PlayerPrefs.GetInt("current boost")+1){
				GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().enabled = false;
			}
			
			if(i < PlayerPrefs.GetInt("current boost")+1){
				GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().enabled = true;
				// Unity Color arithmetic works per channel, alpha included; this weights black 6
				// to 1 against the empty colour for a darker cover on finished slots.
				GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().color = (Color.black*6	+ ALL.COLOR_BLACK_EMPTY)	/7;
				
				
				
				//DONE
				GameObject.Find("boost_db_"+i+"_done").GetComponent<SpriteRenderer>().enabled = true;
				
				//obrazek boostu cierny a ochudnuty == (x + black * 4) / 5
				GameObject.Find("visual_look_boost_"+i).transform.Find("bg_bx"+i).GetComponent<SpriteRenderer>().color = (Color.white + Color.black*4)/5;
				
				// Slots 3 and 7 also have their chest and glow dimmed. For example, (white +
				// black*4)/5 = (1,1,1,5)/5 = (0.2, 0.2, 0.2, 1): one fifth brightness and fully
				// opaque.
				if(i == 3 || i == 7){
					
					//trezor a ziara cierne a ochudnute
					GameObject.Find("visual_look_boost_"+i).transform.Find("bg_chest").GetComponent<SpriteRenderer>().color = (Color.white + Color.black*4)/5;
					GameObject.Find("visual_look_boost_"+i).transform.Find("bg_ziara").GetComponent<SpriteRenderer>().color = (Color.white + Color.black*4)/5;
				}
			}
			
		}
		
		
	}






	public void post_check_skutocne_otvorenie_reklamy_double_award(){

		// Cancels any pending repeat of this check so that it runs once.
		CancelInvoke("post_check_skutocne_otvorenie_reklamy_double_award");

		// If less than 4 real seconds passed since pom_time, the ad is treated as never shown and
		// no reward is given; realtimeSinceStartup ignores Time.timeScale.
		if(Time.realtimeSinceStartup - pom_time < 4f){	//	NEOTVORILA SA

            FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0f, 0f, 0f, Color.red, null, 1f);

            return;
        }

        for (int i = 0; i < 4; i++){
			Instantiate( ALL.SLOTS_LINK.planet_boom_explosion , ALL.newVector3(Random.Range(-7f, 7f), Random.Range(-4.5f, 4.5f), -50), default(Quaternion));
		}


		ALL.FX_MANAGER_LINK.particle_efekt45 = true;
		// The saved flag is set before the bonus is collected, so the collect step can see the
		// doubled reward.
		PlayerPrefs.SetInt("double_daily_award", 1);
		GameObject.Find("confirmed_double_award").GetComponent<SpriteRenderer>().color = Color.white;

		// Collects using the action stored on the daily bonus window's background Button.
		collect_daily_bonus( GameObject.Find("daily_bonus_window").transform.Find("bg").GetComponent<Button>().akciaPoKliknuti );

	}

}

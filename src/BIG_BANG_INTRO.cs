/*
 * Plays a timed intro sequence on Unity's fixed timestep. One countdown steps through numbered
 * stages whose lengths come from odpocty, and each new stage calls vykonaj_state to switch
 * particle effects, camera positions and button or sprite components found by name in the scene. A
 * separate tick counter spawns caption prefabs through set_txt at fixed ticks, and at tick 1801
 * the object destroys itself. vykonaj_zvysne_state applies every stage from 0 to 7 at once and
 * clears the captions.
 */
using UnityEngine;

public class BIG_BANG_INTRO : MonoBehaviour {


	/// <summary>
	/// Entry i is how many FixedUpdate ticks stage i lasts before the next stage begins.
	/// </summary>
	public int[] odpocty;
	public int index = 0;
	/// <summary>
	/// Starts at -1 so that the first increment gives stage 0.
	/// </summary>
	public int state = -1;
	
	public GameObject intro_text_fx_prefab;
	public int TEXT_counter = 0;
	
	/// <summary>
	/// Starts at 1 so that the first FixedUpdate counts down to 0 and enters stage 0 at once.
	/// </summary>
	int current_odpocet = 1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		
		current_odpocet --;
		if ( current_odpocet == 0 ){
			
			state = state + 1;
			
			// With odpocty = {100, 50}, stage 0 begins on tick 1 and stage 1 begins 100 ticks
			// later. Stage 2 begins 50 ticks after that, but it loads no new length, so the
			// counter goes below zero and no later stage starts. Stages therefore run from 0 up to
			// odpocty.Length.
			if (state < odpocty.Length){
				current_odpocet = odpocty[state];
			}
			vykonaj_state(state);
		}
		
		// Counts ticks from the first FixedUpdate, independent of the stage countdown, so caption
		// timing does not depend on odpocty.
		TEXT_counter++;
		switch (TEXT_counter) {
			
		case 50:
			
			set_txt("At the beginning of time there was",0.5f,1f,0) ;
			break; 
		
		case 150:
			
			set_txt("The Big Bang",1f,1.5f,0) ;
			break; 
			
		case 550:
			
			set_txt("Gravity attracts",0.65f,1f,0);
			break; 
			
		case 630:
			
			set_txt("Gas and Matter",0.65f,1f,0);
			break; 
		
		case 710:
			
			set_txt("to form Nebulas",0.7f,1f,0);
			break; 
		
		case 800:
			
			set_txt("Stars",0.8f,1f,0) ;
			break; 
		
		case 880:
			
			set_txt("Galaxies",0.85f,1f,0) ;
			break; 
			
		case 1000:
			
			set_txt("And then somewhere",0.7f,1,0) ;
			break; 
		
		case 1080:
			
			set_txt("Among milions of planets",0.7f,1,0) ;
			break; 
		
		case 1180:
			
			set_txt("Solar system was born",0.7f,1,0) ;
			break; 
		
		case 1370:
			
			set_txt("Discover!",0.75f,1,0) ;
			break; 
		
		// These four captions come 10 ticks apart and are raised by 0, 0.5, 1 and 1.5 so that they
		// stack vertically.
		case 1380:
			
			set_txt("Build!",0.75f,1,0.5f) ;
			break; 
		
		case 1390:
			
			set_txt("Defend!",0.85f,1,1) ;
			break; 
		
		case 1400:
			
			set_txt("Concuer!",0.95f,1,1.5f) ;
			break;
			
			
		case 1500:
			
			set_txt("Good Luck!",1,1) ;
			break;	
			
		
			
		case 1801:
			
			// Destroys this object at tick 1801, which ends both counters.
			Destroy(gameObject);
			return;
		
		}	
		
		
		
		
	}
	
	/// <summary>
	/// size multiplies the prefab's scale. time scales both the fade-out and the self-destroy
	/// counters, truncated to int, so 1.5 makes a caption last 1.5 times the prefab's default. The
	/// caption is moved by the camera's x so it appears in view, plus posuv_y. ALL.pom_obj is a
	/// shared static that each call overwrites.
	/// </summary>
	public void set_txt(string txt, float size = 1f, float time = 1f, float posuv_y = 0){
		ALL.pom_obj = (GameObject)Instantiate(intro_text_fx_prefab);
		ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().text = txt;
		ALL.pom_obj.transform.Find("txt2").GetComponent<TextMesh>().text  = txt;
		
		ALL.pom_obj.transform.localScale = ALL.pom_obj.transform.localScale * size;
		ALL.pom_obj.GetComponent<Intro_Texts>().to_fade_out_counter = (int)(ALL.pom_obj.GetComponent<Intro_Texts>().to_fade_out_counter * time);
		ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet= (int)(ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet* time);
		ALL.pom_obj.transform.position = ALL.pom_obj.transform.position + ALL.newVector3( Camera.main.transform.position.x , posuv_y,0);
		
		ALL.pom_obj.transform.parent = GameObject.Find("BIG_BANG_INTRO").transform;
			
	}
	
	
	/// <summary>
	/// Each branch is independent. Stage 6, or any value without a branch, does nothing.
	/// </summary>
	public void vykonaj_state(int _state){
		
		if (_state == 0){
			
			GameObject.Find("BIG_BANG_FX").GetComponent<ParticleSystem>().enableEmission = true;
			// Snaps the camera to slot 6 of its goTo2 position list and sets localPosition
			// directly.
			Camera.main.GetComponent<goTo2>().state = 6;
			Camera.main.transform.localPosition = Camera.main.GetComponent<goTo2>().list_of_pos[Camera.main.GetComponent<goTo2>().state];
			
			
		}
	
		// Turns off the sun, lens and big-bang emission, moves three buttons to goTo2 state 1 and
		// removes button_end_big_bang_intro.
		if (_state == 1){
			
			ALL.WORLD_auto_sizer_LINK.warp_out = true;
			
			GameObject.Find("FX SUN").GetComponent<ParticleSystem>().enableEmission = false;
			GameObject.Find("FX SUN_LENS").GetComponent<ParticleSystem>().enableEmission = false;
			GameObject.Find("BIG_BANG_FX").GetComponent<ParticleSystem>().enableEmission = false;
			
			GameObject.Find("FX_planet_bg_lens").GetComponent<ParticleSystem>().enableEmission = false;			
			
			
			GameObject.Find("button_options").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_solar_system").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 1;
			
			
			GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 1;
			
			Destroy(GameObject.Find("button_end_big_bang_intro"));
			
		}

		// Shows B_2, B_3 and B_4 and starts their colour change toward state 1. Only B_2 also
		// starts scaling here.
		if (_state == 2){
			
			GameObject.Find("B_2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("B_2").GetComponent<color_by_state>().enabled = true;
			GameObject.Find("B_2").GetComponent<color_by_state>().state = 1; 
			
			GameObject.Find("B_2").GetComponent<scale_by_state>().enabled = true;
			GameObject.Find("B_2").GetComponent<scale_by_state>().state = 1; 
			
			
			GameObject.Find("B_3").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("B_3").GetComponent<color_by_state>().enabled = true;
			GameObject.Find("B_3").GetComponent<color_by_state>().state = 1; 
			
			GameObject.Find("B_4").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("B_4").GetComponent<color_by_state>().enabled = true;
			GameObject.Find("B_4").GetComponent<color_by_state>().state = 1; 
			
			
			
			
		}


		// Moves B_2 to scale state 2 and starts B_3 scaling, both at speed 10000. It also returns
		// the colours of all three sprites to state 0 at speed 20.
		if (_state == 3){
			
			GameObject.Find("B_2").GetComponent<scale_by_state>().state = 2;
			GameObject.Find("B_2").GetComponent<scale_by_state>().speed = 10000f;
			
			GameObject.Find("B_3").GetComponent<scale_by_state>().speed = 10000f;
			GameObject.Find("B_3").GetComponent<scale_by_state>().enabled = true;
			GameObject.Find("B_3").GetComponent<scale_by_state>().state = 1;
			
			GameObject.Find("B_2").GetComponent<color_by_state>().enabled = true;
			GameObject.Find("B_2").GetComponent<color_by_state>().state = 0; 
			GameObject.Find("B_2").GetComponent<color_by_state>().speed = 20; 
			
			GameObject.Find("B_3").GetComponent<color_by_state>().enabled = true;
			GameObject.Find("B_3").GetComponent<color_by_state>().state = 0; 
			GameObject.Find("B_3").GetComponent<color_by_state>().speed = 20; 
			
			GameObject.Find("B_4").GetComponent<color_by_state>().enabled = true;
			GameObject.Find("B_4").GetComponent<color_by_state>().state = 0; 
			
			GameObject.Find("B_4").GetComponent<color_by_state>().speed = 20; 
			
			GameObject.Find("A_1").GetComponent<color_by_state>().state = 1; 
			
			GameObject.Find("nebula_fly_throught").GetComponent<ParticleSystem>().enableEmission = true;
			
		}

		
		if (_state == 4){
			
			GameObject.Find("fx_lightspeed_inside2").GetComponent<ParticleSystem>().enableEmission = true;
			ALL.GAMEENGINE_LINK.INTRO_PRELIETAVANIE_SVETOV();
		}
		
		if (_state == 5){
			
			GameObject.Find("nebula_fly_throught").GetComponent<ParticleSystem>().enableEmission = false;
			
		}
		
		// Stage 7 undoes stage 1. It restores the effects and the options button, disables this
		// object's BoxCollider, and puts the camera back at slot 0 using world position, not
		// localPosition. It then recentres WORLD_MAIN and refreshes the game-phase visuals last,
		// after the scene has been restored.
		if (_state == 7){
			
			GameObject.Find("fx_lightspeed_inside2").GetComponent<ParticleSystem>().enableEmission = false;
			
			ALL.WORLD_auto_sizer_LINK.warp_out = false;
			
			
			GameObject.Find("FX SUN").GetComponent<ParticleSystem>().enableEmission = true;
			GameObject.Find("FX SUN_LENS").GetComponent<ParticleSystem>().enableEmission = true;
			GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 0;
			
			GameObject.Find("FX_planet_bg_lens").GetComponent<ParticleSystem>().enableEmission = true;			
			GameObject.Find("FX_planet_bg_lens").GetComponent<ParticleSystem>().Emit(4);
			

			GameObject.Find("button_options").GetComponent<goTo2>().state = 0;
			
			GetComponent<BoxCollider>().enabled = false;
			
			Camera.main.GetComponent<goTo2>().state = 0;
			Camera.main.transform.position = Camera.main.GetComponent<goTo2>().list_of_pos[Camera.main.GetComponent<goTo2>().state];
			
			
			ALL.WORLD_auto_sizer_LINK.move_away_when_too_small = false;
			GameObject.Find("WORLD_MAIN").transform.position = ALL.newVector3(0,0.5f,0);
			
			BM_MANAGER.refreshni_fazu_hry_VISUAL();
			
			
		}
	}
	
	/// <summary>
	/// Applies stages 0 to 7 in order within one call, including stages that already ran, so the
	/// scene ends as stage 7 leaves it. It does not change state, current_odpocet or TEXT_counter.
	/// </summary>
	public void vykonaj_zvysne_state(){
		
		for (int i=0; i<8; i++){
			vykonaj_state(i);
			
		}
		

		GameObject[] texts;
		// Finds the spawned captions by their intro_text_fx tag.
		texts = GameObject.FindGameObjectsWithTag("intro_text_fx");

		foreach(GameObject go in texts){
			Destroy(go);
		}						
		
				ALL.GAMEENGINE_LINK.INTRO_ZRUS_PRELIETAVANIE_SVETOV();
	}
	
}

/*
 * Runs a three-shell cup game. Awake finds the three shell children, hides the choice buttons and
 * shows the prize as the risk level times SLOTS.MINIGAME_SHELLS_WIN_MULTIPLIER. After
 * start_shuffle sets started, FixedUpdate waits 100 steps and then calls tick every 10 steps. Each
 * tick swaps two shells, both in shells_list and on screen through their FX_CONTINUITY paths.
 * After 25 swaps the choice buttons appear, and choose_win lifts the picked shell: shell2 shows
 * the ball and pays the prize through end_game, while any other shell ends as a loss.
 */
using UnityEngine;
using System.Collections.Generic;

public class SHELL_MANAGER : MonoBehaviour{
	
	public int state = 0; // 0 - nezobrazovat ziadne skrupinky
	public int timer = 0;
	
	public bool started = false;
	
	/// <summary>
	/// Indexes 0, 1 and 2 are the left, middle and right slots. Entries are reordered on each swap,
	/// so an index names a slot, not a fixed shell.
	/// </summary>
	public List<GameObject> shells_list; // obrazky skrupinok
	
	/// <summary>
	/// Local x positions of the three slots, matched to indexes 0, 1 and 2.
	/// </summary>
	private float pos1 = -4.59f;
	private float pos2 = 0f;
	private float pos3 = 4.59f;
	
	/// <summary>
	/// bb1 and bb2 hold the previously swapped pair so that tick can avoid repeating it, and -1
	/// means no swap has happened yet.
	/// </summary>
	public int bb1 = -1;
	public int bb2 = -1;
	
	public int aa1 = -1;
	public int aa2 = -1;
	
	int schuffle_count = 0;
	
	void Awake()
	{
		shells_list = new List<GameObject>();
		shells_list.Add( transform.Find("shell1").gameObject );
		shells_list.Add( transform.Find("shell2").gameObject );
		shells_list.Add( transform.Find("shell3").gameObject );
		
		
		Button.setAllButtonsInMainHangarActive("button_shell_1" , false );
		Button.setAllButtonsInMainHangarActive("button_shell_2" , false );
		Button.setAllButtonsInMainHangarActive("button_shell_3" , false );

		// The prize text is the stored risk level times the multiplier. end_game later parses this
		// text with int.Parse, so it must stay a plain integer.
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" + (PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_SHELLS_WIN_MULTIPLIER );

	}



	
	public void start_shuffle()
	{
		started = true;
		// Only shell2's FX_CONTINUITY is switched on here; the other shells are enabled when a
		// swap first reaches them.
		transform.Find("shell2").GetComponent<FX_CONTINUITY>().enabled = true;
		Button.setAllButtonsInMainHangarActive("button_shuffle" , false );

	}
	
	public void zobraz_volbu_skrupiniek()
	{
		shells_list[0].GetComponent<FX_CONTINUITY>().timer = 20;
		shells_list[1].GetComponent<FX_CONTINUITY>().timer = 20;
		shells_list[2].GetComponent<FX_CONTINUITY>().timer = 20;
		shells_list[0].GetComponent<FX_CONTINUITY>().state = 1;
		shells_list[1].GetComponent<FX_CONTINUITY>().state = 1;
		shells_list[2].GetComponent<FX_CONTINUITY>().state = 1;
		Button.setAllButtonsInMainHangarActive("button_shell_1" , true );
		Button.setAllButtonsInMainHangarActive("button_shell_2" , true );
		Button.setAllButtonsInMainHangarActive("button_shell_3" , true );
	}
	
	/// <param name="i">prva skrupinka na vymenu s druhou</param>
	/// <param name="j">druha skrupinka na vymenu s prvou</param>
	public void switch_two_shells(int i, int j)
	{
		// The swap count rises first, so FixedUpdate sees the new total on its next step.
		schuffle_count++;
		
		GameObject.Find("shell_ball").GetComponent<SpriteRenderer>().enabled = false;
		
		// The objects are captured before the list swap: shell_obj1 was in slot i and moves to
		// slot j, and shell_obj2 does the reverse.
		GameObject	shell_obj1 = shells_list[i];
		GameObject	shell_obj2 = shells_list[j];
		
		// Swapping the list entries keeps each index naming the shell that will stand in that
		// slot.
		GameObject  temp_shell_obj2 = shells_list[i];
		shells_list[i] = shells_list[j];
		shells_list[j] = temp_shell_obj2;
		
		// vrch a spodok karty
		for(int k =0; k<3 ; k ++)
			shells_list[k].transform.localPosition = ALL.newVector3( shells_list[k].transform.localPosition.x , shells_list[k].transform.localPosition.y , -0.7f + Random.Range(-0.35f,0.35f) );
		
		
		
		shell_obj1.GetComponent<FX_CONTINUITY>().enabled = true;
		shell_obj2.GetComponent<FX_CONTINUITY>().enabled = true;
		
		shell_obj1.GetComponent<FX_CONTINUITY>().timer = 0;
		shell_obj1.GetComponent<FX_CONTINUITY>().state = 0;
		shell_obj2.GetComponent<FX_CONTINUITY>().timer = 0;
		shell_obj2.GetComponent<FX_CONTINUITY>().state = 0;
		
		shell_obj1.GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 5;
		shell_obj1.GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 10;
		shell_obj2.GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 5;
		shell_obj2.GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 10;
		
		shell_obj1.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[0] = 3;
		shell_obj1.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[1] = 3;
		shell_obj2.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[0] = 3;
		shell_obj2.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[1] = 3;
		
		// Slot indexes map to x: 0 to pos1, 1 to pos2 and 2 to pos3.
		float temp_i = 0;
		float temp_j = 0;
		
		if( i == 0 )
			temp_i = pos1;
		if( i == 1 )
			temp_i = pos2;
		if( i == 2 )
			temp_i = pos3;
		
		if( j == 0 )
			temp_j = pos1;
		if( j == 1 )
			temp_j = pos2;
		if( j == 2 )
			temp_j = pos3;
		
		
		
		// Both shells first go to the midpoint between the two slots, one high at y 2.25 and one
		// low at y -1.25 so they pass one above the other, then settle at y 0.25. Example: i = 0
		// and j = 2 give midpoint 0, shell_obj1 ends at x 4.59 and shell_obj2 at x -4.59.
		shell_obj1.GetComponent<FX_CONTINUITY>().list_of_positions[0] = new Vector3( ( temp_i + temp_j ) / 2 ,  2.25f , -0.7f  );
		shell_obj1.GetComponent<FX_CONTINUITY>().list_of_positions[1] = new Vector3( temp_j , 0.25f , -0.7f  );
		shell_obj2.GetComponent<FX_CONTINUITY>().list_of_positions[0] = new Vector3( ( temp_i + temp_j ) / 2 , - 1.25f , -0.7f  );
		shell_obj2.GetComponent<FX_CONTINUITY>().list_of_positions[1] = new Vector3( temp_i , 0.25f , -0.7f  );
	}
	
	void FixedUpdate()
	{
		if( started == true )
		{
			// timer counts fixed steps. Ticks start after step 100 and come every 10 steps, at
			// 110, 120 and so on, until 25 swaps are done.
			if(schuffle_count < 25)
			{
				timer ++;
				
				if(timer > 100)
				{
					if(timer % 10 == 0)
						tick();
				}
				
			}
			else
			{
				// Clearing started stops further ticks and makes this Invoke run only once.
				Invoke("zobraz_volbu_skrupiniek" , 0.4f);
				started = false;
			}
		}
	}
	
	public void tick()
	{
		// aa1 is 0 or 1, and aa2 is aa1 plus 1 or 2, modulo 3, so the two slots always differ.
		// Example: aa1 = 1 with an offset of 2 gives aa2 = 0.
		aa1 = Random.Range( 0 , 2 );
		aa2 = ( aa1 + Random.Range( 1 , 3 ) ) % 3;
		
		// If the pair matches the last swap in either order, tick draws again by calling itself.
		if( ( ( aa1 == bb1 && aa2 == bb2 ) || ( aa1 == bb2 && aa2 == bb1 ) ) )
		{
			tick();
			return;
		}
		
		bb1 = aa1;
		bb2 = aa2;
		
		switch_two_shells( aa1 , aa2 );
		
	}
	
	/// <summary>
	/// num is the zero-based slot picked. Its button stays visible but loses its collider and is
	/// tinted (3 black + white) / 4, which is RGB 0.25 with alpha 1.
	/// </summary>
	public void choose_win( int num )
	{
		Button.setAllButtonsInMainHangarActive("button_shell_1" , false );
		Button.setAllButtonsInMainHangarActive("button_shell_2" , false );
		Button.setAllButtonsInMainHangarActive("button_shell_3" , false );
		
		Button.setAllButtonsInMainHangarActive("button_shell_" + (num+1)  , true );
		Button.setAllCollidersActive("button_shell_" + (num+1)  , false );
		GameObject.Find("button_shell_" + (num+1) ).GetComponent<SpriteRenderer>().color = (Color.black*3+Color.white)/4;
		
		// The picked shell rises to y 2.18 and comes back to 0.25 at its current x, with both
		// state timers set to 100.
		shells_list[ num ].GetComponent<FX_CONTINUITY>().enabled = true;
		shells_list[ num ].GetComponent<FX_CONTINUITY>().timer = 0;
		shells_list[ num ].GetComponent<FX_CONTINUITY>().state = 0;
		shells_list[ num ].GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 100;
		shells_list[ num ].GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 100;
		
		shells_list[ num ].GetComponent<FX_CONTINUITY>().list_of_positions[0] = new Vector3( shells_list[num].transform.localPosition.x , 2.18f , -0.7f );
		shells_list[ num ].GetComponent<FX_CONTINUITY>().list_of_positions[1] = new Vector3( shells_list[num].transform.localPosition.x , 0.25f , -0.7f );
		
		// Only the object's name decides the win, whatever slot shell2 now occupies. A win ends
		// after 1.6 seconds and a loss after 1.2 seconds.
		if( shells_list[ num ].name == "shell2" )
		{
			GameObject.Find("shell_ball").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("shell_ball").transform.position = ( shells_list[ num ].transform.position - new Vector3(0,0.5f,-0.5f));
			GameObject.Find("shell_ball").transform.Find("fx").GetComponent<scale_by_state>().state = 1;
			Invoke("end_game_suc_delayed", 1.6f );
		}
		else
		{
			Invoke("end_game_suc_failed" , 1.2f );
		}
	}
	
	public void end_game_suc_delayed()
	{
		end_game( true );
	}
	
	public void end_game_suc_failed()
	{
		end_game( false );
	}
	


	/// <summary>
	/// On success, the win text is parsed back to an int and added to the stored money, and then
	/// the money display refreshes. Both outcomes enable colorGoTo_all_sprites_inside on
	/// SHELL_GAME.
	/// </summary>
	public void end_game( bool successfull = false )
	{
		if ( successfull )
		{
			ALL.FX_MANAGER_LINK.shell_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.shell_game_reward_fx_cislo = GameObject.Find("win_txt").GetComponent<TextMesh>().text;
			PlayerPrefs.SetInt( "money" , PlayerPrefs.GetInt("money") + ( int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text ) ) );
			SLOTS.refresh_money();
			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
			SOUND_MANAGER.play_sound("CHEER_small" + Random.Range(1,4) , 1f );
		}
		else
		{
			SOUND_MANAGER.play_sound("CHEER_fail1" , 1f );
		}
		
		GameObject.Find("SHELL_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}
	
}

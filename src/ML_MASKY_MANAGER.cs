/*
 * Runs a pick-a-box bonus round: each choose_box call either costs one of three lives or pays a
 * random island reward into a running total. The round ends through end_game, as a failure once
 * the last life is lost or as a success once total_openings_maximum boxes are opened with lives
 * left, and only the success path can add the total to the "money" PlayerPrefs key. choose_box,
 * pochvala and end_game all restart the same megaline_text_0 banner, so whichever runs last
 * decides its text.
 */
using UnityEngine;

public class ML_MASKY_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Scales the payout in end_game; it starts at 1 and no code here changes it, so the payout
    /// equals total_money_win_so_far.
    /// </summary>
    float total_multiplier_win_so_far=1; 
    int total_money_win_so_far=0;
    int total_openings_count=0;
    public int total_openings_maximum=12;
    int life=3;
    bool death_symbol_found=false;
    string[] texty={
     "MORE\nSHOPPING!",
     "SHINY\nSTUFF..",
     "FIT FOR\nMY CLOSET.",
     "BEST FIR\nFOR ME..",
     "FIND\nMORE?",
     "I LIKE\nTHIS ONE.",
    };

    public bool opened_second_chest=false;

    public Sprite[] island_sprites;
    /// <summary>
    /// island_sprites, island_rewards and island_scales are read with one shared random index, so
    /// the reward and scale arrays need at least as many entries as island_sprites.
    /// </summary>
    public int[] island_rewards;
    public float[] island_scales;
    public Sprite skull;
    public Sprite vulcano;

    
    public void choose_box(GameObject obj)
    {
      
        if (total_openings_count<total_openings_maximum)
        if (!death_symbol_found && life>0)
        {

            // Random.Range with ints excludes its maximum, so it returns 0 to 99 and 40 of those
            // values, a 40% chance, cost a life.
            if (Random.Range(0,100)<40) //death fx
            {

                // The icon is found by the current life before the decrement below, so with 3
                // lives p_life3 is hidden first, then p_life2, then p_life1; moving life-- above
                // these lines would look up p_life0 on the last loss.
                GameObject.Find("p_life"+life.ToString()).GetComponent<SpriteRenderer>().enabled=false;
                Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab,obj.transform.position,Quaternion.identity);
                Instantiate(ALL.SLOTS_LINK.red_boom_explosion_smaller2,GameObject.Find("p_life"+life.ToString()).transform.position,Quaternion.identity);

                obj.GetComponent<SpriteRenderer>().sprite=vulcano;
                obj.transform.localScale=Vector3.one*1.4f;
                obj.transform.localPosition+=ALL.newVector3(0,0.35f,0);
                obj.GetComponent<levitovanie>().enabled=false;

                 SOUND_MANAGER.play_sound("explosion");
                 SOUND_MANAGER.play_sound("CHEER_fail1");

                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled=true;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer=0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state=0; 
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text="THAT IS\nNO MASK!";
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color=Color.red;
                life--;
                if (life==0)
                {
                    end_game();
                }


            }
            else
            {
                SOUND_MANAGER.play_sound("yeah");
                ALL.pom_int=Random.Range(0,island_sprites.Length-0);
                obj.GetComponent<SpriteRenderer>().sprite=island_sprites[ALL.pom_int];
                obj.transform.localScale=Vector3.one*island_scales[ALL.pom_int];
                obj.GetComponent<levitovanie>().enabled=false;
             
                //ukaz final reward fx
                GameObject fx=Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab_with_only_bigger_fx,new Vector3(obj.transform.position.x,obj.transform.position.y,-80.5f),Quaternion.identity);
                fx.GetComponent<TextMesh>().text="+"+island_rewards[ALL.pom_int].ToString()+"\n";
                fx.GetComponent<SelfDestroyTimer>().odpocet=450;
                fx.GetComponent<UpAndFade>().alpha_multiply=0.8f;
                fx.GetComponent<UpAndFade>().move_up=0.01f;
                fx.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize=350;
                fx.GetComponent<UpAndFade>().GetComponent<TextMesh>().color=(Color.yellow*7+Color.red)/8;

                // e.g. rewards of 50 and then 120 leave 170 here, which pirate_win_txt shows
                // below.
                total_money_win_so_far+=island_rewards[ALL.pom_int];

                Instantiate(ALL.SLOTS_LINK.blue_boom_water,obj.transform.position,Quaternion.identity);
                pochvala();
            }

            GameObject.Find("pirate_win_txt").GetComponent<TextMesh>().text=total_money_win_so_far.ToString("");

            total_openings_count++;
            // The life check keeps end_game from running twice when the final opening also took
            // the last life and already ended the round above.
            if (total_openings_count>=total_openings_maximum)
            if (life>0)
            {
                end_game(true);
            }
        }

        // While the round continues, buttons get a 50 delay and, from the first opening on,
        // button_end_dark is passed false; end_game passes true with a 250 delay.
        if (life>0 && total_openings_count<total_openings_maximum)
        {
            Button.min_time_to_press_any_button_again=50;
            if (total_openings_count>0)
            {
                Button.setAllButtonsInMainHangarActive("button_end_dark",false);
            }
        }
        
    }

    public void pochvala()
    {
                // The life-loss branch of choose_box does not set list_of_state_timer, so it
                // reuses the 60s stored here by the last pochvala.
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled=true;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer=0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state=0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[0]=60;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[1]=60;
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text=texty[Random.Range(0,texty.Length)];
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color=Color.black;
    }

    public void death()
    {
        // Places the large jackpot effect under the round's root at a random local spot, x from
        // -9.6 to 8.6 and y between -2 and -1, at depth -50.3.
        ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.reward_jackpot_velky_prefab).gameObject;
        ALL.pom_obj.transform.parent=GameObject.Find("MEGALINIA_EVENT_MASKY_GAME").transform;
        ALL.pom_obj.transform.localPosition=ALL.newVector3(Random.Range(-9.6f,8.6f),Random.Range(-1f,-2f),-50.3f);   
    }

    public void death2()
    {
            GameObject.Find("MEGALINIA_EVENT_MASKY_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled=true;  
    }

    public void end_game(bool successfull=false)
    {
            Button.min_time_to_press_any_button_again=250;  
            Button.setAllButtonsInMainHangarActive("button_end_dark",true);  
       
        // A failure, or any call once no lives remain, takes this branch, even with successfull
        // true.
        if ((!successfull)||(life<=0))
        {           
            // Three death effects 0.2 s apart, then death2 at 1.8 s; Invoke finds these methods by
            // name, so renaming them stops the calls without a compile error.
            Invoke("death",0f);
            Invoke("death",0.2f);
            Invoke("death",0.4f);
            Invoke("death2",1.8f);

            //megaline cele na den
            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled=true;
            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer=0;
            GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state=0; 
            GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text="3 WITCHES!";
            GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color=Color.red;
        }
        else
        {
            // The product is truncated to int when saved, e.g. 170 * 1 adds 170 coins; a zero
            // total skips the payout and only plays the fail cheer.
            if (total_money_win_so_far*total_multiplier_win_so_far>0)
            {
                ALL.FX_MANAGER_LINK.megaline_game_reward_fx=true;    
                ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo=(total_money_win_so_far*total_multiplier_win_so_far).ToString();         
                 PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+(int)(total_money_win_so_far*total_multiplier_win_so_far));
                ALL.FX_MANAGER_LINK.mince_spread_zo_stredu=true;            
                SLOTS.refresh_money();
                SOUND_MANAGER.play_sound("CHEER_small"+Random.Range(1,4).ToString());
                
                //megaline
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled=true;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer=0;
                GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state=0; 
                GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text="MASQUARADE\nMASKS FOR ME!";

            }else
            SOUND_MANAGER.play_sound("CHEER_fail1");

            // Both outcomes of a finished round enable the root's colour change and call pochvala,
            // which puts a random praise line on megaline_text_0.
            GameObject.Find("MEGALINIA_EVENT_MASKY_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled=true;  
            pochvala();
        }

    }



    public void delayed_extra_chest()
    {
        // Half of the calls, 0 to 99 below 50, blur the screen and set ACTION_EXTRA_CHEST to state
        // 1; the other half end the round as a failure.
        if (Random.Range(0,100)<50)
        {
             ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur=true;
             GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state=1;

        }else
        {
              end_game(false);
        }
    }




}

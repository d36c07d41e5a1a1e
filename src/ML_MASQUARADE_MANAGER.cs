/*
 * Runs a five-round mask guessing game: each round the player picks one of three mask buttons, a
 * mask is drawn at random, a hit moves on and a miss ends the game. farba_vybrana starts a round,
 * increments state and queues timed effects through Invoke by name; FixedUpdate then waits for
 * that round's CARD_DECK object to be destroyed, calls vyhra_showed to highlight the prize row and
 * rebuild the options, and either advances or calls end_game. obj and _obj carry the pending card
 * from farba_vybrana to FixedUpdate, and cards2 holds the offered masks for both the buttons and
 * the draw. A hit in round five pays the vyhry_txt5 amount into the "money" PlayerPrefs key.
 */
using System.Collections.Generic;
using UnityEngine;

public class ML_MASQUARADE_MANAGER : MonoBehaviour
{
    private void Start() 
    {
        // Deck and decoy sprites are drawn independently from all of cards, so the same sprite can
        // appear more than once.
        for (int i=1;i<=5;i++)
        {
             GameObject.Find("CARD_DECK_"+i.ToString()).GetComponent<SpriteRenderer>().sprite=cards[Random.Range(0,cards.Length)];
        }

        for (int i=1;i<=7;i++)
        {
             GameObject.Find("FAKE_MASK"+i.ToString()).GetComponent<SpriteRenderer>().sprite=cards[Random.Range(0,cards.Length)];
        }

        GameObject.Find("masquarade_text_0").GetComponent<FX_CONTINUITY>().enabled=true;
        
        set_mask_options();
        
    }


    /// <summary>
    /// Rounds started so far, 0 to 5; farba_vybrana increments it before any queued effect runs, so
    /// _choose, _choose2, _choose3 and vyhra_showed see the round number starting at 1.
    /// </summary>
    public int state=0;
    /// <summary>
    /// Needs at least seven entries, since set_mask_options copies cards[0] to cards[6].
    /// </summary>
    public Sprite [] cards;
    /// <summary>
    /// The CARD_DECK object of the round in progress; _obj is true while FixedUpdate should watch
    /// it.
    /// </summary>
    GameObject obj;
    bool _obj=false;

string[] texty={
     "YEAAAH\nMY MASK!",
     "COOL MASK \nLOVE IT!",
     "YOU FOUND\nMY MASK!",
     "NOT MINE\nBUT OK.",
     "YOU FOUND\nMY MASK!",
    };


    /// <summary>
    /// The three masks offered on the buttons; the draw in farba_vybrana may shrink it to two until
    /// vyhra_showed rebuilds it.
    /// </summary>
    List<Sprite> cards2;


    public void set_mask_options()
    {
        // Removing four of the first seven cards leaves three in their original order, and the two
        // coin-flip swaps reorder them, e.g. A..G keeping B, E, F becomes E, B, F after the first
        // swap and E, F, B after the second.
        cards2=new List<Sprite>();
        for (int i=0;i<7;i++)
        {
            cards2.Add(cards[i]);
        }
        for (int i=0;i<4;i++)
        {
            cards2.RemoveAt(Random.Range(0,cards2.Count));
        }

        if (Random.Range(0,100)<50)
        {
            Sprite s=cards2[0];
            cards2[0]=cards2[1];
            cards2[1]=s;
        }
        if (Random.Range(0,100)<50)
        {
            Sprite s=cards2[2];
            cards2[2]=cards2[1];
            cards2[1]=s;
        }
                

        for (int i=1;i<=3;i++)
        {
        // button_pearl1 to 3 show cards2[0] to [2]; farba_vybrana reads the chosen sprite back
        // from these bg renderers.
        GameObject.Find("button_pearl"+i.ToString()).transform.Find("bg").GetComponent<SpriteRenderer>().sprite=cards2[i-1];
        }

    }


    /// <summary>
    /// farba is the button index 0 to 2 and picks which button's sprite counts as the selection.
    /// </summary>
    public void farba_vybrana(int farba)
    {
        last_selected_color=farba;

        // state still holds the count before this round, so round 1 uses CARD_DECK_1, the same
        // object the CARD_DECK_ plus state lookup after the increment below finds.
        if (state==0)        obj=GameObject.Find("CARD_DECK_1");
        if (state==1)        obj=GameObject.Find("CARD_DECK_2");
        if (state==2)        obj=GameObject.Find("CARD_DECK_3");
        if (state==3)        obj=GameObject.Find("CARD_DECK_4");
        if (state==4)        obj=GameObject.Find("CARD_DECK_5");
        _obj=true;

        //dark color
        ALL.pom_color=Color.black;
        ALL.pom_color.a=0.85f;
        // All three dark overlays and their colliders are switched on here and off again in
        // FixedUpdate once the card is gone; the chosen button then gets its light on and its dark
        // renderer off, while its dark collider stays enabled.
        GameObject.Find("button_pearl1_dark").GetComponent<SpriteRenderer>().color=ALL.pom_color;
        GameObject.Find("button_pearl2_dark").GetComponent<SpriteRenderer>().color=ALL.pom_color;
        GameObject.Find("button_pearl3_dark").GetComponent<SpriteRenderer>().color=ALL.pom_color;
        GameObject.Find("button_pearl1_dark").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("button_pearl1_dark").GetComponent<BoxCollider>().enabled=true;  
        GameObject.Find("button_pearl2_dark").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("button_pearl2_dark").GetComponent<BoxCollider>().enabled=true;  
        GameObject.Find("button_pearl3_dark").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("button_pearl3_dark").GetComponent<BoxCollider>().enabled=true;
        GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled=true;

        //ukaz highlight nad buttonom
        ALL.pom_color=Color.green;
        ALL.pom_color.a=0.75f;
        GameObject.Find("button_pearl1_light").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("button_pearl2_light").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("button_pearl3_light").GetComponent<SpriteRenderer>().enabled=false;


        s_selected=null;
        s_winned=null;

            if (farba==0)
            {
                s_selected=GameObject.Find("button_pearl1").transform.Find("bg").GetComponent<SpriteRenderer>().sprite; 
                GameObject.Find("button_pearl1_light").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("button_pearl1_dark").GetComponent<SpriteRenderer>().enabled=false;
            }
            else
            if (farba==1)
            {
                s_selected=GameObject.Find("button_pearl2").transform.Find("bg").GetComponent<SpriteRenderer>().sprite;
                GameObject.Find("button_pearl2_light").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("button_pearl2_dark").GetComponent<SpriteRenderer>().enabled=false;
            }
            else
            if (farba==2)
            {
                s_selected=GameObject.Find("button_pearl3").transform.Find("bg").GetComponent<SpriteRenderer>().sprite;               
                GameObject.Find("button_pearl3_light").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("button_pearl3_dark").GetComponent<SpriteRenderer>().enabled=false;
            }
      
        
        GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled=true;
       
        obj.GetComponent<FX_CONTINUITY>().enabled=true;

        state++;
        // A direct draw hits 1 time in 3; on a miss, Range(0,66)<33 is a 50% chance to drop that
        // mask and redraw from the two left, hitting half the time, so overall 1/3 + 2/3 * 1/2 *
        // 1/2 = 1/2.
        s_winned=cards2[Random.Range(0,cards2.Count)];
        if (s_winned!=s_selected)
        {
            if (Random.Range(0,66)<33)
            {
                // List.Remove drops the first entry equal to the drawn sprite, leaving cards2 at
                // two entries until set_mask_options runs again.
                cards2.Remove(s_winned);
                s_winned=cards2[Random.Range(0,cards2.Count)];
            }
        }
         print(s_winned.name+" = "+s_selected.name);
        //tahaj kartu na obj
        GameObject.Find("CARD_DECK_"+state.ToString()).GetComponent<SpriteRenderer>().sprite=s_winned;
        // In seconds: 1.5 cheer, 2 card effect and banner text, 2.5 current character set to
        // colour state 1, 3 next character set to 0 and, on a hit, the jackpot effect; renaming
        // any invoked method stops it without a compile error.
        Invoke("_choose",2f);
        Invoke("_choose2",2.5f);
        Invoke("_choose3",3f);

        if (s_winned!=s_selected)
        {
            Invoke("bad_choose",1.5f);
            Invoke("bad_choose2",2f);
        }
        else
        {
            Invoke("good_choose",1.5f);
            Invoke("good_choose2",2f);
            Invoke("good_choose3",3f);
        }

    }

    Sprite s_selected;
    Sprite s_winned;

    public void _choose()
    {
        // state is already incremented, so this enables destroyed_fx_animator on the card of the
        // round just played.
        if (state==1) GameObject.Find("CARD_DECK_1").GetComponent<destroyed_fx_animator>().enabled=true;
        if (state==2) GameObject.Find("CARD_DECK_2").GetComponent<destroyed_fx_animator>().enabled=true;
        if (state==3) GameObject.Find("CARD_DECK_3").GetComponent<destroyed_fx_animator>().enabled=true;
        if (state==4) GameObject.Find("CARD_DECK_4").GetComponent<destroyed_fx_animator>().enabled=true;
        if (state==5) GameObject.Find("CARD_DECK_5").GetComponent<destroyed_fx_animator>().enabled=true;
        
    }

    public void _choose2()
    {
        print("vypinam "+state.ToString());
        GameObject.Find("character"+state.ToString()).GetComponent<color_by_state>().state=1;
    } 

    public void _choose3()
    {
        print("zapinam "+state.ToString());
        if (state<5)
        GameObject.Find("character"+(state+1).ToString()).GetComponent<color_by_state>().state=0;
    } 
    public void bad_choose()
    {
        SOUND_MANAGER.play_sound("CHEER_fail1");
    }

    public void bad_choose2()
    {
        GameObject.Find("masquarade_text_0").GetComponent<FX_CONTINUITY>().enabled=true;
        GameObject.Find("masquarade_text_0").GetComponent<FX_CONTINUITY>().timer=0;
        GameObject.Find("masquarade_text_0").GetComponent<FX_CONTINUITY>().state=0;
        GameObject.Find("masquarade_text_0").transform.Find("txt").GetComponent<TextMesh>().text="THAT IS NOT\nMY MASK!";
        // Cancels the pending 3 s _choose3, so after a miss the next character's colour state is
        // not set to 0.
        CancelInvoke("_choose3");
    }

    public void good_choose()
    {
        SOUND_MANAGER.play_sound("CHEER_small"+Random.Range(1,4).ToString());
        
    }

    public void good_choose2()
    {
        GameObject.Find("masquarade_text_0").GetComponent<FX_CONTINUITY>().enabled=true;
        GameObject.Find("masquarade_text_0").GetComponent<FX_CONTINUITY>().timer=0;
        GameObject.Find("masquarade_text_0").GetComponent<FX_CONTINUITY>().state=0;
        GameObject.Find("masquarade_text_0").transform.Find("txt").GetComponent<TextMesh>().text=texty[Random.Range(0,texty.Length)];
    }

    public void good_choose3()
    {
        Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab,obj.transform.position,Quaternion.identity);
    }

    int last_farba_win;
    public void vyhra_showed()
    {
        // Sets all five prize rows to a grey of three parts white to one part black, then colours
        // the row for the current state; a miss also highlights its row before end_game runs.
        GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color=((Color.white*3)+Color.black)/4;
        GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color=((Color.white*3)+Color.black)/4;
        GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color=((Color.white*3)+Color.black)/4;
        GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color=((Color.white*3)+Color.black)/4;
        GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color=((Color.white*3)+Color.black)/4;

        if (state==1) GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color=(Color.yellow+Color.green)/2;else
        if (state==2) GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color=(Color.yellow+Color.green)/2;else
        if (state==3) GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color=(Color.yellow+Color.green)/2;else
        if (state==4) GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color=(Color.yellow+Color.green)/2;else
        if (state==5) 
        {
            GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color=(Color.yellow+Color.green)/2;
            
            //disable colors
            Button.setAllButtonsInMainHangarActive("button_stop_dark",false);
            GameObject.Find("button_pearl1_dark").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("button_pearl1_dark").GetComponent<BoxCollider>().enabled=true;  
            GameObject.Find("button_pearl2_dark").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("button_pearl2_dark").GetComponent<BoxCollider>().enabled=true;  
            GameObject.Find("button_pearl3_dark").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("button_pearl3_dark").GetComponent<BoxCollider>().enabled=true;
            GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled=true;

            //ukaz highlight nad buttonom
            GameObject.Find("button_pearl1_light").GetComponent<SpriteRenderer>().enabled=false;
            GameObject.Find("button_pearl2_light").GetComponent<SpriteRenderer>().enabled=false;
            GameObject.Find("button_pearl3_light").GetComponent<SpriteRenderer>().enabled=false;

            
        }

        GameObject.Find("masquarade_text_0").GetComponent<FX_CONTINUITY>().enabled=true;
        // Rebuilds cards2 with three fresh options, which also restores an entry removed by a
        // redraw.
        set_mask_options();

    }

    private void FixedUpdate()     
    {
        // obj==null also holds once Unity has destroyed the object, so this runs on the first
        // fixed step after the round's card is gone; clearing _obj keeps it to once per round.
        if (_obj==true)
        {   
            if (obj==null)
            { 
                _obj=false;
                GameObject.Find("button_cards_end").GetComponent<BoxCollider>().enabled=true;  
                GameObject.Find("button_pearl1_dark").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("button_pearl1_dark").GetComponent<BoxCollider>().enabled=false;  
                GameObject.Find("button_pearl2_dark").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("button_pearl2_dark").GetComponent<BoxCollider>().enabled=false;  
                GameObject.Find("button_pearl3_dark").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("button_pearl3_dark").GetComponent<BoxCollider>().enabled=false;

         


                //ukaz highlight nad buttonom
                GameObject.Find("button_pearl1_light").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("button_pearl2_light").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("button_pearl3_light").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled=false;  
                GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled=false;
                vyhra_showed();

                // Only a hit in round 5 wins and a miss in any round loses; a hit before round 5
                // moves cards_selected to state, capped at 4.
                if (state==5 && s_winned==s_selected)
                {
                  SOUND_MANAGER.play_sound("CHEER_small"+Random.Range(1,4).ToString());
                  // Calls end_game on the first ML_MASQUARADE_MANAGER found in the scene.
                  FindObjectOfType<ML_MASQUARADE_MANAGER>().end_game(true);
                }
                else   
                if (s_winned!=s_selected)
                {
                    SOUND_MANAGER.play_sound("CHEER_fail1");
                FindObjectOfType<ML_MASQUARADE_MANAGER>().end_game(false);
                }
                else
                {
                     GameObject.Find("cards_selected").GetComponent<goTo2>().state=UnityEngine.Mathf.Min(4,state);    
                }
                
            }

        }

    }

 
    int last_selected_color=-1;



    public void end_game(bool successfull=false)
    {   

       
       
        if (successfull)
        {
        ALL.FX_MANAGER_LINK.megaline_game_reward_fx=true;               
        // vyhry_txt for the current state must parse as a plain int; ADD_DOTS_TO_MONEY formats
        // only the displayed figure, while the raw parsed amount is added to "money".
        ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo=SLOTS.ADD_DOTS_TO_MONEY(int.Parse(GameObject.Find("vyhry_txt"+state.ToString()).GetComponent<TextMesh>().text)).ToString();

        PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+int.Parse(GameObject.Find("vyhry_txt"+state.ToString()).GetComponent<TextMesh>().text));
        SLOTS.refresh_money();
        ALL.FX_MANAGER_LINK.mince_spread_zo_stredu=true;
        SOUND_MANAGER.play_sound("CHEER_small"+Random.Range(1,4).ToString());
        }else
        {
        SOUND_MANAGER.play_sound("CHEER_fail1");
        }

        // Both outcomes start the particles and the root colour change, disable button_cards_end
        // and switch on all dark overlays with colliders plus button_stop_dark.
        GameObject.Find("particle_rubiny").GetComponent<particles_size_by_state>().enabled=true;        
        GameObject.Find("MEGALINIA_EVENT_MASQUARADE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled=true;  

        GameObject.Find("button_cards_end").GetComponent<BoxCollider>().enabled=false;  
        GameObject.Find("button_pearl1_dark").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("button_pearl1_dark").GetComponent<BoxCollider>().enabled=true;  
        GameObject.Find("button_pearl2_dark").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("button_pearl2_dark").GetComponent<BoxCollider>().enabled=true;  
        GameObject.Find("button_pearl3_dark").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("button_pearl3_dark").GetComponent<BoxCollider>().enabled=true;
        GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled=true;  
        GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled=true;


    }




}

/*
 * Runs a five-round colour-guessing bonus game. Start deals five random card values and shows each
 * one under its deck. farba_vybrana takes a guess for the current round, and FixedUpdate finishes
 * that round once the round's deck object has gone. The field state counts the guesses made, and
 * every method shares it: it picks the deck to reveal, the prize row to highlight and the prize to
 * pay. A guess is right when the card value's parity equals the chosen colour. A wrong guess ends
 * the game as a loss; reaching state 6 ends it as a win; otherwise the selection marker moves on.
 * end_game pays the highlighted prize into the saved money total and locks the buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System;

public class ML_EGYPTPHARAONS_MANAGER : MonoBehaviour
{

    /// <summary>
    /// Guesses made so far: 0 before the first guess. After a guess it is the 1-based round just
    /// played, which picks CARD_DECK_, vyhry_txt and farby entries.
    /// </summary>
    public int state;
    /// <summary>
    /// Indexed by the values in farby, so it needs at least four sprites.
    /// </summary>
    public Sprite[] cards;
    /// <summary>
    /// Five card values in 0..3, one per deck. For a guess, only their parity (value % 2) matters.
    /// </summary>
    public List<int> farby;
    /// <summary>
    /// Deck being revealed for the current guess. FixedUpdate waits for it to compare equal to
    /// null.
    /// </summary>
    GameObject obj;
    /// <summary>
    /// Marks a reveal in progress, so FixedUpdate handles each gone deck once even though obj stays
    /// null afterwards.
    /// </summary>
    bool _obj;

    /// <summary>
    /// Colour of the latest guess, -1 until the first one. It is compared with a card's parity, so
    /// only 0 or 1 can ever match.
    /// </summary>
    int last_selected_color = -1;

    /// <summary>
    /// Praise lines that pochvala picks from at random; each \n splits a line into two rows.
    /// </summary>
    string[] texty = { "RIGHT\nTABLET", "HOLLOWED\nLUCK", "PERFECT\nCHOICE", "OH MY..\nNICE!", "LUCKY\nGUESS?", "FORTUNE\nTABLET" };

    // Use this for initialization
    void Start()
    {

        farby = new List<int>();


        for (int i = 0; i < 5; i++)
        {
            // The integer overload of Range excludes its upper bound, so each value is 0, 1, 2 or
            // 3.
            farby.Add(UnityEngine.Random.Range(0, 4));


            // Deck n shows cards[farby[n-1]] as its hidden face.
            GameObject.Find("CARD_DECK_" + (1 + i)).transform.Find("undercard").GetComponent<SpriteRenderer>().sprite = cards[farby[i]];
        }
    }


    /// <summary>
    /// Takes a colour guess (0 or 1) for round state+1. It starts that deck's reveal and increments
    /// state. It then schedules praise or a scold 1.3 s later, and leaves the outcome to
    /// FixedUpdate.
    /// </summary>
    public void farba_vybrana(int farba)
    {
        last_selected_color = farba;

        // state 0..4 maps to CARD_DECK_1..5; any other state leaves obj as it was.
        if (state == 0)
        {

            obj = GameObject.Find("CARD_DECK_1");


        }
        else if (state == 1)
        {

            obj = GameObject.Find("CARD_DECK_2");



        }
        else if (state == 2)
        {


            obj = GameObject.Find("CARD_DECK_3");




        }
        else if (state == 3)
        {

            obj = GameObject.Find("CARD_DECK_4");



        }
        else if (state == 4)
        {


            obj = GameObject.Find("CARD_DECK_5");



        }

        // Armed here and disarmed in FixedUpdate after the deck is gone.
        _obj = true;


        // The overlay over the chosen button gets alpha 0.35 and the other gets 0.9, so the chosen
        // one shows through more. Any value other than 0 is handled like 1. ALL.pom_color is a
        // scratch Color: Color is a struct, so it is read, its alpha changed, then written back.
        if (farba == 0)
        {

            ALL.pom_color = GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color;
            ALL.pom_color.a = 0.35f;
            GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

            ALL.pom_color = GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color;
            ALL.pom_color.a = 0.9f;
            GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;



        }
        else
        {

            ALL.pom_color = GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color;
            ALL.pom_color.a = 0.9f;
            GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

            ALL.pom_color = GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color;
            ALL.pom_color.a = 0.35f;
            GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;


        }



        // The dark overlays and their colliders stay on until FixedUpdate turns them off after the
        // reveal.
        GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_black_dark").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = true;

        // Starts the deck's reveal effect; FixedUpdate acts only once this object has gone.
        obj.GetComponent<FX_CONTINUITY>().enabled = true;

        // Incremented before the test so farby[state - 1] is this round's card. Example: at state
        // 0 with guess 1 and farby[0] = 3, state becomes 1, 3 % 2 = 1 matches, and good_choose is
        // queued.
        state++;


        if (farby[state - 1] % 2 != last_selected_color)
        {
            Invoke("bad_choose", 1.3f);
        }
        else
        {
            Invoke("good_choose", 1.3f);
        }

    }


    /// <summary>
    /// Invoked 1.3 s after a wrong guess: plays the fail sound and shows the scold banner.
    /// </summary>
    public void bad_choose()
    {

        SOUND_MANAGER.play_sound("CHEER_fail1", 1);


        pokarhanie();

    }

    /// <summary>
    /// Invoked 1.3 s after a right guess. Range(1, 4) picks sound suffix 1, 2 or 3. It spawns the
    /// jackpot prefab at ALL.newVector3(2, 1, -50) and shows praise.
    /// </summary>
    public void good_choose()
    {

        SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 1);


        GameObject spawned = Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, ALL.newVector3(2, 1, -50), new Quaternion()) as GameObject;


        pochvala();

    }

    /// <summary>
    /// Restarts the effect on megaline_text_0 from timer 0 and state 0, with 50 for each of its
    /// first two state timers, then shows a random texty line in black.
    /// </summary>
    public void pochvala()
    {

        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 50;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 50;
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = texty[UnityEngine.Random.Range(0, texty.Length)];
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.black;



    }

    /// <summary>
    /// Same banner restart as pochvala, but with a fixed message in red.
    /// </summary>
    public void pokarhanie()
    {

        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().enabled = true;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().timer = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().state = 0;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 50;
        GameObject.Find("megaline_text_0").GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 50;
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().text = "STAY\nPOSITIVE";
        GameObject.Find("megaline_text_0").transform.Find("txt").GetComponent<TextMesh>().color = Color.red;



    }




    /// <summary>
    /// Ends the game. A success pays the prize of row state; either way the game object fades and
    /// the red, black and end buttons stop taking clicks.
    /// </summary>
    public void end_game(bool successfull = false)
    {

        if (successfull)
        {
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx = true;
            // The prize is the integer text of row vyhry_txt{state}. int.Parse throws if that text
            // is not a plain integer.
            ALL.FX_MANAGER_LINK.megaline_game_reward_fx_cislo = "" + SLOTS.ADD_DOTS_TO_MONEY(int.Parse(GameObject.Find("vyhry_txt" + state).GetComponent<TextMesh>().text));

            // PlayerPrefs.GetInt returns 0 for a key never set, so the first win starts the saved
            // total from zero.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt" + state).GetComponent<TextMesh>().text));
            SLOTS.refresh_money();

            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;

            SOUND_MANAGER.play_sound("CHEER_small" + UnityEngine.Random.Range(1, 4), 1);
        }
        else
        {

            SOUND_MANAGER.play_sound("CHEER_fail1", 1);

        }



        // Builds the name of the game object to fade. Suffixes are tried in order 1 to 5 and the
        // first one found wins; if none exists, the bare name is looked up.
        ALL.pom_string4 = "MEGALINIA_EVENT_EGYPTPHARAOHS_GAME";

        if (GameObject.Find("MEGALINIA_EVENT_EGYPTPHARAOHS_GAME1") != null)
        {
            ALL.pom_string4 += "1";
        }
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTPHARAOHS_GAME2") != null)
        {
            ALL.pom_string4 += "2";
        }
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTPHARAOHS_GAME3") != null)
        {
            ALL.pom_string4 += "3";
        }
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTPHARAOHS_GAME4") != null)
        {
            ALL.pom_string4 += "4";
        }
        else if (GameObject.Find("MEGALINIA_EVENT_EGYPTPHARAOHS_GAME5") != null)
        {
            ALL.pom_string4 += "5";
        }


        GameObject.Find(ALL.pom_string4).GetComponent<colorGoTo_all_sprites_inside>().enabled = true;

        GameObject.Find("button_red").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("button_black").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("button_cards_end").GetComponent<BoxCollider>().enabled = false;

    }



    /// <summary>
    /// Greys every prize row, highlights row state, disables the buttons after the fifth round, and
    /// makes the next deck shine.
    /// </summary>
    public void vyhra_showed()
    {

        // Three parts white to one part black gives grey 0.75 with alpha 1.
        GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.white * 3 + Color.black) / 4;
        GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.white * 3 + Color.black) / 4;
        GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.white * 3 + Color.black) / 4;
        GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.white * 3 + Color.black) / 4;
        GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color = (Color.white * 3 + Color.black) / 4;

        if (state == 1)
        {
            // Average of yellow and green marks the prize currently held.
            GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;
        }
        else if (state == 2)
        {
            GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;
        }
        else if (state == 3)
        {
            GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;
        }
        else if (state == 4)
        {
            GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;
        }
        else if (state == 5)
        {
            GameObject.Find("vyhry_txt5").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2;

            // After the fifth guess no further colour choice is offered.
            Button.setAllButtonsInMainHangarActive("button_red_dark", false);
            Button.setAllButtonsInMainHangarActive("button_black_dark", false);
            Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
            Button.setAllButtonsInMainHangarActive("button_red", false);
            Button.setAllButtonsInMainHangarActive("button_black", false);
        }


        // State 1..4 makes the next deck, CARD_DECK_(state+1), shine as the one to guess.
        if (state == 1)
        {

            GameObject.Find("CARD_DECK_2").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;


        }
        else if (state == 2)
        {


            GameObject.Find("CARD_DECK_3").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;




        }
        else if (state == 3)
        {

            GameObject.Find("CARD_DECK_4").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;



        }
        else if (state == 4)
        {


            GameObject.Find("CARD_DECK_5").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;



        }



    }



    void FixedUpdate()
    {
        // Unity's == null is true once the deck object is destroyed, so this runs one step after
        // the reveal finishes.
        if (_obj && obj == null)
        {

            _obj = false;



            GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("button_black_dark").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = false;





            // Runs before the outcome checks, so the row is updated even on a loss.
            vyhra_showed();

            if (state == 6)//uhádol
            {
                GameObject.FindObjectOfType<ML_EGYPTPHARAONS_MANAGER>().end_game(true);
                return;
            }

            // Same parity test as in farba_vybrana, repeated here to choose between loss and
            // continuing.
            if (farby[state - 1] % 2 != last_selected_color)//neuhádol
            {
                SOUND_MANAGER.play_sound("CHEER_fail1", 1);

                GameObject.FindObjectOfType<ML_EGYPTPHARAONS_MANAGER>().end_game(false);
                return;
            }

            // Moves the selection marker, capped at 4: state 5 also sets 4.
            GameObject.Find("cards_selected").GetComponent<goTo2>().state = Mathf.Min(4, state);

        }
    }
}

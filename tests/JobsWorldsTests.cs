/*
 * Drives the real game the way a player does and checks what each action leaves behind. Each test
 * first starts the game with Host.Load, or with LoadSave for a save that already holds given
 * values. It then fires button actions or keys through Host.Click by their action strings. Finally
 * it checks PlayerPrefs, the static fields of Button and the others, and the state numbers of the
 * screen components, which it reaches through Of. The Scene base class gives every test its own
 * prefs file and starts it offline, so tests that need the internet switch reachability on
 * themselves. Many tests also require PlayerLoop.exceptions to be empty, so an exception thrown
 * during a frame fails the test even when every other check passes.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Slot worlds, menus, help, options, rating, exit and screenshot, run by their buttons from the start.
public class JobsWorldsTests : Scene
{
    // A scene object by its path ("NEW_MENU/subwindow") and one of its components.
    static T Of<T>(string path) where T : Component
    {
        // Only the first name is looked up scene-wide; each later name is looked up among the
        // children of the object before it. A name that is not found yields null, and the next
        // step then fails with an exception rather than an assertion.
        string[] names = path.Split('/');
        Transform t = GameObject.Find(names[0]).transform;
        foreach (string n in names.Skip(1)) t = t.Find(n);
        return t.GetComponent<T>();
    }

    // A later start from a save that differs from a new player's by these values.
    static void LoadSave(params (string key, int value)[] save)
    {
        // The first start writes a new player's save, so the values set next replace the new
        // player's values and do not lead to a second new-player setup.
        Host.Load();
        foreach (var kv in save) PlayerPrefs.SetInt(kv.key, kv.value);
        // Ending the loop closes the first session; the second Load then starts the game again
        // over the changed prefs, as a later start.
        PlayerLoop.End();
        Host.Load();
    }

    [Fact]
    public void A_locked_world_does_not_open_and_an_open_one_does()
    {
        Host.Load();
        Host.Click("open_world_5");
        // A new player has world 5 locked, so the tap prepares nothing and the setup string stays
        // empty.
        Assert.Equal("", Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP);
        Host.Click("open_world_0");
        // Only the leading part of the setup string is checked, so any keys that follow may change
        // without breaking the test.
        Assert.StartsWith("mapka_bg=0;sada_symbolov=0;", Button.CURRENT_PREPARED_WORLD_LEVEL_SETUP);
        Assert.True(Of<BoxCollider>("game_screen").enabled);
        Assert.Equal(0, Of<goTo2>("fake_loading").state);   // the loading screen has gone again
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Buying_the_next_locked_world_takes_its_price_and_opens_it()
    {
        Host.Load();
        // The new player's money is still the starting 4000 here.
        Host.Click("buy this world");   // the first tap shows the price to confirm
        Assert.Equal(4000, PlayerPrefs.GetInt("money"));
        Host.Click("buy this world");
        // The second tap charges 2000, taking 4000 down to 2000.
        Assert.Equal(2000, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("world_1[0]_unlocked_via_money"));
        Host.Click("open_world_1");
        Assert.Equal(1, PlayerPrefs.GetInt("world"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_map_button_opens_its_symbols_with_its_modes_only()
    {
        Host.Load();
        // A map button's action string is the world setup itself: the number after sada_symbolov
        // becomes the world, and the names listed in aktivne_bonusy switch on their MODE flags.
        Host.Click("mapka_bg=3;sada_symbolov=7;aktivne_bonusy=,bombs,double_lines;vypnute_bonusy=,");
        Assert.Equal(7, PlayerPrefs.GetInt("world"));
        Assert.True(Button.MODE_bombs && Button.MODE_double_lines);
        // A mode missing from aktivne_bonusy stays off.
        Assert.False(Button.MODE_lucky_777);
        // For set 7, the first symbol is expected at index 70 of item_sprites.
        Assert.Equal(ALL.SLOTS_LINK.item_sprites[70], Button.level_setup_symboly[0]);
    }

    [Fact]
    public void Return_to_menu_from_a_world_needs_the_internet_and_then_shows_the_casino()
    {
        Host.Load();
        Host.Click("open_world_0");
        // The Scene base class starts each test with no internet, so this first return is refused.
        Host.Click("return to menu");   // offline: the game asks for a connection and stays
        Assert.Equal(1, Of<scale_by_state>("ACTION_NO_INTERNET").state);
        Assert.True(Of<BoxCollider>("game_screen").enabled);
        // The same tap is repeated once the game is online.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Host.Click("return to menu");
        Assert.False(Of<BoxCollider>("game_screen").enabled);
        // With the game online, the world screen closes and the casino tab comes up: the subwindow
        // goes to state 1 and SCREEN_WORLDS to state 0.
        Assert.Equal(1, Of<goTo2>("NEW_MENU/subwindow").state);
        Assert.Equal(0, Of<goTo2>("SCREEN_WORLDS").state);
    }

    [Fact]
    public void Home_scrolls_the_lobby_back_to_its_start()
    {
        Host.Load();
        // The lobby is first moved off its start so the tap has something to undo.
        GameObject.Find("POSUV_SVETOV").transform.position = new Vector3(-30, 0, 0);
        Host.Click("home posuvnik");
        // A narrow range is checked rather than exactly 10, so the lobby only needs to have come
        // close to its start position.
        Assert.InRange(GameObject.Find("POSUV_SVETOV").transform.position.x, 9.9f, 10.1f);
    }

    [Fact]
    public void A_level_up_that_unlocks_a_world_offers_it_and_its_popup_opens_it()
    {
        // Level 4 is one below the level that unlocks world 1.
        LoadSave(("level", 4), ("spin_counter", 999));
        Host.Click("daily bonus 1");   // the daily bonus first: the level up waits for a calm screen
        Host.Click("close bonus");
        Host.Click("open_world_0");
        Host.Click("start spin");
        // The level up takes the level from 4 to 5.
        Host.Click("levelup");
        Assert.Equal(5, PlayerPrefs.GetInt("level"));
        // The popup's title sprite shows which world was unlocked, here slot_worlds[1].
        Assert.Equal(ALL.SLOT_WORLDS_MANAGER_LINK.slot_worlds[1], GameObject.FindGameObjectWithTag("new_world_unlocked").transform.Find("tittle").GetComponent<SpriteRenderer>().sprite);
        // The popup's button opens the unlocked world directly.
        Host.Click("new world unlocked bonus2");
        Assert.Equal(1, PlayerPrefs.GetInt("world"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Menu_tabs_show_one_screen_each_and_step_back_returns_to_the_title()
    {
        Host.Load();
        Host.Click("NEW_MENU_CASINO");
        // The tabs move the screens between two states: 0 for the screen in view and 1 for a
        // screen moved away. The subwindow works the other way round: it sits at 1 while any tab
        // is open.
        Assert.Equal(1, Of<goTo2>("NEW_MENU/subwindow").state);
        Assert.Equal("NEW_MENU_modes", Of<Button>("NEW_MENU/subwindow/bg_2").akciaPoKliknuti);
        Assert.Equal(0, Of<goTo2>("SCREEN_WORLDS").state);
        Host.Click("NEW_MENU_wheels");
        // Each tab sends the screen before it to 1 and brings its own screen to 0.
        Assert.Equal(new[] { 1, 0 }, new[] { Of<goTo2>("SCREEN_WORLDS").state, Of<goTo2>("SCREEN_WHEELS").state });
        Assert.Equal("1", Of<TextMesh>("SCREEN_WHEELS/counter_1/txt").text);   // the new player's one any-wheel spin
        Host.Click("NEW_MENU_CAMPAIGN_2");
        Assert.Equal(new[] { 1, 0 }, new[] { Of<goTo2>("SCREEN_WHEELS").state, Of<goTo2>("SCREEN_ACTIONS").state });
        // Step back returns to the title: the subwindow goes back to 0, the last tab's screen
        // leaves, and NM_1 scales up.
        Host.Click("STEP BACK");
        Assert.Equal(0, Of<goTo2>("NEW_MENU/subwindow").state);
        Assert.Equal(1, Of<goTo2>("SCREEN_ACTIONS").state);
        Assert.Equal(1, Of<scale_by_state>("NM_1").state);
    }

    [Fact]
    public void Modes_open_by_level_and_a_closed_one_does_not_open()
    {
        Host.Load();
        Host.Click("NEW_MENU_modes");
        // The modes screen comes into view.
        Assert.Equal(0, Of<goTo2>("SCREEN_MODES").state);
        Assert.True(Of<Button>("SCREEN_MODES/bg_1").enabled);
        Assert.False(Of<Button>("SCREEN_MODES/bg_2").enabled);   // needs level 5
        // A disabled button's action is still sent through Host.Click, to show that the action
        // itself is refused and the world stays 0.
        Host.Click(Of<Button>("SCREEN_MODES/bg_2").akciaPoKliknuti);
        Assert.Equal(0, PlayerPrefs.GetInt("world"));
        Host.Click(Of<Button>("SCREEN_MODES/bg_1").akciaPoKliknuti);
        // The level-free mode opens world 10.
        Assert.Equal(10, PlayerPrefs.GetInt("world"));
    }

    [Fact]
    public void A_collection_shows_the_worlds_in_its_own_order()
    {
        Host.Load();
        Host.Click("NEW_MENU_COLLECTION_3");
        // The collection number becomes the index used to reorder the worlds.
        Assert.Equal(3, SLOT_WORLDS_MANAGER.set_poprehadzuj_index);
        Assert.Equal(0, Of<goTo2>("SCREEN_WORLDS").state);
        int first = ALL.SLOT_WORLDS_MANAGER_LINK.namapuj_index(0);
        // A first mapped world other than 0 shows that the order differs from the plain one.
        Assert.NotEqual(0, first);
        // The first world button carries the action of the mapped world and not the action of
        // world 0.
        Assert.Equal("open_world_" + first, Of<Button>("SLOT_WORLDS_MANAGER/world_button_0").akciaPoKliknuti);
        Host.Click("open_world_" + first);
        Assert.Equal(first, PlayerPrefs.GetInt("world"));
    }

    [Fact]
    public void The_help_after_the_twentieth_spin_closes_by_its_button_and_sets_the_bet()
    {
        // With 19 spins already counted, the next spin is the twentieth.
        LoadSave(("spin_counter", 19));
        Host.Click("key Escape");   // the day's bonus window first
        Host.Click("open_world_0");
        Host.Click("start spin");
        Assert.True(GameObject.FindGameObjectWithTag("napoveda") != null);
        // The help window sets this flag when it appears.
        Assert.Equal(1, PlayerPrefs.GetInt("napoveda_change_bet"));
        Host.Click("close napoveda bet");
        Assert.True(GameObject.FindGameObjectWithTag("napoveda") == null);
        // Closing the help sets the bet to the current maximum and not to a fixed value.
        Assert.Equal(SLOTS.calculate_current_bet_maximum(), PlayerPrefs.GetInt("bet"));
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Options_switch_the_music_and_vibration_that_the_game_plays()
    {
        Host.Load();
        Host.Click("open options");
        Assert.Equal(1, Of<scale_by_state>("options_screen").state);
        // Music plays from the start.
        Assert.True(Of<AudioSource>("Soundtrack").isPlaying);
        // The vibration count is taken now, so that the next tap can be checked for adding one.
        int vibrations = AndroidVibration.VibrationManager.vibrations.Count;
        Host.Click("music");
        Assert.True(AndroidVibration.VibrationManager.vibrations.Count > vibrations);   // a tap vibrates
        // Music off is stored as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.False(Of<AudioSource>("Soundtrack").isPlaying);
        Assert.False(Of<SpriteRenderer>("options_screen/button_music_mute/on").enabled);
        Host.Click("vibration");
        // Vibration is stored the other way round: 1 means off. This is why the next tap adds no
        // vibration.
        Assert.Equal(1, PlayerPrefs.GetInt("vibration"));
        Assert.False(Of<SpriteRenderer>("options_screen/button_music_vibration/on").enabled);
        vibrations = AndroidVibration.VibrationManager.vibrations.Count;
        Host.Click("sounds");
        Assert.Equal(vibrations, AndroidVibration.VibrationManager.vibrations.Count);   // taps no longer vibrate
        Assert.Equal(0, PlayerPrefs.GetInt("sounds"));
        Host.Click("notifications");
        Assert.Equal(1, PlayerPrefs.GetInt("notifications"));
        Host.Click("close options");
        Assert.Equal(0, Of<scale_by_state>("options_screen").state);
    }

    [Fact]
    public void Options_open_the_games_page_and_the_credits_scroll_in_and_fade_out()
    {
        Host.Load();
        Host.Click("open options");
        // Console output is redirected only around the tap; the finally block restores it so that
        // later tests write to the real console again.
        var said = new StringWriter();
        var console = System.Console.Out;
        System.Console.SetOut(said);
        try { Host.Click("options facebook"); }
        finally { System.Console.SetOut(console); }
        // The page opened depends on Application.identifier, and opening it is recorded only as
        // console text.
        Assert.Contains("OpenURL: https://www.facebook.com/" + Application.identifier, said.ToString());

        Host.Click("options credits close");   // not open: its background catches no tap
        Assert.Equal(0, Of<credits_move_up>("credits_text").state);
        Host.Click("options credits open");
        // The credits have moved above their start position.
        Assert.True(Of<Transform>("credits_text").localPosition.y > Of<credits_move_up>("credits_text").start_pos.y);
        Assert.Equal(1, Of<SpriteRenderer>("credits_bg").color.a);
        Host.Click("options credits close");
        // Closing fades the background out and turns off its collider, so it stops catching taps.
        Assert.Equal(0, Of<SpriteRenderer>("credits_bg").color.a);
        Assert.False(Of<BoxCollider>("credits_bg").enabled);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // NEW_MENU_actions finds an owned bonus-game action by its picture; it plays once per blue timer.
    [Fact]
    public void The_actions_screen_offers_the_bonus_games_the_player_owns()
    {
        Host.Load();
        // An award index runs over the small, medium and landscape items and then the actions, in
        // that order. The action's place in RESORT_ACTIONS is therefore added to the total count
        // of the three lists before it.
        int item = Host.RESORT_SMALL + Host.RESORT_MEDIUM + Host.RESORT_LANDSCAPES + System.Array.FindIndex(Host.RESORT_ACTIONS, a => a[1] == "RA bonusgame 3");
        RESORT_MANAGER.AWARD_RESORT_ITEM(item);
        Host.Click("RA bonusgame 3");   // the screen is closed
        Assert.False(PlayerPrefs.HasKey("DateTime_CHECKER_CD_BLUE_y"));   // its timer never started
        Host.Click("NEW_MENU_actions");
        // Of the four action buttons, only bg_3 is enabled, because it holds the one bonus game
        // owned.
        Assert.Equal(new[] { false, false, true, false }, new[] { 1, 2, 3, 4 }.Select(i => Of<Button>("SCREEN_ACTIONS/bg_" + i).enabled));
        Assert.Equal("RA bonusgame 3", Of<Button>("SCREEN_ACTIONS/bg_3").akciaPoKliknuti);
        Host.Click("RA bonusgame 3");
        // The blue timer runs out about five hours from now; the lower bound allows up to a minute
        // already spent.
        Assert.InRange((ALL.load_date("DateTime_CHECKER_CD_BLUE") - ALL.DATETIME_NOW).TotalSeconds, 5 * 3600 - 60, 5 * 3600);
        // Playing the action moves the actions screen away.
        Assert.Equal(1, Of<goTo2>("SCREEN_ACTIONS").state);
        Host.Click("NEW_MENU_actions");
        Assert.False(Of<Button>("SCREEN_ACTIONS/bg_3").enabled);   // not again before its timer
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_service_code_gives_its_three_chests_once()
    {
        Host.Load();
        Host.Click("open options");
        Host.Click("options service code open");
        // The code entry window opens.
        Assert.Equal(1, Of<ALL_scale_by_state>("enter_cheat_code").state);
        Host.Click("type GU7C_877_PWS_77L");
        Host.Click("options service code enter");
        // Only the total of the three chest counters is checked, so how the three chests are split
        // among them is not fixed.
        Assert.Equal(3, PlayerPrefs.GetInt("OWNED_CHEST_1") + PlayerPrefs.GetInt("OWNED_CHEST_2") + PlayerPrefs.GetInt("OWNED_CHEST_3"));
        // A code that is accepted closes the window.
        Assert.Equal(0, Of<ALL_scale_by_state>("enter_cheat_code").state);
        Host.Click("open options");
        Host.Click("options service code open");
        Host.Click("type GU7C_877_PWS_77L");
        Host.Click("options service code enter");   // used: nothing more, the window stays
        Assert.Equal(3, PlayerPrefs.GetInt("OWNED_CHEST_1") + PlayerPrefs.GetInt("OWNED_CHEST_2") + PlayerPrefs.GetInt("OWNED_CHEST_3"));
        // A used code changes nothing: the chest total stays 3 and the window stays open.
        Assert.Equal(1, Of<ALL_scale_by_state>("enter_cheat_code").state);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void Five_stars_offer_the_store_and_the_rate_window_goes_up()
    {
        Host.Load();
        Host.Click("open options");
        Host.Click("options rate game");
        Assert.Equal(1, Of<goTo2>("rate_game_window").state);
        Host.Click("rate game star 5");
        Assert.Equal(5, PlayerPrefs.GetInt("GAME_RATED"));
        // Once a rating is given, the star colliders are turned off.
        Assert.False(Of<BoxCollider>("rate_game_window/star1").enabled);
        Host.Click("rate game star 1");   // the stars are off now
        Assert.Equal(5, PlayerPrefs.GetInt("GAME_RATED"));
        Host.Click("open google play for rate game");
        Assert.Equal(0, Of<goTo2>("rate_game_window").state);
        // Besides taking state 0, the window is checked to have actually moved up out of view.
        Assert.True(GameObject.Find("rate_game_window").transform.position.y > 5.6f);
    }

    [Fact]
    public void Online_after_a_hundred_spins_the_rate_window_comes_and_not_now_puts_it_off()
    {
        Host.Load();
        Host.Click("daily bonus 1");
        // The daily bonus is closed first, so that the rate window can come up.
        Host.Click("close bonus");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // 104 recorded spins is past the hundred that brings the rate window, but the window also
        // needs the internet.
        PlayerPrefs.SetInt("game_enter_spins", 104);
        // The loop runs 4200 frames, giving the window time to come in.
        PlayerLoop.Run(60 * 70);
        Assert.Equal(1, Of<goTo2>("rate_game_window").state);
        Host.Click("not rate game now");
        Assert.Equal(0, Of<goTo2>("rate_game_window").state);
        // Not now leaves the window's timer not ready, so the window does not come back straight
        // away.
        Assert.False(Of<DateTime_CHECKER>("rate_game_window").ready_to_action);
    }

    [Fact]
    public void Back_at_the_title_asks_to_exit_no_keeps_playing_and_yes_ends_the_game()
    {
        Host.Load();
        Host.Click("key Escape");   // the day's bonus window first
        Host.Click("key Escape");
        // With the bonus window gone, Escape at the title opens the exit window.
        Assert.Equal(1, Of<scale_by_state>("exit_okno").state);
        Host.Click("exit confirm no");
        Assert.Equal(0, Of<scale_by_state>("exit_okno").state);
        Host.Click("key Escape");   // asked again
        Host.Click("exit confirm yes");
        // Yes is recorded in PLAY_SEQUENCE at once, but the game does not quit at once.
        Assert.Contains("EXIT PRESSED", PlayerPrefs.GetString("PLAY_SEQUENCE"));
        Assert.False(PlayerLoop.quit);
        PlayerLoop.Run(3 * 60);   // five seconds after yes
        Assert.True(PlayerLoop.quit);
    }

    [Fact]
    public void Key_P_saves_a_screenshot()
    {
        Host.Load();
        // Files that existed before are listed first, so that only the file made by the tap is
        // counted.
        var before = Directory.GetFiles(".", "SCREEN_*.png");
        Host.Click("key P");
        var made = Directory.GetFiles(".", "SCREEN_*.png").Except(before).ToList();
        Assert.Single(made);
        // The screenshot is deleted so that no files are left behind by the test.
        File.Delete(made[0]);
    }

    // The fifth collectable of a kind opens the award window with that kind's award (SLOTS.Tick.cs); its button gives it.
    [Fact]
    public void The_collectables_award_gives_what_its_window_shows_and_closes()
    {
        Host.Load();
        // The award window is set up by hand, with the 2x win picture, active buttons and state 1,
        // instead of through collecting five collectables.
        Of<SpriteRenderer>("AWARD_COLLECTABLES/bg").sprite = ALL.SLOTS_LINK.collectable_award_2x_win;
        Button.setAllButtonsInMainHangarActive("AWARD_COLLECTABLES", true);
        Of<scale_by_state>("AWARD_COLLECTABLES").state = 1;
        // The frames let the window come in before its button is tapped.
        PlayerLoop.Run(60);
        Host.Click("AWARD COLLECTABLES");
        // The 2x win award adds 10 to the counter.
        Assert.Equal(10, PlayerPrefs.GetInt("2X WINS COUNTER"));
        Assert.Equal(0, Of<scale_by_state>("AWARD_COLLECTABLES").state);
        Assert.Empty(PlayerLoop.exceptions);
    }
}

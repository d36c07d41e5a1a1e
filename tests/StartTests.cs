/*
 * Starts the game through Host.Load and checks the new player's save, then checks that a second
 * start keeps what the first one saved. The second start follows PlayerLoop.End, just as LoadSave
 * does in the world tests.
 */
using UnityEngine;
using Xunit;

// The start as a player runs it: a new game, a later start from the save.
public class StartTests : Scene
{
    [Fact]
    public void The_first_start_sets_up_a_new_player_at_the_title_screen()
    {
        Host.Load();
        Assert.Equal(4000, PlayerPrefs.GetInt("money"));
        Assert.Equal(1500000, PlayerPrefs.GetInt("jackpot"));
        Assert.Equal(20, PlayerPrefs.GetInt("lines"));
        Assert.Equal(1, PlayerPrefs.GetInt("bet"));
        Assert.Equal(0, PlayerPrefs.GetInt("level"));
        Assert.Equal("10", GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
        // The quests are stored as strings here but read back as numbers after the reload.
        Assert.Equal(new[] { "23", "35", "31" }, new[] { PlayerPrefs.GetString("player_quest1"), PlayerPrefs.GetString("player_quest2"), PlayerPrefs.GetString("player_quest3") });
        Assert.True(GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void A_later_start_continues_from_the_save()
    {
        Host.Load();
        PlayerPrefs.SetInt("money", 1234);
        PlayerLoop.End();
        Host.Load();
        Assert.Equal(1234, PlayerPrefs.GetInt("money"));
        // The start counter reaches 2, showing the save was read and not written anew.
        Assert.Equal(2, PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE"));
        Assert.Equal(new[] { 23, 35, 31 }, ALL.QUESTS_MANAGER_LINK.player_current_quests);   // the new player's quests, reloaded
    }
}

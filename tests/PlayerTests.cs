/*
 * Plays the game through Program, whose Screen renders the current scene as text and whose Command
 * applies one typed input and returns the screen after it. Screens have a "== Name ==" heading and
 * lines such as "text:", "buttons:", "sounds:" and "music:", which the tests match as substrings.
 * Each test gets an empty temporary prefs file through an environment variable, so settings,
 * unlocked levels and pages start fresh and are deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each job as a player does it: through the Player's scenes, frames and typed commands, with
/// PlayerPrefs in a file of the test's own.
/// </summary>
public class PlayerTests : IDisposable
{
    readonly string prefs = Path.GetTempFileName();

    public PlayerTests()
    {
        // Set before the test body creates any Program, so prefs saved during the test go to this
        // file.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
    }

    public void Dispose()
    {
        File.Delete(prefs);
    }

    static string Play(Program player, params string[] lines)
    {
        // ToList makes every command run, in order, before Last picks the final screen; Last over
        // a Select on an array may otherwise call the selector only for the final line.
        return lines.Select(player.Command).ToList().Last();
    }

    /// <summary>
    /// The buttons and the board of a screen.
    /// </summary>
    static string Board(string screen)
    {
        // Dropping the text lines and everything from "sounds:" on lets tests compare boards while
        // ignoring warnings and sounds.
        return screen.Split("buttons:")[1].Split("sounds:")[0];
    }

    static T Find<T>(string name)
    {
        // Takes the first object with that name in Engine.objects, and throws if there is none.
        return Engine.objects.First(gameObject => gameObject.name == name).GetComponent<T>();
    }

    [Fact]
    public void StartKeepsTransitionAndAudioAndOpensMainWithTheSettingLabels()
    {
        string screen = new Program().Screen();

        Assert.StartsWith("== Main ==", screen);
        Assert.Contains("text: 动画时长：中\ntext: 边界启用：关\ntext: 音效：开\ntext: 音乐：开\n", screen);
        Assert.Contains("music: on\n", screen);
        // Intersect keeps the order of Engine.objects, so this also checks that no "Enter" object
        // is left after start.
        Assert.Equal(new[] { "Transition", "Audio" }, Engine.objects.Select(gameObject => gameObject.name).Intersect(new[] { "Enter", "Transition", "Audio" }));
    }

    [Fact]
    public void SettingsShowInTheirLabelsAndAreKeptAfterARestart()
    {
        Program player = new Program();
        // The extra presses in each direction check that the value stops at 5 going up and at 1
        // going down.
        Assert.Contains("text: 动画时长：长\n", Play(player, "anim+", "anim+", "anim+"));
        Assert.Equal(5, PlayerPrefs.GetInt("Setting_AnimTime", 3));
        Assert.Contains("text: 动画时长：短\n", Play(player, "anim-", "anim-", "anim-", "anim-", "anim-"));
        Assert.Equal(1, PlayerPrefs.GetInt("Setting_AnimTime", 3));
        Assert.Contains("music: off\n", Play(player, "border", "music"));
        // With sound effects off, not even the button's own click is listed.
        Assert.Contains("sounds: \n", Play(player, "sound"));

        // A new Program reads the saved settings, so labels and music match the last choices.
        string screen = new Program().Screen();
        Assert.Contains("text: 动画时长：短\ntext: 边界启用：开\ntext: 音效：关\ntext: 音乐：关\n", screen);
        Assert.Contains("music: off\n", screen);
        // The default of -1 makes a missing key fail the check.
        Assert.Equal(new[] { 1, 0, 0 }, new[] { "Setting_GreyLine", "Setting_SE", "Setting_BGM" }.Select(key => PlayerPrefs.GetInt(key, -1)));

        screen = Play(new Program(), "music", "sound", "border");
        Assert.Contains("text: 动画时长：短\ntext: 边界启用：关\ntext: 音效：开\ntext: 音乐：开\n", screen);
        // Turning sound back on lets the last button's click be heard once.
        Assert.Contains("sounds: ting x1\nmusic: on\n", screen);
    }

    [Fact]
    public void DarkModeRecoloursTheScreenAndSwapsSunAndMoon()
    {
        Program player = new Program();
        Assert.Contains("background #000000  dark mode: moon\n", player.Command("dark"));
        Assert.Equal(0.41568628f, Find<Text>("AnimTime").color.r);
        Assert.Equal(0.68235296f, Find<Image>("start").color.r);

        Assert.Contains("background #EEEEEE  dark mode: sun\n", player.Command("dark"));
        Assert.Equal(0.08627451f, Find<Text>("AnimTime").color.r);
        Assert.Equal(1f, Find<Image>("start").color.r);

        // Dark mode carries over into the level select screen.
        Assert.Contains("background #000000\n", Play(player, "dark", "start"));
    }

    [Fact]
    public void LevelSelectShowsPagesOfNineAndOpensALevel()
    {
        Program player = new Program();
        PlayerPrefs.SetInt("Level_Unlock_classic", 3);
        string screen = Play(player, "start", "left");
        // With 3 unlocked, levels 1 to 3 are on and 4 to 9 are off; "left" on page 1 stays on page
        // 1.
        Assert.Contains("text: 1\nbuttons: left  right  back  1  2  3  4(off)  5(off)  6(off)  7(off)  8(off)  9(off)\n", screen);
        Image[] levels = Engine.objects.Where(gameObject => gameObject.name == "Level").Select(gameObject => gameObject.GetComponent<Image>()).ToArray();
        Assert.Equal(new[] { 0.99607843f, 0.99607843f, 1f, 1f }, levels.Take(4).Select(image => image.color.r));
        Assert.Equal(0.78431374f, levels[3].transform.Find("Text").GetComponent<Text>().color.r);

        screen = Play(player, "right", "right", "right", "right", "right", "back", "start");
        // Five presses of "right" stop on page 5 (levels 37 to 45), and leaving and returning
        // opens the saved page.
        Assert.Contains("text: 5\nbuttons: left  right  back  37(off)  38(off)  39(off)  40(off)  41(off)  42(off)  43(off)  44(off)  45(off)\n", screen);
        Assert.Equal(5, PlayerPrefs.GetInt("Level_Page_classic", 1));

        screen = Play(player, "left", "left", "left", "left", "3");
        Assert.StartsWith("== Game ==", screen);
        Assert.Contains("text: 3\n", screen);
        // Opening a level stores its number in Level_Num.
        Assert.Equal(3, PlayerPrefs.GetInt("Level_Num", 0));
    }

    [Fact]
    public void PlayFillsTheBoardThenSelectsSwapsAndMoves()
    {
        Program player = new Program();
        PlayerPrefs.SetInt("Level_Unlock_classic", 6);
        string[] tutorials = { "<b>操作</b>", "<b>目标</b>", "<b>移动，相邻</b>", "<b>移动，盈缺</b>", "<b>移动，一致</b>" };
        player.Command("start");
        for (int level = 1; level <= 6; level++)
        {
            // Levels 1 to 5 show their tutorial and level 6 shows none; Math.Min keeps the index
            // in range for level 6, where Equal expects false.
            Assert.Equal(level <= 5, player.Command(level.ToString()).Contains("text: " + tutorials[Math.Min(level, 5) - 1]));
            player.Command("back");
        }
        string screen = player.Command("3");
        // Level 3 as first drawn, with five placement sounds as the board fills.
        Assert.Contains("   2  2| 0|\n\n   2  .| .|\n  -- -- --\n   .  .| 2|\n  -- -- --\nsounds: ting x5\n", screen);
        // A cell is named by "row column"; selecting it marks it with '*', and selecting it again
        // clears the mark.
        Assert.Contains("  *2  2| 0|\n", player.Command("1 1"));
        Assert.DoesNotContain("*", Board(player.Command("1 1")));

        // Selecting a source cell and then a target cell makes a move.
        screen = Play(player, "1 1", "2 2");
        Assert.Contains("   .  2| 0|\n\n   2  2| .|\n", screen);
        Assert.Contains("sounds: ting x2\n", screen);

        screen = Play(player, "1 2", "3 1");
        Assert.Contains("   .  2| 0|\n\n   .  .| .|\n  -- -- --\n   2  2| 2|\n", screen);
        Assert.Contains("sounds: ting x4\n", screen);
    }

    [Fact]
    public void RefusedMovesWarnAndChangeNothing()
    {
        Program player = new Program();
        PlayerPrefs.SetInt("Level_Unlock_classic", 10);
        string opened = Play(player, "start", "3");
        // Each target is paired with the warning it must show; every refusal also plays one ding
        // and leaves the board as opened.
        foreach ((string target, string warning) in new[] { ("3 3", "起始区域和目标区域并非*相邻*噢！"), ("1 3", "目标区域只能有一种颜色！") })
        {
            string screen = Play(player, "1 1", target);
            Assert.Contains("text: " + warning + "\n", screen);
            Assert.Contains("sounds: ding x1\n", screen);
            Assert.Equal(Board(opened), Board(screen));
        }

        opened = Play(player, "back", "4");
        string refused = Play(player, "1 3", "1 1");
        Assert.Contains("text: 移动后，起始区域需要*无色块*，或目标区域*充满色块*！\n", refused);
        Assert.Contains("sounds: ding x1\n", refused);
        Assert.Equal(Board(opened), Board(refused));

        opened = Play(player, "back", "right", "10");
        refused = Play(player, "1 3", "4 2");
        // On level 10 this refusal dings without showing any warning.
        Assert.DoesNotContain(Engine.objects, gameObject => gameObject.name == "Warning" && gameObject.activeSelf);
        Assert.Contains("sounds: ding x1\n", refused);
        Assert.Equal(Board(opened), Board(refused));
    }

    [Fact]
    public void UndoRestoresEachMoveAndTurnsOffWhenNothingIsLeft()
    {
        Program player = new Program();
        PlayerPrefs.SetInt("Level_Unlock_classic", 3);
        string opened = Play(player, "start", "3");
        string swapped = Play(player, "1 1", "2 2");
        Assert.Contains("buttons: background  undo  back\n", Play(player, "1 2", "3 1"));
        // A refused move adds nothing to undo, so two undos below reach the opened board.
        Assert.Contains("sounds: ding x1\n", Play(player, "1 2", "1 3"));

        Assert.Equal(Board(swapped), Board(player.Command("undo")));
        Assert.Equal(Board(opened), Board(player.Command("undo")));
        // Once nothing is left to undo, the button shows as off.
        Assert.Contains("undo(off)", Board(opened));
    }

    [Fact]
    public void FinishingUnlocksTheNextLevelAndNextOpensIt()
    {
        Program player = new Program();
        string screen = Play(player, "start", "1", "3 2", "2 2");
        Assert.Contains("buttons: background  undo  next  back\n", screen);
        // Level 1 is solved in one move, which unlocks level 2.
        Assert.Equal(2, PlayerPrefs.GetInt("Level_Unlock_classic", 1));
        Assert.Contains("buttons: background  undo  next  back\n", Play(player, "back", "1", "3 2", "2 2"));
        // Solving level 1 again does not lower or raise the unlock.
        Assert.Equal(2, PlayerPrefs.GetInt("Level_Unlock_classic", 1));

        screen = player.Command("next");
        Assert.Contains("text: 2\n", screen);
        Assert.Contains("buttons: background  undo(off)  back\n", screen);

        PlayerPrefs.SetInt("Level_Unlock_classic", 45);
        Play(player, "back", "right", "right", "right", "right", "45");
        // Each entry is one cell; entries pair up as source then target, solving level 45, the
        // last of the set.
        string moves = "2 1,1 5,4 2,3 1,3 1,1 4,1 4,1 2,3 2,3 1,3 1,1 4,4 1,3 1,3 1,1 4,1 5,1 4,4 1,3 1,5 2,4 1,4 4,4 3,7 2,4 3,4 3,3 2,4 5,6 3,5 5,3 2,1 5,4 5,7 5,4 5";
        Assert.Contains("next", Play(player, moves.Split(',')));
        Assert.Equal(46, PlayerPrefs.GetInt("Level_Unlock_classic", 1));
        // With no level after 45, "next" returns to level select.
        Assert.StartsWith("== Levels ==", player.Command("next"));
    }

    [Fact]
    public void AMissingOrLockedLevelIsToldAndBuildsNoBoard()
    {
        // Level 0 and an unknown set are reported as missing; level 2 is locked because unlocking
        // starts at level 1.
        foreach ((string set, int num, string message) in new[] { ("classic", 0, "不存在的关卡。"), ("none", 1, "不存在的关卡。"), ("classic", 2, "未解锁。") })
        {
            Program player = new Program();
            PlayerPrefs.SetString("Set", set);
            PlayerPrefs.SetInt("Level_Num", num);
            // Loading the scene directly skips level select; the empty command only fetches the
            // screen.
            SceneManager.LoadScene("Game");
            string screen = player.Command("");
            Assert.StartsWith("== Game ==", screen);
            Assert.Contains("debug: error: " + message + "\n", screen);
            // No block objects are created under "Blocks" for a level that fails to load.
            Assert.DoesNotContain(Engine.objects, gameObject => gameObject.transform.parent?.gameObject.name == "Blocks");
        }
    }

    [Fact]
    public void BlockSpritesMarkTheRegionEdgesOfEachCell()
    {
        Program player = new Program();
        player.Command("start");
        player.Command("1");
        // Sprite names of the cells, in the order Engine.objects holds them.
        string[] sprites = Engine.objects.Where(gameObject => gameObject.transform.parent?.gameObject.name == "Blocks").Select(gameObject => gameObject.GetComponent<Image>().sprite.name).ToArray();

        Assert.Equal("12", sprites[0]);
        Assert.Equal("3", sprites[4]);
    }

    [Fact]
    public void ALevelWithACellOutsideEveryRegionIsBuiltWithItsCornerMarkAndPlayed()
    {
        // Reaches the private static level sets of GameController to add a test set named
        // "outside".
        Levels levels = (Levels)typeof(GameController).GetField("levels", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // Region -1 puts cell 1 1 outside every region; the level has two regions.
        levels.levels["outside"] = new List<Level> { new Level(
            new List<List<int>> { new() { -1, 0, 0, 1 }, new() { 0, 0, 0, 1 }, new() { 0, 0, 0, 1 } },
            new List<List<int>> { new() { -1, 0, 0, -1 }, new() { 0, 0, 0, -1 }, new() { 0, 0, -1, 0 } }, 2) };
        Program player = new Program();
        PlayerPrefs.SetString("Set", "outside");
        PlayerPrefs.SetInt("Level_Num", 1);
        SceneManager.LoadScene("Game");
        player.Command("");
        // Cells are 300 wide on this 3 by 4 board; the mark fills the corner of cell 2 2 (centred
        // on 0, 0) that meets the outside cell 1 1.
        Vector2 mark = Engine.objects.Single(gameObject => gameObject.transform.parent?.gameObject.name == "LittleBlocks").transform.localPosition;
        Assert.Equal((-131.25f, 131.25f), (mark.x, mark.y));

        string refused = Play(player, "3 4", "1 1");
        // The outside cell counts as no region's neighbour, so a move into it is refused.
        Assert.Contains("text: 起始区域和目标区域并非*相邻*噢！\n", refused);
        // This one move finishes the level, so "next" appears.
        Assert.Contains("buttons: background  undo  next  back\n", Play(player, "3 4", "3 3"));
    }
}

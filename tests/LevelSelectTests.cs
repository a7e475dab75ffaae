/*
 * Writes values into the kept storage, builds the level select screens and checks which trophy
 * icons, blockers, totals and texts end up active. LevelSelect loads the Level_select scene before
 * building, so only the storage survives from earlier. It then flattens all screens into one
 * lookup by name. ToDictionary throws on a repeated name, so object names must stay unique across
 * every screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Jobs 2 to 7: the level select, the perks, the minimap perk and the scene buttons
public class LevelSelectTests
{
    // Builds the level select on the stored data and gives back its objects by name
    static Dictionary<string, GameObject> LevelSelect()
    {
        SceneManager.LoadScene("Level_select");
        return Program.BuildLevelSelect().SelectMany(screen => screen).ToDictionary(o => o.name);
    }

    /// <summary>
    /// Gives the names of active objects ending in the suffix, in dictionary order. The match is
    /// case-sensitive, so names such as "silver_perk_blocker" are never counted as "Blocker".
    /// </summary>
    static IEnumerable<string> Shown(Dictionary<string, GameObject> objects, string suffix) =>
        objects.Values.Where(o => o.activeSelf && o.name.EndsWith(suffix)).Select(o => o.name);

    [Fact]
    public void EachLevelShowsItsBestTrophy()
    {
        Game.New();
        // One level per trophy kind, so each kind should have exactly one active icon.
        Game.Storage.level1Point1BestTrophy = "Bronze";
        Game.Storage.level5Point5BestTrophy = "Silver";
        Game.Storage.levelGoldBestTrophy = "Gold";

        var objects = LevelSelect();

        Assert.Equal(new[] { "l1P1TBronze" }, Shown(objects, "TBronze"));
        Assert.Equal(new[] { "l5P5TSilver" }, Shown(objects, "TSilver"));
        Assert.Equal(new[] { "lGoldTGold" }, Shown(objects, "TGold"));
    }

    [Theory]
    [InlineData(10000000f, null)]
    [InlineData(123.456f, "123.46 s")]
    public void TheLatentLabyrinthTimeIsShownOnlyWhenSet(float bestTime, string shown)
    {
        Game.New();
        Game.Storage.latentLabyrinthBestTime = bestTime;

        Assert.Equal(shown, LevelSelect()["latentLabyrinthBestTime"].GetComponent<Text>().text);
    }

    [Fact]
    public void UnlockedLevelsLoseTheirBlockers()
    {
        Game.New();
        Game.Storage.level3Point2Unlocked = true;
        Game.Storage.levelSPoint4Unlocked = true;

        var objects = LevelSelect();

        // Every other active object whose name ends in "Blocker" is counted. Unlocking the two
        // levels must drop exactly those two blockers and leave 60.
        Assert.Equal(60, Shown(objects, "Blocker").Count());
        Assert.False(objects["level3Point2Blocker"].activeSelf);
        Assert.False(objects["levelSPoint4Blocker"].activeSelf);
    }

    [Theory]
    [InlineData(24, 0, 0, new string[0])]
    [InlineData(25, 0, 0, new[] { "Bronze" })]
    [InlineData(0, 14, 0, new string[0])]
    [InlineData(0, 15, 0, new[] { "Silver" })]
    [InlineData(0, 0, 4, new string[0])]
    [InlineData(0, 0, 5, new[] { "Gold" })]
    [InlineData(61, 0, 0, new[] { "Bronze" })]
    [InlineData(62, 0, 0, new[] { "Bronze", "latentLabyrinth" })]
    public void BonusLevelsUnlockByTheTrophyTotals(int bronze, int silver, int gold, string[] unlocked)
    {
        Game.New();
        (Game.Storage.numBronzeTroph, Game.Storage.numSilverTroph, Game.Storage.numGoldTroph) = (bronze, silver, gold);

        var objects = LevelSelect();

        var bonus = new[] { "Bronze", "Silver", "Gold", "latentLabyrinth" };
        // The latent labyrinth's names have no "level" prefix. The same names, ending in "Blocker"
        // on screen or "Unlocked" in storage, must agree, and both follow the order of the bonus
        // array.
        Assert.Equal(unlocked, bonus.Where(l => !objects[(l == "latentLabyrinth" ? l : "level" + l) + "Blocker"].activeSelf));
        Assert.Equal(unlocked, bonus.Where(l => (bool)Game.Storage.Field((l == "latentLabyrinth" ? l : "level" + l) + "Unlocked")));
    }

    [Fact]
    public void TheTotalsShowEachTrophyCount()
    {
        Game.New();
        (Game.Storage.numBronzeTroph, Game.Storage.numSilverTroph, Game.Storage.numGoldTroph) = (3, 2, 1);

        var objects = LevelSelect();

        // The level select writes totals with a lowercase "x ", unlike the end screen's "X ".
        Assert.Equal(new[] { "x 3", "x 2", "x 1" }, new[] { "bronzeTotal", "silverTotal", "goldTotal" }.Select(t => objects[t].GetComponent<Text>().text));
    }

    [Theory]
    [InlineData(40, 21, "61 / 62", "21 / 62", true, true)]
    [InlineData(40, 22, "62 / 62", "22 / 62", false, true)]
    [InlineData(0, 62, "62 / 62", "62 / 62", false, false)]
    public void PerksOpenAt62Trophies(int silver, int gold, string silverText, string goldText, bool silverBlocked, bool goldBlocked)
    {
        Game.New();
        (Game.Storage.numSilverTroph, Game.Storage.numGoldTroph) = (silver, gold);

        var objects = LevelSelect();

        Assert.Equal(silverText, objects["silver_trophy_count"].GetComponent<Text>().text);
        Assert.Equal(goldText, objects["gold_trophy_count"].GetComponent<Text>().text);
        Assert.Equal((silverBlocked, goldBlocked), (objects["silver_perk_blocker"].activeSelf, objects["gold_perk_blocker"].activeSelf));
    }

    [Theory]
    [InlineData(30, 31, false)]
    [InlineData(30, 32, true)]
    public void TheMinimapNeeds62SilverOrGoldTrophies(int silver, int gold, bool shown)
    {
        Game.New();
        (Game.Storage.numSilverTroph, Game.Storage.numGoldTroph) = (silver, gold);
        SceneManager.LoadScene("Level");
        Program.Level level = Program.BuildLevel(typeof(Timer_1point1), 30f, 20f, 10f);

        // Start reads the stored counts and decides whether the minimap stays active.
        level.minimap.SendMessage("Start");

        Assert.Equal(shown, level.minimap.activeSelf);
    }
}

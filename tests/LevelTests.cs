/*
 * Plays single levels through Game.Run, with trophy times of 30, 20 and 10 s, and checks the end
 * screen, the storage fields and the save file. Reflection over every public field of the storage
 * proves that each Timer writes only its own level's trophy and time and unlocks only its own next
 * level. The backwards run and the crate case drive the finish's messages by hand to show when a
 * finish does not count.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Job 1: playing a timed level, and the trophy rules of the Timers
public class LevelTests
{
    static string Text(Program.Level level, string name) => level.Get(name).GetComponent<Text>().text;

    static void AssertCounts(int bronze, int silver, int gold)
    {
        // Comparing as one tuple shows all three counts when any of them is wrong.
        Assert.Equal((bronze, silver, gold), (Game.Storage.numBronzeTroph, Game.Storage.numSilverTroph, Game.Storage.numGoldTroph));
    }

    [Fact]
    public void ASilverRunShowsTheEndScreenKeepsTheRecordUnlocksAndSaves()
    {
        Game.New();
        // Set before the run so that the finish sound can be checked to take its volume from
        // storage.
        Game.Storage.sfxVolume = 0.25f;

        // 15 s falls between gold (10) and silver (20), so the run earns silver.
        Program.Level level = Game.Run("Timer_1point1", 15f);

        Assert.Equal("TIME: 15.00 s", Text(level, "timeInMazeText"));
        Assert.Equal("TIME: 15.00 s", Text(level, "timeSpentInMaze"));
        // On a first run the record equals the run's own time.
        Assert.Equal("Level Record: 15.00 s", Text(level, "bestTime"));
        // The end screen writes counts with a capital "X ".
        Assert.Equal(new[] { "X 0", "X 1", "X 0" }, new[] { "numBronzeTrophs", "numSilverTrophs", "numGoldTrophs" }.Select(t => Text(level, t)));
        Assert.Equal("Silver", Game.Storage.level1Point1BestTrophy);
        Assert.Equal(15f, Game.Storage.level1Point1BestTime, 3);
        Assert.True(Game.Storage.level2Point1Unlocked);
        foreach (string shown in new[] { "levelFinish", "silverTrophy", "silverRecord", "finishSound", "newRecordCallOut" })
        {
            Assert.True(level.Get(shown).activeSelf, shown);
        }
        // A finished level also hides the ceiling, the finish indicator and the position
        // indicators.
        foreach (string hidden in new[] { "noTrophy", "bronzeTrophy", "goldTrophy", "progressionBlocker", "mazeCeiling", "finishIndicator", "positionIndicators" })
        {
            Assert.False(level.Get(hidden).activeSelf, hidden);
        }
        Assert.Equal(0.25f, level.Get("finishSound").GetComponent<AudioSource>().volume);
        // After a real finish the finish collider is no longer a trigger, whereas after the
        // backwards exit below it stays one.
        Assert.False(level.Get("Finish").GetComponent<Collider>().isTrigger);
        // The match relies on compact JSON with no spaces, which JsonSerializer writes by default.
        Assert.Contains("\"level1Point1BestTrophy\":\"Silver\"", File.ReadAllText(Path.Combine(Application.persistentDataPath, "gameData.json")));
    }

    // Each Timer is its own code: a gold run writes its own level and unlocks its own next level
    [Theory]
    [InlineData("Timer_1point1", "level1Point1", "level2Point1Unlocked")]
    [InlineData("Timer_2point1", "level2Point1", "level2Point2Unlocked")]
    [InlineData("Timer_2point2", "level2Point2", "level3Point1Unlocked")]
    [InlineData("Timer_3point1", "level3Point1", "level3Point2Unlocked")]
    [InlineData("Timer_3point2", "level3Point2", "level3Point3Unlocked")]
    [InlineData("Timer_3point3", "level3Point3", "level4Point1Unlocked")]
    [InlineData("Timer_4point1", "level4Point1", "level4Point2Unlocked")]
    [InlineData("Timer_4point2", "level4Point2", "level4Point3Unlocked")]
    [InlineData("Timer_4point3", "level4Point3", "level4Point4Unlocked")]
    [InlineData("Timer_6point1", "level6Point1", "level6Point2Unlocked")]
    [InlineData("Timer_6point2", "level6Point2", "level6Point3Unlocked")]
    [InlineData("Timer_6point3", "level6Point3", "level6Point4Unlocked")]
    [InlineData("Timer_7point4", "level7Point4", "level7Point5Unlocked")]
    [InlineData("Timer_7point5", "level7Point5", "level7Point6Unlocked")]
    [InlineData("Timer_7point6", "level7Point6", "level7Point7Unlocked")]
    [InlineData("Timer_7point7", "level7Point7", "level8Point1Unlocked")]
    [InlineData("Timer_8point1", "level8Point1", "level8Point2Unlocked")]
    [InlineData("Timer_8point2", "level8Point2", "level8Point3Unlocked")]
    [InlineData("Timer_8point3", "level8Point3", "level8Point4Unlocked")]
    [InlineData("Timer_8point4", "level8Point4", "level8Point5Unlocked")]
    [InlineData("Timer_8point5", "level8Point5", "level8Point6Unlocked")]
    [InlineData("Timer_8point6", "level8Point6", "level8Point7Unlocked")]
    [InlineData("Timer_8point7", "level8Point7", "level8Point8Unlocked")]
    [InlineData("Timer_8point8", "level8Point8", "level9Point1Unlocked")]
    [InlineData("Timer_9point1", "level9Point1", "level9Point2Unlocked")]
    [InlineData("Timer_9point2", "level9Point2", "level9Point3Unlocked")]
    [InlineData("Timer_9point3", "level9Point3", "level9Point4Unlocked")]
    [InlineData("Timer_9point4", "level9Point4", "level9Point5Unlocked")]
    [InlineData("Timer_9point5", "level9Point5", "level9Point6Unlocked")]
    [InlineData("Timer_9point6", "level9Point6", "level9Point7Unlocked")]
    [InlineData("Timer_9point7", "level9Point7", "level9Point8Unlocked")]
    [InlineData("Timer_9point8", "level9Point8", "level9Point9Unlocked")]
    [InlineData("Timer_9point9", "level9Point9", "level10Point1Unlocked")]
    [InlineData("Timer_10point1", "level10Point1", "level10Point2Unlocked")]
    [InlineData("Timer_10point4", "level10Point4", "level10Point5Unlocked")]
    [InlineData("Timer_10point5", "level10Point5", "level10Point6Unlocked")]
    [InlineData("Timer_10point6", "level10Point6", "level10Point7Unlocked")]
    [InlineData("Timer_Bronze", "levelBronze", null)]
    [InlineData("Timer_Gold", "levelGold", null)]
    [InlineData("Timer_Silver", "levelSilver", null)]
    [InlineData("Timer_Spoint1", "levelSPoint1", "levelSPoint2Unlocked")]
    [InlineData("Timer_Spoint2", "levelSPoint2", "levelSPoint3Unlocked")]
    public void EachTimerRecordsItsOwnLevelAndUnlocksTheNext(string timer, string level, string nextUnlocked)
    {
        Game.New();

        // 5 s is under the 10 s gold time.
        Game.Run(timer, 5f);

        var fields = typeof(GameDataStorageSINGLETON).GetFields();
        // After a new game, every public string field must be null except the trophy this run
        // wrote, so a Timer writing another level's trophy fails here.
        Assert.Equal(new[] { level + "BestTrophy" }, fields.Where(f => f.FieldType == typeof(string) && f.GetValue(Game.Storage) != null).Select(f => f.Name));
        Assert.Equal("Gold", Game.Storage.Field(level + "BestTrophy"));
        Assert.Equal(5f, (float)Game.Storage.Field(level + "BestTime"), 3);
        // Every bool field must be false except the next level's flag. The Bronze, Gold and Silver
        // rows pass null, so they must unlock nothing.
        Assert.Equal(nextUnlocked == null ? new string[0] : new[] { nextUnlocked }, fields.Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(Game.Storage)).Select(f => f.Name));
        AssertCounts(0, 0, 1);
    }

    [Fact]
    public void ARunSlowerThanBronzeBlocksProgressUnlessAnEarlierRecordIsUnderBronze()
    {
        Game.New();

        // 35 s is slower than the 30 s bronze time, so no trophy is given, the blocker and ceiling
        // show, and 2.2 stays locked.
        Program.Level slow = Game.Run("Timer_2point1", 35f);

        Assert.True(slow.Get("noTrophy").activeSelf);
        Assert.True(slow.Get("progressionBlocker").activeSelf);
        Assert.True(slow.Get("mazeCeiling").activeSelf);
        Assert.False(Game.Storage.level2Point2Unlocked);
        // Even a run without a trophy sets the level record when it is the first run.
        Assert.Equal("Level Record: 35.00 s", Text(slow, "bestTime"));
        AssertCounts(0, 0, 0);

        // 25 s earns bronze and unlocks 2.2. The 35 s run after it still earns no trophy, but the
        // bronze record keeps the progression blocker off.
        Game.Run("Timer_2point1", 25f);
        Program.Level slowAgain = Game.Run("Timer_2point1", 35f);

        Assert.True(slowAgain.Get("noTrophy").activeSelf);
        Assert.True(slowAgain.Get("bronzeRecord").activeSelf);
        Assert.False(slowAgain.Get("progressionBlocker").activeSelf);
        Assert.True(Game.Storage.level2Point2Unlocked);
        // Counts are best trophies per level, not per run, so the two slow runs add nothing.
        AssertCounts(1, 0, 0);
    }

    [Fact]
    public void ABetterTrophyMovesOneTrophyUpTheCountsAndASlowerRunKeepsIt()
    {
        Game.New();

        Game.Run("Timer_9point4", 25f);
        Assert.Equal("Bronze", Game.Storage.level9Point4BestTrophy);
        AssertCounts(1, 0, 0);

        // Beating a bronze with a silver moves the one trophy from the bronze count to the silver
        // count, and the total stays at 1.
        Game.Run("Timer_9point4", 15f);
        Assert.Equal("Silver", Game.Storage.level9Point4BestTrophy);
        AssertCounts(0, 1, 0);

        Game.Run("Timer_9point4", 5f);
        Assert.Equal("Gold", Game.Storage.level9Point4BestTrophy);
        AssertCounts(0, 0, 1);

        // The end screen shows this run's bronze, but the stored trophy, the gold record and the 5
        // s time stay as they were.
        Program.Level slower = Game.Run("Timer_9point4", 25f);
        Assert.Equal("Gold", Game.Storage.level9Point4BestTrophy);
        AssertCounts(0, 0, 1);
        Assert.True(slower.Get("bronzeTrophy").activeSelf);
        Assert.True(slower.Get("goldRecord").activeSelf);
        Assert.Equal("Level Record: 5.00 s", Text(slower, "bestTime"));
    }

    // The trophy times are compared with the time rounded to hundredths
    [Fact]
    public void ATimeThatRoundsToTheSilverTimeGetsSilver()
    {
        Game.New();

        // 20.004 rounds to 20.00, which meets the 20 s silver time, so a time equal to a trophy
        // time earns that trophy.
        Game.Run("Timer_7point4", 20.004f);

        Assert.Equal("Silver", Game.Storage.level7Point4BestTrophy);
    }

    [Fact]
    public void LeavingBackwardsOrAnotherColliderFinishesNothing()
    {
        Game.New();

        // Leaving the finish backwards ends nothing: no end screen, no trophy, no unlock, and the
        // collider stays a trigger.
        Program.Level backwards = Game.Run("Timer_3point1", 5f, backwards: true);

        Assert.False(backwards.Get("levelFinish").activeSelf);
        Assert.True(backwards.Get("Finish").GetComponent<Collider>().isTrigger);
        Assert.Null(Game.Storage.level3Point1BestTrophy);
        Assert.False(Game.Storage.level3Point2Unlocked);

        // Loading the scene destroys the backwards run's objects before a fresh level is built.
        SceneManager.LoadScene("Level");
        Program.Level level = Program.BuildLevel(typeof(Timer_3point1), 30f, 20f, 10f);
        Collider crate = new GameObject("Crate").AddComponent<Collider>();
        // The crate enters, an Update runs, and the crate leaves while the player moves along +z.
        // Only the collider differs from the player's own.
        level.finish.SendMessage("Start");
        level.finish.SendMessage("OnTriggerEnter", crate);
        level.finish.SendMessage("Update");
        level.player.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 1f);
        level.finish.SendMessage("OnTriggerExit", crate);

        // The text stays at 0.00 s and nothing is recorded, so a collider other than the player's
        // neither times nor finishes the level.
        Assert.Equal("TIME: 0.00 s", Text(level, "timeInMazeText"));
        Assert.False(level.Get("levelFinish").activeSelf);
        Assert.Null(Game.Storage.level3Point1BestTrophy);
    }
}

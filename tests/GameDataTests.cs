/*
 * Checks the storage object that outlives scene loads and reloads its save file, the achievement
 * percentages built from its trophy counts, and the camera's follow offset. Each test begins with
 * Game.New, which destroys any kept storage and points the save folder at a new temporary
 * directory. Nothing carries over between tests except what Social keeps in its static dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Jobs 8, 9 and 10: the game data kept and saved, achievements reported, the camera following the player
public class GameDataTests
{
    [Fact]
    public void AFinishedLevelIsLoadedAgainByANewGame()
    {
        Game.New();
        // At 5 s against trophy times of 30, 20 and 10 s, this run earns gold and the result is
        // saved to gameData.json.
        Game.Run("Timer_8point6", 5f);
        GameObject first = GameObject.Find("GameDataStorage");
        // Once destroyed, the first object compares equal to null, so the storage built next is
        // not treated as a duplicate.
        UnityEngine.Object.Destroy(first);

        // This storage has the same name but is a new instance, so its values can only come from
        // reading the save file.
        var storage = new GameObject("GameDataStorage").AddComponent<GameDataStorageSINGLETON>();

        Assert.NotEqual(first, storage.gameObject);
        Assert.Equal("Gold", storage.level8Point6BestTrophy);
        Assert.Equal(1, storage.numGoldTroph);
        Assert.Equal(5f, storage.level8Point6BestTime, 3);
        Assert.True(storage.level8Point7Unlocked);
        // Level 8.5 was never played, so it keeps 10000000, the value the latent labyrinth test
        // treats as an unset time.
        Assert.Equal(10000000f, storage.level8Point5BestTime);
    }

    [Fact]
    public void OneStorageIsKeptAcrossScenesAndASecondDestroysItself()
    {
        Game.New();
        GameDataStorageSINGLETON first = Game.Storage;
        // A changed count shows that the instance found afterwards is the kept one and not a fresh
        // load.
        first.numBronzeTroph = 3;

        // LoadScene destroys every object not marked by DontDestroyOnLoad, so only the kept
        // storage survives.
        SceneManager.LoadScene("Level_select");
        var second = new GameObject("GameDataStorage").AddComponent<GameDataStorageSINGLETON>();

        // The comparison uses the engine's equality, which is true once the duplicate has been
        // destroyed.
        Assert.True(second == null);
        Assert.Same(first, Game.Storage);
        Assert.Equal(3, Game.Storage.numBronzeTroph);
    }

    [Fact]
    public void AFasterRunCallsOutTheNewRecordAndASlowerOneRecordsNothing()
    {
        Game.New();
        GameObject callOut = Game.Run("Timer_4point2", 15f).Get("newRecordCallOut");
        Assert.True(callOut.activeSelf);
        Assert.Equal(15f, Game.Storage.level4Point2BestTime, 3);

        // Hidden by hand: an 18 s run is slower than the 15 s record, so the call-out must stay
        // off and the record unchanged.
        callOut.SetActive(false);
        Game.Run("Timer_4point2", 18f);

        Assert.False(callOut.activeSelf);
        Assert.Equal(15f, Game.Storage.level4Point2BestTime, 3);
    }

    [Fact]
    public void AchievementsReportTheTrophyCountsOutOf62()
    {
        Game.New();
        Game.Run("Timer_6point1", 5f);
        Game.Run("Timer_6point2", 15f);
        // Runs of 5, 15 and 25 s give one gold, one silver and one bronze trophy.
        Game.Run("Timer_6point3", 25f);

        var reported = new Dictionary<string, double>();
        Social.LoadAchievements(achievements =>
        {
            foreach (var achievement in achievements)
            {
                reported[achievement.id] = achievement.percentCompleted;
            }
        });
        var social = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();

        // Gold trophies count towards all three goals and silver towards two. This gives 3, 2 and
        // 1 out of 62, so for example 3 / 62 * 100 ≈ 4.84.
        Assert.Equal(3 / 62.0 * 100, reported[social.allTrophiesAchievement], 6);
        Assert.Equal(2 / 62.0 * 100, reported[social.silverTrophiesAchievement], 6);
        Assert.Equal(1 / 62.0 * 100, reported[social.goldTrophiesAchievement], 6);
    }

    [Fact]
    public void TheCameraKeepsItsOffsetUntilTheFinishMovesItToTheEndShot()
    {
        Game.New();
        SceneManager.LoadScene("Level");
        Program.Level level = Program.BuildLevel(typeof(Timer_1point1), 30f, 20f, 10f);
        // Start stores the camera's offset from the player at their built positions.
        level.camera.SendMessage("Start");

        level.player.transform.position = new Vector3(2f, 0.5f, 3f);
        level.camera.SendMessage("LateUpdate");
        // The player at (2, 0.5, 3) and the camera at (2, 10, -5) show the stored offset is (0,
        // 9.5, -8).
        Assert.Equal(new Vector3(2f, 10f, -5f), level.camera.transform.position);

        Program.Play(level, 5f, false);
        level.player.transform.position = new Vector3(7f, 0.5f, 40f);
        level.camera.SendMessage("LateUpdate");
        // After the finish, the camera stays at (0, 7.5, -6.25) whatever the player's position, so
        // it no longer adds the offset.
        Assert.Equal(new Vector3(0f, 7.5f, -6.25f), level.camera.transform.position);
    }
}

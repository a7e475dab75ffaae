using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's objects are shared, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A new game for each test: no kept storage, an empty save folder
static class Game
{
    public static void New()
    {
        // A storage kept from an earlier test would carry its trophies and flags into this one, so
        // it is destroyed before the title scene is built again.
        GameObject kept = GameObject.Find("GameDataStorage");
        if (kept != null)
        {
            UnityEngine.Object.Destroy(kept);
        }
        SceneManager.LoadScene("Title_screen_SCENE_2");
        // Each test gets a new empty folder, set ahead of BuildSceneBasics so that anything built
        // there reads and writes it rather than an earlier test's gameData.json.
        Application.persistentDataPath = Directory.CreateTempSubdirectory("maze").FullName;
        Program.BuildSceneBasics();
    }

    /// <summary>
    /// Looked up on each use, so after a storage is destroyed and replaced this finds the one that
    /// now exists.
    /// </summary>
    public static GameDataStorageSINGLETON Storage => GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

    // Loads the level's scene and plays it with trophy times 30, 20 and 10 s
    public static Program.Level Run(string timer, float seconds, bool backwards = false)
    {
        SceneManager.LoadScene("Level");
        // The Timer is found by name in the game's assembly, so the name must match a class there
        // exactly.
        Program.Level level = Program.BuildLevel(typeof(GameDataStorageSINGLETON).Assembly.GetType(timer), 30f, 20f, 10f);
        Program.Play(level, seconds, backwards);
        return level;
    }

    public static GameObject Get(this Program.Level level, string name) => level.objects.Find(o => o.name == name);

    public static object Field(this GameDataStorageSINGLETON storage, string name) => typeof(GameDataStorageSINGLETON).GetField(name).GetValue(storage);
}

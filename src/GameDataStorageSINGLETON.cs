/*
 * Holds the player's progress for the whole run (best trophy per level, best times, unlock flags,
 * trophy totals and sound volume) and stores it as JSON in gameData.json under
 * Application.persistentDataPath. Awake keeps the first storage across scene loads and, when the
 * file exists, overwrites the field defaults with the saved values. Any later storage destroys its
 * own object before touching the file. Nothing here changes the progress fields after loading:
 * writeToFile saves whatever they hold when called, and callOutTime replays the new record text on
 * the shared call-out object. FromJsonOverwrite only sets fields named in the file, so a field the
 * file lacks keeps its initializer.
 */
using System.IO;
using UnityEngine;

//Keeps the player's trophies, best times, unlocks and settings across scenes and saves them to a file
public class GameDataStorageSINGLETON : MonoBehaviour
{
    /// <summary>
    /// Static, so every storage in every scene sees the first one; Unity's == counts a destroyed
    /// object as null, so if the kept storage were destroyed, the next storage's Awake would take
    /// its place.
    /// </summary>
    private static GameDataStorageSINGLETON instance; //The storage kept across scenes

    /// <summary>
    /// Must be set before callOutTime is called, which switches it off and on directly.
    /// </summary>
    public GameObject newRecordCallOut; //Fading in text shown when the player sets a personal best

    //Best trophy of each level: "Bronze", "Silver", "Gold", or empty for none
    public string level1Point1BestTrophy;
    /// <summary>
    /// With level1Point1BestTrophy above there are 62 trophy fields, the same 62 that
    /// SocialDataStorage divides each trophy count by.
    /// </summary>
    public string level2Point1BestTrophy;
    public string level2Point2BestTrophy;
    public string level3Point1BestTrophy;
    public string level3Point2BestTrophy;
    public string level3Point3BestTrophy;
    public string level4Point1BestTrophy;
    public string level4Point2BestTrophy;
    public string level4Point3BestTrophy;
    public string level4Point4BestTrophy;
    public string level5Point1BestTrophy;
    public string level5Point2BestTrophy;
    public string level5Point3BestTrophy;
    public string level5Point4BestTrophy;
    public string level5Point5BestTrophy;
    public string level6Point1BestTrophy;
    public string level6Point2BestTrophy;
    public string level6Point3BestTrophy;
    public string level6Point4BestTrophy;
    public string level6Point5BestTrophy;
    public string level6Point6BestTrophy;
    public string level7Point1BestTrophy;
    public string level7Point2BestTrophy;
    public string level7Point3BestTrophy;
    public string level7Point4BestTrophy;
    public string level7Point5BestTrophy;
    public string level7Point6BestTrophy;
    public string level7Point7BestTrophy;
    public string level8Point1BestTrophy;
    public string level8Point2BestTrophy;
    public string level8Point3BestTrophy;
    public string level8Point4BestTrophy;
    public string level8Point5BestTrophy;
    public string level8Point6BestTrophy;
    public string level8Point7BestTrophy;
    public string level8Point8BestTrophy;
    public string level9Point1BestTrophy;
    public string level9Point2BestTrophy;
    public string level9Point3BestTrophy;
    public string level9Point4BestTrophy;
    public string level9Point5BestTrophy;
    public string level9Point6BestTrophy;
    public string level9Point7BestTrophy;
    public string level9Point8BestTrophy;
    public string level9Point9BestTrophy;
    public string level10Point1BestTrophy;
    public string level10Point2BestTrophy;
    public string level10Point3BestTrophy;
    public string level10Point4BestTrophy;
    public string level10Point5BestTrophy;
    public string level10Point6BestTrophy;
    public string level10Point7BestTrophy;
    public string level10Point8BestTrophy;
    public string level10Point9BestTrophy;
    public string level10Point10BestTrophy;
    public string levelSPoint1BestTrophy;
    public string levelSPoint2BestTrophy;
    public string levelSPoint3BestTrophy;
    public string levelSPoint4BestTrophy;
    public string levelBronzeBestTrophy;
    public string levelSilverBestTrophy;
    public string levelGoldBestTrophy;

    //Best time of each level, 10000000 until the level is first finished
    public float level1Point1BestTime = 10000000f;
    /// <summary>
    /// The starting 10000000 stands for a level never finished and is saved as is until a time
    /// replaces it; 43 levels keep a time here, fewer than the 62 trophy fields, and
    /// latentLabyrinth has a time but no trophy field.
    /// </summary>
    public float level2Point1BestTime = 10000000f;
    public float level2Point2BestTime = 10000000f;
    public float level3Point1BestTime = 10000000f;
    public float level3Point2BestTime = 10000000f;
    public float level3Point3BestTime = 10000000f;
    public float level4Point1BestTime = 10000000f;
    public float level4Point2BestTime = 10000000f;
    public float level4Point3BestTime = 10000000f;
    public float level6Point1BestTime = 10000000f;
    public float level6Point2BestTime = 10000000f;
    public float level6Point3BestTime = 10000000f;
    public float level7Point4BestTime = 10000000f;
    public float level7Point5BestTime = 10000000f;
    public float level7Point6BestTime = 10000000f;
    public float level7Point7BestTime = 10000000f;
    public float level8Point1BestTime = 10000000f;
    public float level8Point2BestTime = 10000000f;
    public float level8Point3BestTime = 10000000f;
    public float level8Point4BestTime = 10000000f;
    public float level8Point5BestTime = 10000000f;
    public float level8Point6BestTime = 10000000f;
    public float level8Point7BestTime = 10000000f;
    public float level8Point8BestTime = 10000000f;
    public float level9Point1BestTime = 10000000f;
    public float level9Point2BestTime = 10000000f;
    public float level9Point3BestTime = 10000000f;
    public float level9Point4BestTime = 10000000f;
    public float level9Point5BestTime = 10000000f;
    public float level9Point6BestTime = 10000000f;
    public float level9Point7BestTime = 10000000f;
    public float level9Point8BestTime = 10000000f;
    public float level9Point9BestTime = 10000000f;
    public float level10Point1BestTime = 10000000f;
    public float level10Point4BestTime = 10000000f;
    public float level10Point5BestTime = 10000000f;
    public float level10Point6BestTime = 10000000f;
    public float levelSPoint1BestTime = 10000000f;
    public float levelSPoint2BestTime = 10000000f;
    public float levelBronzeBestTime = 10000000f;
    public float levelSilverBestTime = 10000000f;
    public float levelGoldBestTime = 10000000f;
    public float latentLabyrinthBestTime = 10000000f;

    //Levels the player has unlocked
    public bool level2Point1Unlocked;
    /// <summary>
    /// With level2Point1Unlocked above there are 62 flags; with no save file every one is false, so
    /// every level here stays locked until its flag is set.
    /// </summary>
    public bool level2Point2Unlocked;
    public bool level3Point1Unlocked;
    public bool level3Point2Unlocked;
    public bool level3Point3Unlocked;
    public bool level4Point1Unlocked;
    public bool level4Point2Unlocked;
    public bool level4Point3Unlocked;
    public bool level4Point4Unlocked;
    public bool level5Point1Unlocked;
    public bool level5Point2Unlocked;
    public bool level5Point3Unlocked;
    public bool level5Point4Unlocked;
    public bool level5Point5Unlocked;
    public bool level6Point1Unlocked;
    public bool level6Point2Unlocked;
    public bool level6Point3Unlocked;
    public bool level6Point4Unlocked;
    public bool level6Point5Unlocked;
    public bool level6Point6Unlocked;
    public bool level7Point1Unlocked;
    public bool level7Point2Unlocked;
    public bool level7Point3Unlocked;
    public bool level7Point4Unlocked;
    public bool level7Point5Unlocked;
    public bool level7Point6Unlocked;
    public bool level7Point7Unlocked;
    public bool level8Point1Unlocked;
    public bool level8Point2Unlocked;
    public bool level8Point3Unlocked;
    public bool level8Point4Unlocked;
    public bool level8Point5Unlocked;
    public bool level8Point6Unlocked;
    public bool level8Point7Unlocked;
    public bool level8Point8Unlocked;
    public bool level9Point1Unlocked;
    public bool level9Point2Unlocked;
    public bool level9Point3Unlocked;
    public bool level9Point4Unlocked;
    public bool level9Point5Unlocked;
    public bool level9Point6Unlocked;
    public bool level9Point7Unlocked;
    public bool level9Point8Unlocked;
    public bool level9Point9Unlocked;
    public bool level10Point1Unlocked;
    public bool level10Point2Unlocked;
    public bool level10Point3Unlocked;
    public bool level10Point4Unlocked;
    public bool level10Point5Unlocked;
    public bool level10Point6Unlocked;
    public bool level10Point7Unlocked;
    public bool level10Point8Unlocked;
    public bool level10Point9Unlocked;
    public bool level10Point10Unlocked;
    public bool levelSPoint1Unlocked;
    public bool levelSPoint2Unlocked;
    public bool levelSPoint3Unlocked;
    public bool levelSPoint4Unlocked;
    public bool levelBronzeUnlocked;
    public bool levelSilverUnlocked;
    public bool levelGoldUnlocked;
    public bool latentLabyrinthUnlocked;

    //Trophy totals
    public int numBronzeTroph;
    /// <summary>
    /// SocialDataStorage reports all three totals against 62: with 10 bronze, 5 silver and 2 gold
    /// it sends 17/62 ≈ 27.4 % for all trophies, 7/62 ≈ 11.3 % for silver, since gold counts there
    /// too, and 2/62 ≈ 3.2 % for gold.
    /// </summary>
    public int numSilverTroph;
    public int numGoldTroph;

    /// <summary>
    /// Saved with the progress, so a changed volume outlasts the run once writeToFile is called.
    /// </summary>
    public float sfxVolume = 1f; //Sound effect volume, full by default

    //Keep one storage across scenes and load the saved data
    void Awake()
    {
        // Every storage that wakes after the first lands here, as a scene's own storage does once
        // the kept one came through from an earlier scene.
        if (instance != null) //A storage is already kept, so this one goes
        {
            // The whole GameObject goes, not only this component; the return keeps it from setting
            // instance or reading the file.
            Destroy(gameObject);
            return;
        }

        instance = this;
        // Without this, loading the next scene would destroy the storage and the data it holds.
        DontDestroyOnLoad(gameObject);

        // With no file the initializers stand: best times 10000000, volume 1, flags false.
        if (File.Exists(savePath()))
        {
            // The whole file is read at once; text that isn't valid JSON makes the parse throw,
            // leaving instance already set and the defaults in place.
            JsonUtility.FromJsonOverwrite(File.ReadAllText(savePath()), this);
        }
    }

    //Save the data to the file so it is persistent
    public void writeToFile()
    {
        // Writes every saved field each time, replacing the whole file rather than adding to it.
        File.WriteAllText(savePath(), JsonUtility.ToJson(this));
    }

    //Show the new record text, switching it off first so that its fade in plays again
    public void callOutTime()
    {
        newRecordCallOut.SetActive(false);
        newRecordCallOut.SetActive(true);
    }

    private string savePath()
    {
        // Read and write share this one path, so a save from writeToFile is what the next run's
        // first Awake loads.
        return Path.Combine(Application.persistentDataPath, "gameData.json");
    }
}

/*
 * Hides the level-select blocker objects for every stage that the shared GameDataStorageSINGLETON
 * marks as unlocked, then unlocks the Bronze, Silver, Gold and latentLabyrinth stages from trophy
 * counts. Everything happens once in Start, in two passes: the first pass only reads stored flags,
 * and the second compares summed trophy counts with fixed thresholds, hiding the blocker and
 * writing the flag back into storage. The code only ever deactivates blockers. It never
 * re-activates one, so a blocker left active in the scene stays locked unless its flag or
 * threshold opens it.
 */
using UnityEngine;

public class levelUnlockStatusController : MonoBehaviour
{
    /// <summary>
    /// Each blocker is paired with one stored flag of the same name and is deactivated only when
    /// that flag is true. A field left unassigned throws only once its flag becomes true, because
    /// SetActive is then called on null.
    /// </summary>
    public GameObject level2Point1Blocker;
    public GameObject level2Point2Blocker;
    public GameObject level3Point1Blocker;
    public GameObject level3Point2Blocker;
    public GameObject level3Point3Blocker;
    public GameObject level4Point1Blocker;
    public GameObject level4Point2Blocker;
    public GameObject level4Point3Blocker;
    public GameObject level4Point4Blocker;
    public GameObject level5Point1Blocker;
    public GameObject level5Point2Blocker;
    public GameObject level5Point3Blocker;
    public GameObject level5Point4Blocker;
    public GameObject level5Point5Blocker;
    public GameObject level6Point1Blocker;
    public GameObject level6Point2Blocker;
    public GameObject level6Point3Blocker;
    public GameObject level6Point4Blocker;
    public GameObject level6Point5Blocker;
    public GameObject level6Point6Blocker;
    public GameObject level7Point1Blocker;
    public GameObject level7Point2Blocker;
    public GameObject level7Point3Blocker;
    public GameObject level7Point4Blocker;
    public GameObject level7Point5Blocker;
    public GameObject level7Point6Blocker;
    public GameObject level7Point7Blocker;
    public GameObject level8Point1Blocker;
    public GameObject level8Point2Blocker;
    public GameObject level8Point3Blocker;
    public GameObject level8Point4Blocker;
    public GameObject level8Point5Blocker;
    public GameObject level8Point6Blocker;
    public GameObject level8Point7Blocker;
    public GameObject level8Point8Blocker;
    public GameObject level9Point1Blocker;
    public GameObject level9Point2Blocker;
    public GameObject level9Point3Blocker;
    public GameObject level9Point4Blocker;
    public GameObject level9Point5Blocker;
    public GameObject level9Point6Blocker;
    public GameObject level9Point7Blocker;
    public GameObject level9Point8Blocker;
    public GameObject level9Point9Blocker;
    public GameObject level10Point1Blocker;
    public GameObject level10Point2Blocker;
    public GameObject level10Point3Blocker;
    public GameObject level10Point4Blocker;
    public GameObject level10Point5Blocker;
    public GameObject level10Point6Blocker;
    public GameObject level10Point7Blocker;
    public GameObject level10Point8Blocker;
    public GameObject level10Point9Blocker;
    public GameObject level10Point10Blocker;
    /// <summary>
    /// The four S-series blockers are checked after Bronze, Silver and Gold in Start. Every check
    /// is independent, so their order does not change the result.
    /// </summary>
    public GameObject levelSPoint1Blocker;
    public GameObject levelSPoint2Blocker;
    public GameObject levelSPoint3Blocker;
    public GameObject levelSPoint4Blocker;
    /// <summary>
    /// These three, with latentLabyrinthBlocker, can be hidden twice: once by the stored flag and
    /// again by the trophy thresholds. Deactivating an already inactive object leaves it unchanged.
    /// </summary>
    public GameObject levelBronzeBlocker;
    public GameObject levelSilverBlocker;
    public GameObject levelGoldBlocker;
    public GameObject latentLabyrinthBlocker;

    
    // Start is called before the first frame update
    public GameDataStorageSINGLETON gdStorage;
    /// <summary>
    /// Runs once when the component starts. Every unlock decision is made here, so progress earned
    /// while this scene is open shows only when Start runs again.
    /// </summary>
    void Start()
    {
        // Looks the storage object up by its exact scene name, replacing any Inspector value. If
        // no object has that name, Find returns null and GetComponent throws, so every check below
        // is skipped.
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

        // First pass: a true flag hides its blocker, and a false flag leaves the blocker in
        // whatever state the scene gave it.
        if(gdStorage.level2Point1Unlocked)
        {
            level2Point1Blocker.SetActive(false);
        }
        if (gdStorage.level2Point2Unlocked)
        {
            level2Point2Blocker.SetActive(false);
        }
        if (gdStorage.level3Point1Unlocked)
        {
            level3Point1Blocker.SetActive(false);
        }
        if (gdStorage.level3Point2Unlocked)
        {
            level3Point2Blocker.SetActive(false);
        }
        if (gdStorage.level3Point3Unlocked)
        {
            level3Point3Blocker.SetActive(false);
        }
        if (gdStorage.level4Point1Unlocked)
        {
            level4Point1Blocker.SetActive(false);
        }
        if (gdStorage.level4Point2Unlocked)
        {
            level4Point2Blocker.SetActive(false);
        }
        if (gdStorage.level4Point3Unlocked)
        {
            level4Point3Blocker.SetActive(false);
        }
        if (gdStorage.level4Point4Unlocked)
        {
            level4Point4Blocker.SetActive(false);
        }
        if (gdStorage.level5Point1Unlocked)
        {
            level5Point1Blocker.SetActive(false);
        }
        if (gdStorage.level5Point2Unlocked)
        {
            level5Point2Blocker.SetActive(false);
        }
        if (gdStorage.level5Point3Unlocked)
        {
            level5Point3Blocker.SetActive(false);
        }
        if (gdStorage.level5Point4Unlocked)
        {
            level5Point4Blocker.SetActive(false);
        }
        if (gdStorage.level5Point5Unlocked)
        {
            level5Point5Blocker.SetActive(false);
        }
        if (gdStorage.level6Point1Unlocked)
        {
            level6Point1Blocker.SetActive(false);
        }
        if (gdStorage.level6Point2Unlocked)
        {
            level6Point2Blocker.SetActive(false);
        }
        if (gdStorage.level6Point3Unlocked)
        {
            level6Point3Blocker.SetActive(false);
        }
        if (gdStorage.level6Point4Unlocked)
        {
            level6Point4Blocker.SetActive(false);
        }
        if (gdStorage.level6Point5Unlocked)
        {
            level6Point5Blocker.SetActive(false);
        }
        if (gdStorage.level6Point6Unlocked)
        {
            level6Point6Blocker.SetActive(false);
        }
        if (gdStorage.level7Point1Unlocked)
        {
            level7Point1Blocker.SetActive(false);
        }
        if (gdStorage.level7Point2Unlocked)
        {
            level7Point2Blocker.SetActive(false);
        }
        if (gdStorage.level7Point3Unlocked)
        {
            level7Point3Blocker.SetActive(false);
        }
        if (gdStorage.level7Point4Unlocked)
        {
            level7Point4Blocker.SetActive(false);
        }
        if (gdStorage.level7Point5Unlocked)
        {
            level7Point5Blocker.SetActive(false);
        }
        if (gdStorage.level7Point6Unlocked)
        {
            level7Point6Blocker.SetActive(false);
        }
        if (gdStorage.level7Point7Unlocked)
        {
            level7Point7Blocker.SetActive(false);
        }
        if (gdStorage.level8Point1Unlocked)
        {
            level8Point1Blocker.SetActive(false);
        }
        if (gdStorage.level8Point2Unlocked)
        {
            level8Point2Blocker.SetActive(false);
        }
        if (gdStorage.level8Point3Unlocked)
        {
            level8Point3Blocker.SetActive(false);
        }
        if (gdStorage.level8Point4Unlocked)
        {
            level8Point4Blocker.SetActive(false);
        }
        if (gdStorage.level8Point5Unlocked)
        {
            level8Point5Blocker.SetActive(false);
        }
        if (gdStorage.level8Point6Unlocked)
        {
            level8Point6Blocker.SetActive(false);
        }
        if (gdStorage.level8Point7Unlocked)
        {
            level8Point7Blocker.SetActive(false);
        }
        if (gdStorage.level8Point8Unlocked)
        {
            level8Point8Blocker.SetActive(false);
        }
        if (gdStorage.level9Point1Unlocked)
        {
            level9Point1Blocker.SetActive(false);
        }
        if (gdStorage.level9Point2Unlocked)
        {
            level9Point2Blocker.SetActive(false);
        }
        if (gdStorage.level9Point3Unlocked)
        {
            level9Point3Blocker.SetActive(false);
        }
        if (gdStorage.level9Point4Unlocked)
        {
            level9Point4Blocker.SetActive(false);
        }
        if (gdStorage.level9Point5Unlocked)
        {
            level9Point5Blocker.SetActive(false);
        }
        if (gdStorage.level9Point6Unlocked)
        {
            level9Point6Blocker.SetActive(false);
        }
        if (gdStorage.level9Point7Unlocked)
        {
            level9Point7Blocker.SetActive(false);
        }
        if (gdStorage.level9Point8Unlocked)
        {
            level9Point8Blocker.SetActive(false);
        }
        if (gdStorage.level9Point9Unlocked)
        {
            level9Point9Blocker.SetActive(false);
        }
        if (gdStorage.level10Point1Unlocked)
        {
            level10Point1Blocker.SetActive(false);
        }
        if (gdStorage.level10Point2Unlocked)
        {
            level10Point2Blocker.SetActive(false);
        }
        if (gdStorage.level10Point3Unlocked)
        {
            level10Point3Blocker.SetActive(false);
        }
        if (gdStorage.level10Point4Unlocked)
        {
            level10Point4Blocker.SetActive(false);
        }
        if (gdStorage.level10Point5Unlocked)
        {
            level10Point5Blocker.SetActive(false);
        }
        if (gdStorage.level10Point6Unlocked)
        {
            level10Point6Blocker.SetActive(false);
        }
        if (gdStorage.level10Point7Unlocked)
        {
            level10Point7Blocker.SetActive(false);
        }
        if (gdStorage.level10Point8Unlocked)
        {
            level10Point8Blocker.SetActive(false);
        }
        if (gdStorage.level10Point9Unlocked)
        {
            level10Point9Blocker.SetActive(false);
        }
        if (gdStorage.level10Point10Unlocked)
        {
            level10Point10Blocker.SetActive(false);
        }
        // Bronze, Silver and Gold open here from the stored flag alone, whatever the current
        // trophy counts are. The threshold checks below can only add unlocks to this result, never
        // take one away.
        if (gdStorage.levelBronzeUnlocked)
        {
            levelBronzeBlocker.SetActive(false);
        }
        if (gdStorage.levelSilverUnlocked)
        {
            levelSilverBlocker.SetActive(false);
        }
        if (gdStorage.levelGoldUnlocked)
        {
            levelGoldBlocker.SetActive(false);
        }
        if (gdStorage.levelSPoint1Unlocked)
        {
            levelSPoint1Blocker.SetActive(false);
        }
        if (gdStorage.levelSPoint2Unlocked)
        {
            levelSPoint2Blocker.SetActive(false);
        }
        if (gdStorage.levelSPoint3Unlocked)
        {
            levelSPoint3Blocker.SetActive(false);
        }
        if (gdStorage.levelSPoint4Unlocked)
        {
            levelSPoint4Blocker.SetActive(false);
        }
        if (gdStorage.latentLabyrinthUnlocked)
        {
            latentLabyrinthBlocker.SetActive(false);
        }


        // Bronze unlock check
        if ((gdStorage.numBronzeTroph + gdStorage.numSilverTroph + gdStorage.numGoldTroph) >= 25)
        {
            // Counts trophies of all three tiers. For example, 10 bronze, 10 silver and 5 gold sum
            // to 25, which opens the stage, while 24 in any mix does not.
            levelBronzeBlocker.SetActive(false);
            // Records the unlock in shared storage, where the flag pass above reads it, so the
            // stage stays open from the flag even without the count check.
            gdStorage.levelBronzeUnlocked = true;
        }
        // Silver unlock check
        if ((gdStorage.numSilverTroph + gdStorage.numGoldTroph) >= 15)
        {
            // Bronze trophies are left out of this sum. With 0 bronze, 10 silver and 5 gold, the
            // sum is 15, so Silver opens even though the 15-trophy total is below the 25 that
            // Bronze needs. The tiers do not gate one another.
            levelSilverBlocker.SetActive(false);
            // Written back the same way as the Bronze flag, so the flag pass can open Silver
            // without this count check.
            gdStorage.levelSilverUnlocked = true;
        }
        // Gold unlock check
        if ((gdStorage.numGoldTroph) >= 5)
        {
            // Only gold counts here. Five gold trophies and nothing else open Gold, and also
            // Silver above (5 < 15 does not), so Gold can open while both Bronze and Silver stay
            // locked.
            levelGoldBlocker.SetActive(false);
            gdStorage.levelGoldUnlocked = true;
        }

        // Mighty Latent Labyrinth unlock check
        if ((gdStorage.numBronzeTroph + gdStorage.numSilverTroph + gdStorage.numGoldTroph) >= 62)
        {
            // Uses the same all-tier sum as the Bronze check, so any count that reaches 62 has
            // also passed the Bronze threshold of 25 in this same run.
            latentLabyrinthBlocker.SetActive(false);
            // Stored like the tier flags, so the latentLabyrinthUnlocked check in the first pass
            // can open this stage without the count check.
            gdStorage.latentLabyrinthUnlocked = true;

        }

    }
}

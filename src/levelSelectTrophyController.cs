/*
 * Shows, on a level-select screen, which trophy tier the player holds for each level point and the
 * best time for one timed level, reading both from a GameDataStorageSINGLETON component found by
 * name in the scene. Start calls sixty-three update methods in a fixed order. Sixty-two of them
 * each map one stored trophy string onto a trio of Bronze, Silver and Gold GameObjects, and the
 * last formats a float into a Text label. Every method first fills the shared gameDataStorage
 * cache if it is null, so any of them can run on its own, before or after Start, and still reach
 * the data. Each method writes only its own trio or label, so call order decides only which method
 * performs the lookup.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds one serialized GameObject reference per tier for every level point, and each must be
/// assigned in the Inspector. The class keeps no state of its own beyond the cached storage
/// reference and never reads the trophy objects back, so what is shown is rebuilt from storage on
/// every update call.
/// </summary>
public class levelSelectTrophyController : MonoBehaviour {

    /// <summary>
    /// Cached reference shared by all sixty-three update methods; it stays null until the first of
    /// them runs and fills it through GameObject.Find. Unity overloads == for its Objects, so a
    /// component that has been destroyed also compares equal to null, and the next update call then
    /// looks the object up again instead of reading a dead reference.
    /// </summary>
    private GameDataStorageSINGLETON gameDataStorage;

    /// <summary>
    /// Each group of three fields is one trio: the update method with the matching level and point
    /// turns exactly one member on when the stored string names a tier. A member left unassigned in
    /// the Inspector makes SetActive on it throw, and because Start calls the methods one after
    /// another, that exception also skips every update listed after it.
    /// </summary>
    public GameObject l1P1TBronze;
    public GameObject l1P1TSilver;
    public GameObject l1P1TGold;

    /// <summary>
    /// The l2 fields form two trios, one for updateLevel2Point1Troph and one for
    /// updateLevel2Point2Troph. From here on, the number of P trios under each l number equals that
    /// number, ending with ten under l10, which gives fifty-five trios for l1 through l10.
    /// </summary>
    public GameObject l2P1TBronze;
    public GameObject l2P1TSilver;
    public GameObject l2P1TGold;

    public GameObject l2P2TBronze;
    public GameObject l2P2TSilver;
    public GameObject l2P2TGold;

    /// <summary>
    /// Three l3 trios follow, matched by updateLevel3Point1Troph through updateLevel3Point3Troph,
    /// each reading its own levelNPointMBestTrophy string in storage.
    /// </summary>
    public GameObject l3P1TBronze;
    public GameObject l3P1TSilver;
    public GameObject l3P1TGold;

    public GameObject l3P2TBronze;
    public GameObject l3P2TSilver;
    public GameObject l3P2TGold;

    public GameObject l3P3TBronze;
    public GameObject l3P3TSilver;
    public GameObject l3P3TGold;

    public GameObject l4P1TBronze;
    public GameObject l4P1TSilver;
    public GameObject l4P1TGold;

    public GameObject l4P2TBronze;
    public GameObject l4P2TSilver;
    public GameObject l4P2TGold;

    public GameObject l4P3TBronze;
    public GameObject l4P3TSilver;
    public GameObject l4P3TGold;

    public GameObject l4P4TBronze;
    public GameObject l4P4TSilver;
    public GameObject l4P4TGold;

    /// <summary>
    /// The l5 block has five trios; its update methods read level5Point1BestTrophy through
    /// level5Point5BestTrophy in the same order as these fields.
    /// </summary>
    public GameObject l5P1TBronze;
    public GameObject l5P1TSilver;
    public GameObject l5P1TGold;

    public GameObject l5P2TBronze;
    public GameObject l5P2TSilver;
    public GameObject l5P2TGold;

    public GameObject l5P3TBronze;
    public GameObject l5P3TSilver;
    public GameObject l5P3TGold;

    public GameObject l5P4TBronze;
    public GameObject l5P4TSilver;
    public GameObject l5P4TGold;

    public GameObject l5P5TBronze;
    public GameObject l5P5TSilver;
    public GameObject l5P5TGold;

    public GameObject l6P1TBronze;
    public GameObject l6P1TSilver;
    public GameObject l6P1TGold;

    public GameObject l6P2TBronze;
    public GameObject l6P2TSilver;
    public GameObject l6P2TGold;

    public GameObject l6P3TBronze;
    public GameObject l6P3TSilver;
    public GameObject l6P3TGold;

    public GameObject l6P4TBronze;
    public GameObject l6P4TSilver;
    public GameObject l6P4TGold;

    public GameObject l6P5TBronze;
    public GameObject l6P5TSilver;
    public GameObject l6P5TGold;

    public GameObject l6P6TBronze;
    public GameObject l6P6TSilver;
    public GameObject l6P6TGold;

    public GameObject l7P1TBronze;
    public GameObject l7P1TSilver;
    public GameObject l7P1TGold;

    public GameObject l7P2TBronze;
    public GameObject l7P2TSilver;
    public GameObject l7P2TGold;

    public GameObject l7P3TBronze;
    public GameObject l7P3TSilver;
    public GameObject l7P3TGold;

    public GameObject l7P4TBronze;
    public GameObject l7P4TSilver;
    public GameObject l7P4TGold;

    public GameObject l7P5TBronze;
    public GameObject l7P5TSilver;
    public GameObject l7P5TGold;

    public GameObject l7P6TBronze;
    public GameObject l7P6TSilver;
    public GameObject l7P6TGold;

    public GameObject l7P7TBronze;
    public GameObject l7P7TSilver;
    public GameObject l7P7TGold;

    /// <summary>
    /// Eight l8 trios, one per updateLevel8PointNTroph method, wired the same way as every numbered
    /// block above.
    /// </summary>
    public GameObject l8P1TBronze;
    public GameObject l8P1TSilver;
    public GameObject l8P1TGold;

    public GameObject l8P2TBronze;
    public GameObject l8P2TSilver;
    public GameObject l8P2TGold;

    public GameObject l8P3TBronze;
    public GameObject l8P3TSilver;
    public GameObject l8P3TGold;

    public GameObject l8P4TBronze;
    public GameObject l8P4TSilver;
    public GameObject l8P4TGold;

    public GameObject l8P5TBronze;
    public GameObject l8P5TSilver;
    public GameObject l8P5TGold;

    public GameObject l8P6TBronze;
    public GameObject l8P6TSilver;
    public GameObject l8P6TGold;

    public GameObject l8P7TBronze;
    public GameObject l8P7TSilver;
    public GameObject l8P7TGold;

    public GameObject l8P8TBronze;
    public GameObject l8P8TSilver;
    public GameObject l8P8TGold;

    public GameObject l9P1TBronze;
    public GameObject l9P1TSilver;
    public GameObject l9P1TGold;

    public GameObject l9P2TBronze;
    public GameObject l9P2TSilver;
    public GameObject l9P2TGold;

    public GameObject l9P3TBronze;
    public GameObject l9P3TSilver;
    public GameObject l9P3TGold;

    public GameObject l9P4TBronze;
    public GameObject l9P4TSilver;
    public GameObject l9P4TGold;

    public GameObject l9P5TBronze;
    public GameObject l9P5TSilver;
    public GameObject l9P5TGold;

    public GameObject l9P6TBronze;
    public GameObject l9P6TSilver;
    public GameObject l9P6TGold;

    public GameObject l9P7TBronze;
    public GameObject l9P7TSilver;
    public GameObject l9P7TGold;

    public GameObject l9P8TBronze;
    public GameObject l9P8TSilver;
    public GameObject l9P8TGold;

    public GameObject l9P9TBronze;
    public GameObject l9P9TSilver;
    public GameObject l9P9TGold;

    /// <summary>
    /// The l10 block is the largest, with ten trios, P1 through P10, read from
    /// level10Point1BestTrophy through level10Point10BestTrophy.
    /// </summary>
    public GameObject l10P1TBronze;
    public GameObject l10P1TSilver;
    public GameObject l10P1TGold;

    public GameObject l10P2TBronze;
    public GameObject l10P2TSilver;
    public GameObject l10P2TGold;

    public GameObject l10P3TBronze;
    public GameObject l10P3TSilver;
    public GameObject l10P3TGold;

    public GameObject l10P4TBronze;
    public GameObject l10P4TSilver;
    public GameObject l10P4TGold;

    public GameObject l10P5TBronze;
    public GameObject l10P5TSilver;
    public GameObject l10P5TGold;

    public GameObject l10P6TBronze;
    public GameObject l10P6TSilver;
    public GameObject l10P6TGold;

    public GameObject l10P7TBronze;
    public GameObject l10P7TSilver;
    public GameObject l10P7TGold;

    public GameObject l10P8TBronze;
    public GameObject l10P8TSilver;
    public GameObject l10P8TGold;

    public GameObject l10P9TBronze;
    public GameObject l10P9TSilver;
    public GameObject l10P9TGold;

    public GameObject l10P10TBronze;
    public GameObject l10P10TSilver;
    public GameObject l10P10TGold;

    /// <summary>
    /// The four lSP trios are driven by updateLevelSPoint1Troph through updateLevelSPoint4Troph.
    /// They read levelSPoint1BestTrophy through levelSPoint4BestTrophy and use the same three-way
    /// string match as the numbered levels.
    /// </summary>
    public GameObject lSP1TBronze;
    public GameObject lSP1TSilver;
    public GameObject lSP1TGold;

    public GameObject lSP2TBronze;
    public GameObject lSP2TSilver;
    public GameObject lSP2TGold;

    public GameObject lSP3TBronze;
    public GameObject lSP3TSilver;
    public GameObject lSP3TGold;

    public GameObject lSP4TBronze;
    public GameObject lSP4TSilver;
    public GameObject lSP4TGold;

    /// <summary>
    /// The lBronze, lSilver and lGold trios are named after a level rather than a tier, and the T
    /// suffix still picks the trophy object. For example, lSilverTGold is the Gold object that is
    /// shown when levelSilverBestTrophy equals "Gold".
    /// </summary>
    public GameObject lBronzeTBronze;
    public GameObject lBronzeTSilver;
    public GameObject lBronzeTGold;

    public GameObject lSilverTBronze;
    public GameObject lSilverTSilver;
    public GameObject lSilverTGold;

    public GameObject lGoldTBronze;
    public GameObject lGoldTSilver;
    public GameObject lGoldTGold;

    private float startTime;
    private float endTime;
    /// <summary>
    /// Text label written only by updateLevelLatentLabyrinthTime. When the stored time equals the
    /// constant tested there, the label keeps whatever text it was given in the scene.
    /// </summary>
    public Text latentLabyrinthBestTime;

    // Use this for initialization
    void Start() {
        // The sixty-two trophy updates run before the time label. Each touches a separate trio, so
        // reordering them changes nothing visible, but whichever runs first pays for the
        // GameObject.Find lookup. An exception in any call, such as a storage object that cannot
        // be found or an unassigned trio field, ends Start at that point and leaves every later
        // trio and the label as the scene set them.
        updateLevel1Point1Troph();
        updateLevel2Point1Troph();
        updateLevel2Point2Troph();
        updateLevel3Point1Troph();
        updateLevel3Point2Troph();
        updateLevel3Point3Troph();
        updateLevel4Point1Troph();
        updateLevel4Point2Troph();
        updateLevel4Point3Troph();
        updateLevel4Point4Troph();
        updateLevel5Point1Troph();
        updateLevel5Point2Troph();
        updateLevel5Point3Troph();
        updateLevel5Point4Troph();
        updateLevel5Point5Troph();
        updateLevel6Point1Troph();
        updateLevel6Point2Troph();
        updateLevel6Point3Troph();
        updateLevel6Point4Troph();
        updateLevel6Point5Troph();
        updateLevel6Point6Troph();
        updateLevel7Point1Troph();
        updateLevel7Point2Troph();
        updateLevel7Point3Troph();
        updateLevel7Point4Troph();
        updateLevel7Point5Troph();
        updateLevel7Point6Troph();
        updateLevel7Point7Troph();
        updateLevel8Point1Troph();
        updateLevel8Point2Troph();
        updateLevel8Point3Troph();
        updateLevel8Point4Troph();
        updateLevel8Point5Troph();
        updateLevel8Point6Troph();
        updateLevel8Point7Troph();
        updateLevel8Point8Troph();
        updateLevel9Point1Troph();
        updateLevel9Point2Troph();
        updateLevel9Point3Troph();
        updateLevel9Point4Troph();
        updateLevel9Point5Troph();
        updateLevel9Point6Troph();
        updateLevel9Point7Troph();
        updateLevel9Point8Troph();
        updateLevel9Point9Troph();
        updateLevel10Point1Troph();
        updateLevel10Point2Troph();
        updateLevel10Point3Troph();
        updateLevel10Point4Troph();
        updateLevel10Point5Troph();
        updateLevel10Point6Troph();
        updateLevel10Point7Troph();
        updateLevel10Point8Troph();
        updateLevel10Point9Troph();
        updateLevel10Point10Troph();
        updateLevelSPoint1Troph();
        updateLevelSPoint2Troph();
        updateLevelSPoint3Troph();
        updateLevelSPoint4Troph();
        // The three level-named trios run after the lSP block and before the label, each on its
        // own storage string.
        updateLevelBronzeTroph();
        updateLevelSilverTroph();
        updateLevelGoldTroph();
        // Runs last, so the label is set only if all sixty-two trophy updates above finished
        // without throwing.
        updateLevelLatentLabyrinthTime();
    }
	
    /// <summary>
    /// Reads level1Point1BestTrophy and shows the matching member of the l1P1T trio. The other
    /// sixty-one trophy methods repeat this shape with their own storage field and trio, so a
    /// change to the matching rules has to be made in each of them. Because it is public, it can
    /// also be called after Start to refresh just this trio once the stored string has changed.
    /// </summary>
    public void updateLevel1Point1Troph() {
        // Lazy lookup: Find runs only when the cache is empty or its object was destroyed. In the
        // normal case this makes the sixty-three calls in Start cost one scene search instead of
        // sixty-three.
        if (gameDataStorage == null) {
            // GameObject.Find matches the exact name "GameDataStorage" among active objects. If
            // there is none, it returns null and the chained GetComponent throws
            // NullReferenceException, which inside Start stops every later update.
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        // String == in C# is an ordinal, case-sensitive comparison, so only "Bronze", "Silver" and
        // "Gold" spelled exactly that way match. Values such as "gold", " Gold", an empty string
        // or null fall through all three branches and leave the trio as it already was.
        if (gameDataStorage.level1Point1BestTrophy == "Bronze") {
            // Each branch sets all three members, not just the one being shown, so a trio that was
            // showing Silver from an earlier call switches cleanly to Bronze. If only the true
            // call were made, both objects would end up visible.
            l1P1TBronze.SetActive(true);
            l1P1TSilver.SetActive(false);
            l1P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level1Point1BestTrophy == "Silver") {
            // The tests run in Bronze, Silver, Gold order, but a string can equal at most one of
            // those names, so the order never changes which branch runs.
            l1P1TBronze.SetActive(false);
            l1P1TSilver.SetActive(true);
            l1P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level1Point1BestTrophy == "Gold") {
            l1P1TBronze.SetActive(false);
            l1P1TSilver.SetActive(false);
            l1P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern for level2Point1BestTrophy and the l2P1T trio. Example: with the stored value
    /// "Silver", the first test fails and the second matches. The final state is then l2P1TBronze
    /// off, l2P1TSilver on and l2P1TGold off, whatever was active before.
    /// </summary>
    public void updateLevel2Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level2Point1BestTrophy == "Bronze") {
            l2P1TBronze.SetActive(true);
            l2P1TSilver.SetActive(false);
            l2P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level2Point1BestTrophy == "Silver") {
            l2P1TBronze.SetActive(false);
            l2P1TSilver.SetActive(true);
            l2P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level2Point1BestTrophy == "Gold") {
            l2P1TBronze.SetActive(false);
            l2P1TSilver.SetActive(false);
            l2P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// The display reflects the storage value at the moment of the call. A change to
    /// level2Point2BestTrophy made later appears only when this method runs again, because nothing
    /// here polls or subscribes to storage.
    /// </summary>
    public void updateLevel2Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level2Point2BestTrophy == "Bronze") {
            l2P2TBronze.SetActive(true);
            l2P2TSilver.SetActive(false);
            l2P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level2Point2BestTrophy == "Silver") {
            l2P2TBronze.SetActive(false);
            l2P2TSilver.SetActive(true);
            l2P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level2Point2BestTrophy == "Gold") {
            l2P2TBronze.SetActive(false);
            l2P2TSilver.SetActive(false);
            l2P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level3Point1BestTrophy onto the l3P1T trio. The cache is shared, so calling this method
    /// first from another script still works: it performs the Find itself and leaves the reference
    /// filled for the other methods.
    /// </summary>
    public void updateLevel3Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level3Point1BestTrophy == "Bronze") {
            l3P1TBronze.SetActive(true);
            l3P1TSilver.SetActive(false);
            l3P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level3Point1BestTrophy == "Silver") {
            l3P1TBronze.SetActive(false);
            l3P1TSilver.SetActive(true);
            l3P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level3Point1BestTrophy == "Gold") {
            l3P1TBronze.SetActive(false);
            l3P1TSilver.SetActive(false);
            l3P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles the l3P2T trio. A null level3Point2BestTrophy is compared without error, because ==
    /// on strings accepts null operands; it simply matches none of the three names.
    /// </summary>
    public void updateLevel3Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level3Point2BestTrophy == "Bronze") {
            l3P2TBronze.SetActive(true);
            l3P2TSilver.SetActive(false);
            l3P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level3Point2BestTrophy == "Silver") {
            l3P2TBronze.SetActive(false);
            l3P2TSilver.SetActive(true);
            l3P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level3Point2BestTrophy == "Gold") {
            l3P2TBronze.SetActive(false);
            l3P2TSilver.SetActive(false);
            l3P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles the l3P3T trio like the others, except that the Gold branch also writes a line to
    /// the Unity console before switching the objects. It is the only trophy method that logs.
    /// </summary>
    public void updateLevel3Point3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level3Point3BestTrophy == "Bronze") {
            l3P3TBronze.SetActive(true);
            l3P3TSilver.SetActive(false);
            l3P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level3Point3BestTrophy == "Silver") {
            l3P3TBronze.SetActive(false);
            l3P3TSilver.SetActive(true);
            l3P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level3Point3BestTrophy == "Gold") {
            Debug.Log("l3p3 trophies updated to gold");
            l3P3TBronze.SetActive(false);
            l3P3TSilver.SetActive(false);
            l3P3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level4Point1BestTrophy to the l4P1T trio. Calling SetActive with the state an object
    /// already has leaves it unchanged, so re-running this method with the same stored value leaves
    /// the scene as it was.
    /// </summary>
    public void updateLevel4Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level4Point1BestTrophy == "Bronze") {
            l4P1TBronze.SetActive(true);
            l4P1TSilver.SetActive(false);
            l4P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level4Point1BestTrophy == "Silver") {
            l4P1TBronze.SetActive(false);
            l4P1TSilver.SetActive(true);
            l4P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level4Point1BestTrophy == "Gold") {
            l4P1TBronze.SetActive(false);
            l4P1TSilver.SetActive(false);
            l4P1TGold.SetActive(true);
        }
    }


    /// <summary>
    /// Updates the l4P2T trio. The members are switched with SetActive, so deactivating one also
    /// hides its children and stops their components' per-frame updates, not just its rendering.
    /// </summary>
    public void updateLevel4Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level4Point2BestTrophy == "Bronze") {
            l4P2TBronze.SetActive(true);
            l4P2TSilver.SetActive(false);
            l4P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level4Point2BestTrophy == "Silver") {
            l4P2TBronze.SetActive(false);
            l4P2TSilver.SetActive(true);
            l4P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level4Point2BestTrophy == "Gold") {
            l4P2TBronze.SetActive(false);
            l4P2TSilver.SetActive(false);
            l4P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Sets the l4P3T trio from level4Point3BestTrophy. If the string is, for example, "None",
    /// every branch is skipped and the trio keeps the active states it had from the scene or from a
    /// previous call.
    /// </summary>
    public void updateLevel4Point3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level4Point3BestTrophy == "Bronze") {
            l4P3TBronze.SetActive(true);
            l4P3TSilver.SetActive(false);
            l4P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level4Point3BestTrophy == "Silver") {
            l4P3TBronze.SetActive(false);
            l4P3TSilver.SetActive(true);
            l4P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level4Point3BestTrophy == "Gold") {
            l4P3TBronze.SetActive(false);
            l4P3TSilver.SetActive(false);
            l4P3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Last of the four l4 trios. Like every trophy method, it never turns all three members off at
    /// once, so a trio that has shown a tier keeps showing some tier until a matching string
    /// selects another.
    /// </summary>
    public void updateLevel4Point4Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level4Point4BestTrophy == "Bronze") {
            l4P4TBronze.SetActive(true);
            l4P4TSilver.SetActive(false);
            l4P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level4Point4BestTrophy == "Silver") {
            l4P4TBronze.SetActive(false);
            l4P4TSilver.SetActive(true);
            l4P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level4Point4BestTrophy == "Gold") {
            l4P4TBronze.SetActive(false);
            l4P4TSilver.SetActive(false);
            l4P4TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Reads only level5Point1BestTrophy and only the l5P1T fields. When copying this method for
    /// another point, the storage field and all three trio references must be renamed together, or
    /// the screen would show one point's tier on another point's trio.
    /// </summary>
    public void updateLevel5Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level5Point1BestTrophy == "Bronze") {
            l5P1TBronze.SetActive(true);
            l5P1TSilver.SetActive(false);
            l5P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point1BestTrophy == "Silver") {
            l5P1TBronze.SetActive(false);
            l5P1TSilver.SetActive(true);
            l5P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point1BestTrophy == "Gold") {
            l5P1TBronze.SetActive(false);
            l5P1TSilver.SetActive(false);
            l5P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Example: if level5Point2BestTrophy equals "Gold", the Bronze and Silver tests are skipped
    /// and only l5P2TGold stays active. A later call with "Bronze" turns l5P2TGold off and
    /// l5P2TBronze on again, so the display can go down a tier as well as up if storage holds a
    /// lower value.
    /// </summary>
    public void updateLevel5Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level5Point2BestTrophy == "Bronze") {
            l5P2TBronze.SetActive(true);
            l5P2TSilver.SetActive(false);
            l5P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point2BestTrophy == "Silver") {
            l5P2TBronze.SetActive(false);
            l5P2TSilver.SetActive(true);
            l5P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point2BestTrophy == "Gold") {
            l5P2TBronze.SetActive(false);
            l5P2TSilver.SetActive(false);
            l5P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles the l5P3T trio. Each branch issues its three SetActive calls in Bronze, Silver, Gold
    /// order, and since all three run within one call, only their final states are drawn.
    /// </summary>
    public void updateLevel5Point3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level5Point3BestTrophy == "Bronze") {
            l5P3TBronze.SetActive(true);
            l5P3TSilver.SetActive(false);
            l5P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point3BestTrophy == "Silver") {
            l5P3TBronze.SetActive(false);
            l5P3TSilver.SetActive(true);
            l5P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point3BestTrophy == "Gold") {
            l5P3TBronze.SetActive(false);
            l5P3TSilver.SetActive(false);
            l5P3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Refreshes the l5P4T trio from level5Point4BestTrophy. Because it is public and takes no
    /// parameters, it can be wired to a Unity event in the Inspector as well as being called from
    /// Start.
    /// </summary>
    public void updateLevel5Point4Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level5Point4BestTrophy == "Bronze") {
            l5P4TBronze.SetActive(true);
            l5P4TSilver.SetActive(false);
            l5P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point4BestTrophy == "Silver") {
            l5P4TBronze.SetActive(false);
            l5P4TSilver.SetActive(true);
            l5P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point4BestTrophy == "Gold") {
            l5P4TBronze.SetActive(false);
            l5P4TSilver.SetActive(false);
            l5P4TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Fifth and last l5 trio, matched exactly against the three tier names through
    /// level5Point5BestTrophy.
    /// </summary>
    public void updateLevel5Point5Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level5Point5BestTrophy == "Bronze") {
            l5P5TBronze.SetActive(true);
            l5P5TSilver.SetActive(false);
            l5P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point5BestTrophy == "Silver") {
            l5P5TBronze.SetActive(false);
            l5P5TSilver.SetActive(true);
            l5P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level5Point5BestTrophy == "Gold") {
            l5P5TBronze.SetActive(false);
            l5P5TSilver.SetActive(false);
            l5P5TGold.SetActive(true);
        }
    }

    /// <summary>
    /// First of the six l6 trios. Like its neighbours, it returns nothing and reports no failure,
    /// so a stored value that matches no tier looks the same as an unchanged display.
    /// </summary>
    public void updateLevel6Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level6Point1BestTrophy == "Bronze") {
            l6P1TBronze.SetActive(true);
            l6P1TSilver.SetActive(false);
            l6P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point1BestTrophy == "Silver") {
            l6P1TBronze.SetActive(false);
            l6P1TSilver.SetActive(true);
            l6P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point1BestTrophy == "Gold") {
            l6P1TBronze.SetActive(false);
            l6P1TSilver.SetActive(false);
            l6P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the l6P2T member named by level6Point2BestTrophy. The storage is found lazily here
    /// too, so the method works even when it is called before this component's own Start has run.
    /// </summary>
    public void updateLevel6Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level6Point2BestTrophy == "Bronze") {
            l6P2TBronze.SetActive(true);
            l6P2TSilver.SetActive(false);
            l6P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point2BestTrophy == "Silver") {
            l6P2TBronze.SetActive(false);
            l6P2TSilver.SetActive(true);
            l6P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point2BestTrophy == "Gold") {
            l6P2TBronze.SetActive(false);
            l6P2TSilver.SetActive(false);
            l6P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level6Point3BestTrophy to the l6P3T trio. Trailing spaces or a different case in the
    /// stored string prevent a match, because the value is not trimmed or case-folded before the
    /// comparison.
    /// </summary>
    public void updateLevel6Point3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level6Point3BestTrophy == "Bronze") {
            l6P3TBronze.SetActive(true);
            l6P3TSilver.SetActive(false);
            l6P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point3BestTrophy == "Silver") {
            l6P3TBronze.SetActive(false);
            l6P3TSilver.SetActive(true);
            l6P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point3BestTrophy == "Gold") {
            l6P3TBronze.SetActive(false);
            l6P3TSilver.SetActive(false);
            l6P3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Updates the l6P4T trio. If the cached storage object is destroyed between calls, the null
    /// test re-runs Find, so a replacement object with the same name and component is picked up.
    /// </summary>
    public void updateLevel6Point4Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level6Point4BestTrophy == "Bronze") {
            l6P4TBronze.SetActive(true);
            l6P4TSilver.SetActive(false);
            l6P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point4BestTrophy == "Silver") {
            l6P4TBronze.SetActive(false);
            l6P4TSilver.SetActive(true);
            l6P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point4BestTrophy == "Gold") {
            l6P4TBronze.SetActive(false);
            l6P4TSilver.SetActive(false);
            l6P4TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles the l6P5T trio with the same three-way match; the tier names are distinct, so at
    /// most one branch runs per call.
    /// </summary>
    public void updateLevel6Point5Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level6Point5BestTrophy == "Bronze") {
            l6P5TBronze.SetActive(true);
            l6P5TSilver.SetActive(false);
            l6P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point5BestTrophy == "Silver") {
            l6P5TBronze.SetActive(false);
            l6P5TSilver.SetActive(true);
            l6P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point5BestTrophy == "Gold") {
            l6P5TBronze.SetActive(false);
            l6P5TSilver.SetActive(false);
            l6P5TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Last l6 trio. By this point in Start, twenty-one trophy calls have run, one for each trio
    /// declared for l1 through l6.
    /// </summary>
    public void updateLevel6Point6Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level6Point6BestTrophy == "Bronze") {
            l6P6TBronze.SetActive(true);
            l6P6TSilver.SetActive(false);
            l6P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point6BestTrophy == "Silver") {
            l6P6TBronze.SetActive(false);
            l6P6TSilver.SetActive(true);
            l6P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level6Point6BestTrophy == "Gold") {
            l6P6TBronze.SetActive(false);
            l6P6TSilver.SetActive(false);
            l6P6TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Starts the seven l7 trios, reading level7Point1BestTrophy for l7P1T.
    /// </summary>
    public void updateLevel7Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level7Point1BestTrophy == "Bronze") {
            l7P1TBronze.SetActive(true);
            l7P1TSilver.SetActive(false);
            l7P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point1BestTrophy == "Silver") {
            l7P1TBronze.SetActive(false);
            l7P1TSilver.SetActive(true);
            l7P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point1BestTrophy == "Gold") {
            l7P1TBronze.SetActive(false);
            l7P1TSilver.SetActive(false);
            l7P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// The three fields used here must refer to different objects. If two pointed at one
    /// GameObject, its final state would be set by whichever SetActive ran last. Under "Bronze",
    /// for example, a shared Bronze and Silver object would end up inactive, because the
    /// l7P2TSilver false call follows the l7P2TBronze true call.
    /// </summary>
    public void updateLevel7Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level7Point2BestTrophy == "Bronze") {
            l7P2TBronze.SetActive(true);
            l7P2TSilver.SetActive(false);
            l7P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point2BestTrophy == "Silver") {
            l7P2TBronze.SetActive(false);
            l7P2TSilver.SetActive(true);
            l7P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point2BestTrophy == "Gold") {
            l7P2TBronze.SetActive(false);
            l7P2TSilver.SetActive(false);
            l7P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the l7P3T tier from level7Point3BestTrophy. Visibility depends only on that stored
    /// string; nothing here checks any other progress value.
    /// </summary>
    public void updateLevel7Point3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level7Point3BestTrophy == "Bronze") {
            l7P3TBronze.SetActive(true);
            l7P3TSilver.SetActive(false);
            l7P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point3BestTrophy == "Silver") {
            l7P3TBronze.SetActive(false);
            l7P3TSilver.SetActive(true);
            l7P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point3BestTrophy == "Gold") {
            l7P3TBronze.SetActive(false);
            l7P3TSilver.SetActive(false);
            l7P3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles l7P4T. The tests compare against string literals, so a different spelling written by
    /// storage, such as "GOLD", would need the comparisons changed in all sixty-two trophy methods.
    /// </summary>
    public void updateLevel7Point4Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level7Point4BestTrophy == "Bronze") {
            l7P4TBronze.SetActive(true);
            l7P4TSilver.SetActive(false);
            l7P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point4BestTrophy == "Silver") {
            l7P4TBronze.SetActive(false);
            l7P4TSilver.SetActive(true);
            l7P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point4BestTrophy == "Gold") {
            l7P4TBronze.SetActive(false);
            l7P4TSilver.SetActive(false);
            l7P4TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Refreshes the l7P5T trio. Once the cache is filled, a call costs at most three string
    /// comparisons and three SetActive calls.
    /// </summary>
    public void updateLevel7Point5Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level7Point5BestTrophy == "Bronze") {
            l7P5TBronze.SetActive(true);
            l7P5TSilver.SetActive(false);
            l7P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point5BestTrophy == "Silver") {
            l7P5TBronze.SetActive(false);
            l7P5TSilver.SetActive(true);
            l7P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point5BestTrophy == "Gold") {
            l7P5TBronze.SetActive(false);
            l7P5TSilver.SetActive(false);
            l7P5TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level7Point6BestTrophy to l7P6T and switches exactly one of its three objects on when a
    /// tier name matches.
    /// </summary>
    public void updateLevel7Point6Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level7Point6BestTrophy == "Bronze") {
            l7P6TBronze.SetActive(true);
            l7P6TSilver.SetActive(false);
            l7P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point6BestTrophy == "Silver") {
            l7P6TBronze.SetActive(false);
            l7P6TSilver.SetActive(true);
            l7P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point6BestTrophy == "Gold") {
            l7P6TBronze.SetActive(false);
            l7P6TSilver.SetActive(false);
            l7P6TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Last l7 trio; after it, Start has covered twenty-eight trios.
    /// </summary>
    public void updateLevel7Point7Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level7Point7BestTrophy == "Bronze") {
            l7P7TBronze.SetActive(true);
            l7P7TSilver.SetActive(false);
            l7P7TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point7BestTrophy == "Silver") {
            l7P7TBronze.SetActive(false);
            l7P7TSilver.SetActive(true);
            l7P7TGold.SetActive(false);
        }

        else if (gameDataStorage.level7Point7BestTrophy == "Gold") {
            l7P7TBronze.SetActive(false);
            l7P7TSilver.SetActive(false);
            l7P7TGold.SetActive(true);
        }
    }

    /// <summary>
    /// First of the eight l8 trios, reading level8Point1BestTrophy.
    /// </summary>
    public void updateLevel8Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level8Point1BestTrophy == "Bronze") {
            l8P1TBronze.SetActive(true);
            l8P1TSilver.SetActive(false);
            l8P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point1BestTrophy == "Silver") {
            l8P1TBronze.SetActive(false);
            l8P1TSilver.SetActive(true);
            l8P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point1BestTrophy == "Gold") {
            l8P1TBronze.SetActive(false);
            l8P1TSilver.SetActive(false);
            l8P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Drives l8P2T. Example: a stored "Silver" turns l8P2TSilver on and both l8P2TBronze and
    /// l8P2TGold off, even if Gold had been shown by an earlier call.
    /// </summary>
    public void updateLevel8Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level8Point2BestTrophy == "Bronze") {
            l8P2TBronze.SetActive(true);
            l8P2TSilver.SetActive(false);
            l8P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point2BestTrophy == "Silver") {
            l8P2TBronze.SetActive(false);
            l8P2TSilver.SetActive(true);
            l8P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point2BestTrophy == "Gold") {
            l8P2TBronze.SetActive(false);
            l8P2TSilver.SetActive(false);
            l8P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles l8P3T through the shared, lazily found storage reference; only this trio is written.
    /// </summary>
    public void updateLevel8Point3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level8Point3BestTrophy == "Bronze") {
            l8P3TBronze.SetActive(true);
            l8P3TSilver.SetActive(false);
            l8P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point3BestTrophy == "Silver") {
            l8P3TBronze.SetActive(false);
            l8P3TSilver.SetActive(true);
            l8P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point3BestTrophy == "Gold") {
            l8P3TBronze.SetActive(false);
            l8P3TSilver.SetActive(false);
            l8P3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level8Point4BestTrophy to l8P4T. An empty string matches none of the tests and leaves
    /// the trio unchanged.
    /// </summary>
    public void updateLevel8Point4Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level8Point4BestTrophy == "Bronze") {
            l8P4TBronze.SetActive(true);
            l8P4TSilver.SetActive(false);
            l8P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point4BestTrophy == "Silver") {
            l8P4TBronze.SetActive(false);
            l8P4TSilver.SetActive(true);
            l8P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point4BestTrophy == "Gold") {
            l8P4TBronze.SetActive(false);
            l8P4TSilver.SetActive(false);
            l8P4TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Updates l8P5T. Like the rest, it reads storage directly each time instead of keeping its own
    /// copy, so it always shows the current stored value.
    /// </summary>
    public void updateLevel8Point5Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level8Point5BestTrophy == "Bronze") {
            l8P5TBronze.SetActive(true);
            l8P5TSilver.SetActive(false);
            l8P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point5BestTrophy == "Silver") {
            l8P5TBronze.SetActive(false);
            l8P5TSilver.SetActive(true);
            l8P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point5BestTrophy == "Gold") {
            l8P5TBronze.SetActive(false);
            l8P5TSilver.SetActive(false);
            l8P5TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the l8P6T tier; the match is exact and ordinal, as in the other trophy methods.
    /// </summary>
    public void updateLevel8Point6Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level8Point6BestTrophy == "Bronze") {
            l8P6TBronze.SetActive(true);
            l8P6TSilver.SetActive(false);
            l8P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point6BestTrophy == "Silver") {
            l8P6TBronze.SetActive(false);
            l8P6TSilver.SetActive(true);
            l8P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point6BestTrophy == "Gold") {
            l8P6TBronze.SetActive(false);
            l8P6TSilver.SetActive(false);
            l8P6TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles l8P7T from level8Point7BestTrophy with the same Bronze, Silver, Gold branches.
    /// </summary>
    public void updateLevel8Point7Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level8Point7BestTrophy == "Bronze") {
            l8P7TBronze.SetActive(true);
            l8P7TSilver.SetActive(false);
            l8P7TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point7BestTrophy == "Silver") {
            l8P7TBronze.SetActive(false);
            l8P7TSilver.SetActive(true);
            l8P7TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point7BestTrophy == "Gold") {
            l8P7TBronze.SetActive(false);
            l8P7TSilver.SetActive(false);
            l8P7TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Last l8 trio; after it, Start has covered thirty-six trios.
    /// </summary>
    public void updateLevel8Point8Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level8Point8BestTrophy == "Bronze") {
            l8P8TBronze.SetActive(true);
            l8P8TSilver.SetActive(false);
            l8P8TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point8BestTrophy == "Silver") {
            l8P8TBronze.SetActive(false);
            l8P8TSilver.SetActive(true);
            l8P8TGold.SetActive(false);
        }

        else if (gameDataStorage.level8Point8BestTrophy == "Gold") {
            l8P8TBronze.SetActive(false);
            l8P8TSilver.SetActive(false);
            l8P8TGold.SetActive(true);
        }
    }

    /// <summary>
    /// First of the nine l9 trios, reading level9Point1BestTrophy into l9P1T.
    /// </summary>
    public void updateLevel9Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point1BestTrophy == "Bronze") {
            l9P1TBronze.SetActive(true);
            l9P1TSilver.SetActive(false);
            l9P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point1BestTrophy == "Silver") {
            l9P1TBronze.SetActive(false);
            l9P1TSilver.SetActive(true);
            l9P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point1BestTrophy == "Gold") {
            l9P1TBronze.SetActive(false);
            l9P1TSilver.SetActive(false);
            l9P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Drives l9P2T. If the storage lookup throws, it does so before any trio member is touched, so
    /// the trio keeps its previous states.
    /// </summary>
    public void updateLevel9Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point2BestTrophy == "Bronze") {
            l9P2TBronze.SetActive(true);
            l9P2TSilver.SetActive(false);
            l9P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point2BestTrophy == "Silver") {
            l9P2TBronze.SetActive(false);
            l9P2TSilver.SetActive(true);
            l9P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point2BestTrophy == "Gold") {
            l9P2TBronze.SetActive(false);
            l9P2TSilver.SetActive(false);
            l9P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level9Point3BestTrophy to l9P3T; each branch sets one member on and the other two off.
    /// </summary>
    public void updateLevel9Point3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point3BestTrophy == "Bronze") {
            l9P3TBronze.SetActive(true);
            l9P3TSilver.SetActive(false);
            l9P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point3BestTrophy == "Silver") {
            l9P3TBronze.SetActive(false);
            l9P3TSilver.SetActive(true);
            l9P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point3BestTrophy == "Gold") {
            l9P3TBronze.SetActive(false);
            l9P3TSilver.SetActive(false);
            l9P3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles l9P4T. Calling it several times in a row with the same stored string gives the same
    /// final state as calling it once.
    /// </summary>
    public void updateLevel9Point4Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point4BestTrophy == "Bronze") {
            l9P4TBronze.SetActive(true);
            l9P4TSilver.SetActive(false);
            l9P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point4BestTrophy == "Silver") {
            l9P4TBronze.SetActive(false);
            l9P4TSilver.SetActive(true);
            l9P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point4BestTrophy == "Gold") {
            l9P4TBronze.SetActive(false);
            l9P4TSilver.SetActive(false);
            l9P4TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Updates l9P5T from level9Point5BestTrophy; unmatched strings leave all three members as they
    /// were.
    /// </summary>
    public void updateLevel9Point5Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point5BestTrophy == "Bronze") {
            l9P5TBronze.SetActive(true);
            l9P5TSilver.SetActive(false);
            l9P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point5BestTrophy == "Silver") {
            l9P5TBronze.SetActive(false);
            l9P5TSilver.SetActive(true);
            l9P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point5BestTrophy == "Gold") {
            l9P5TBronze.SetActive(false);
            l9P5TSilver.SetActive(false);
            l9P5TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the l9P6T tier. Only the trio named in the method is written, so calling it cannot
    /// disturb any other level point's display.
    /// </summary>
    public void updateLevel9Point6Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point6BestTrophy == "Bronze") {
            l9P6TBronze.SetActive(true);
            l9P6TSilver.SetActive(false);
            l9P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point6BestTrophy == "Silver") {
            l9P6TBronze.SetActive(false);
            l9P6TSilver.SetActive(true);
            l9P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point6BestTrophy == "Gold") {
            l9P6TBronze.SetActive(false);
            l9P6TSilver.SetActive(false);
            l9P6TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles l9P7T; Find runs here only if no earlier method filled the cache or the cached
    /// object was destroyed.
    /// </summary>
    public void updateLevel9Point7Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point7BestTrophy == "Bronze") {
            l9P7TBronze.SetActive(true);
            l9P7TSilver.SetActive(false);
            l9P7TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point7BestTrophy == "Silver") {
            l9P7TBronze.SetActive(false);
            l9P7TSilver.SetActive(true);
            l9P7TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point7BestTrophy == "Gold") {
            l9P7TBronze.SetActive(false);
            l9P7TSilver.SetActive(false);
            l9P7TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level9Point8BestTrophy to the l9P8T trio using the same exact-match rule.
    /// </summary>
    public void updateLevel9Point8Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point8BestTrophy == "Bronze") {
            l9P8TBronze.SetActive(true);
            l9P8TSilver.SetActive(false);
            l9P8TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point8BestTrophy == "Silver") {
            l9P8TBronze.SetActive(false);
            l9P8TSilver.SetActive(true);
            l9P8TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point8BestTrophy == "Gold") {
            l9P8TBronze.SetActive(false);
            l9P8TSilver.SetActive(false);
            l9P8TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Last l9 trio; after it, Start has covered forty-five trios.
    /// </summary>
    public void updateLevel9Point9Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level9Point9BestTrophy == "Bronze") {
            l9P9TBronze.SetActive(true);
            l9P9TSilver.SetActive(false);
            l9P9TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point9BestTrophy == "Silver") {
            l9P9TBronze.SetActive(false);
            l9P9TSilver.SetActive(true);
            l9P9TGold.SetActive(false);
        }

        else if (gameDataStorage.level9Point9BestTrophy == "Gold") {
            l9P9TBronze.SetActive(false);
            l9P9TSilver.SetActive(false);
            l9P9TGold.SetActive(true);
        }
    }

    /// <summary>
    /// First of the ten l10 trios, reading level10Point1BestTrophy.
    /// </summary>
    public void updateLevel10Point1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point1BestTrophy == "Bronze") {
            l10P1TBronze.SetActive(true);
            l10P1TSilver.SetActive(false);
            l10P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point1BestTrophy == "Silver") {
            l10P1TBronze.SetActive(false);
            l10P1TSilver.SetActive(true);
            l10P1TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point1BestTrophy == "Gold") {
            l10P1TBronze.SetActive(false);
            l10P1TSilver.SetActive(false);
            l10P1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Drives l10P2T. Example: the value "Bronze" leaves only l10P2TBronze active, and a later
    /// "Gold" switches that object off and l10P2TGold on.
    /// </summary>
    public void updateLevel10Point2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point2BestTrophy == "Bronze") {
            l10P2TBronze.SetActive(true);
            l10P2TSilver.SetActive(false);
            l10P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point2BestTrophy == "Silver") {
            l10P2TBronze.SetActive(false);
            l10P2TSilver.SetActive(true);
            l10P2TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point2BestTrophy == "Gold") {
            l10P2TBronze.SetActive(false);
            l10P2TSilver.SetActive(false);
            l10P2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles l10P3T; like every trophy method here, it neither writes to storage nor changes the
    /// stored tier.
    /// </summary>
    public void updateLevel10Point3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point3BestTrophy == "Bronze") {
            l10P3TBronze.SetActive(true);
            l10P3TSilver.SetActive(false);
            l10P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point3BestTrophy == "Silver") {
            l10P3TBronze.SetActive(false);
            l10P3TSilver.SetActive(true);
            l10P3TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point3BestTrophy == "Gold") {
            l10P3TBronze.SetActive(false);
            l10P3TSilver.SetActive(false);
            l10P3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level10Point4BestTrophy onto l10P4T through the three literal comparisons.
    /// </summary>
    public void updateLevel10Point4Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point4BestTrophy == "Bronze") {
            l10P4TBronze.SetActive(true);
            l10P4TSilver.SetActive(false);
            l10P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point4BestTrophy == "Silver") {
            l10P4TBronze.SetActive(false);
            l10P4TSilver.SetActive(true);
            l10P4TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point4BestTrophy == "Gold") {
            l10P4TBronze.SetActive(false);
            l10P4TSilver.SetActive(false);
            l10P4TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Updates l10P5T. Because it does not return early, a second matching test could not run after
    /// the first in any case, since the branches form a single if-else chain.
    /// </summary>
    public void updateLevel10Point5Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point5BestTrophy == "Bronze") {
            l10P5TBronze.SetActive(true);
            l10P5TSilver.SetActive(false);
            l10P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point5BestTrophy == "Silver") {
            l10P5TBronze.SetActive(false);
            l10P5TSilver.SetActive(true);
            l10P5TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point5BestTrophy == "Gold") {
            l10P5TBronze.SetActive(false);
            l10P5TSilver.SetActive(false);
            l10P5TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the l10P6T tier from its own storage string; other trios are unaffected.
    /// </summary>
    public void updateLevel10Point6Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point6BestTrophy == "Bronze") {
            l10P6TBronze.SetActive(true);
            l10P6TSilver.SetActive(false);
            l10P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point6BestTrophy == "Silver") {
            l10P6TBronze.SetActive(false);
            l10P6TSilver.SetActive(true);
            l10P6TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point6BestTrophy == "Gold") {
            l10P6TBronze.SetActive(false);
            l10P6TSilver.SetActive(false);
            l10P6TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles l10P7T with the shared lazy lookup and three-way match.
    /// </summary>
    public void updateLevel10Point7Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point7BestTrophy == "Bronze") {
            l10P7TBronze.SetActive(true);
            l10P7TSilver.SetActive(false);
            l10P7TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point7BestTrophy == "Silver") {
            l10P7TBronze.SetActive(false);
            l10P7TSilver.SetActive(true);
            l10P7TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point7BestTrophy == "Gold") {
            l10P7TBronze.SetActive(false);
            l10P7TSilver.SetActive(false);
            l10P7TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Maps level10Point8BestTrophy to l10P8T; a null value matches nothing and changes nothing.
    /// </summary>
    public void updateLevel10Point8Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point8BestTrophy == "Bronze") {
            l10P8TBronze.SetActive(true);
            l10P8TSilver.SetActive(false);
            l10P8TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point8BestTrophy == "Silver") {
            l10P8TBronze.SetActive(false);
            l10P8TSilver.SetActive(true);
            l10P8TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point8BestTrophy == "Gold") {
            l10P8TBronze.SetActive(false);
            l10P8TSilver.SetActive(false);
            l10P8TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Updates the l10P9T trio using the same rules as the earlier l10 methods.
    /// </summary>
    public void updateLevel10Point9Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.level10Point9BestTrophy == "Bronze") {
            l10P9TBronze.SetActive(true);
            l10P9TSilver.SetActive(false);
            l10P9TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point9BestTrophy == "Silver") {
            l10P9TBronze.SetActive(false);
            l10P9TSilver.SetActive(true);
            l10P9TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point9BestTrophy == "Gold") {
            l10P9TBronze.SetActive(false);
            l10P9TSilver.SetActive(false);
            l10P9TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Last numbered trio; after it, Start has covered all fifty-five trios for l1 through l10.
    /// </summary>
    public void updateLevel10Point10Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        // Note the two-digit point number in both the storage field and the l10P10T fields; its
        // name pattern otherwise matches the single-digit methods.
        if (gameDataStorage.level10Point10BestTrophy == "Bronze") {
            l10P10TBronze.SetActive(true);
            l10P10TSilver.SetActive(false);
            l10P10TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point10BestTrophy == "Silver") {
            l10P10TBronze.SetActive(false);
            l10P10TSilver.SetActive(true);
            l10P10TGold.SetActive(false);
        }

        else if (gameDataStorage.level10Point10BestTrophy == "Gold") {
            l10P10TBronze.SetActive(false);
            l10P10TSilver.SetActive(false);
            l10P10TGold.SetActive(true);
        }
    }





    /// <summary>
    /// First of the four lSP trios, reading levelSPoint1BestTrophy into lSP1T.
    /// </summary>
    public void updateLevelSPoint1Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        // The comparison rules are identical to the numbered levels: exact, case-sensitive tier
        // names, with anything else ignored.
        if (gameDataStorage.levelSPoint1BestTrophy == "Bronze") {
            lSP1TBronze.SetActive(true);
            lSP1TSilver.SetActive(false);
            lSP1TGold.SetActive(false);
        }

        else if (gameDataStorage.levelSPoint1BestTrophy == "Silver") {
            lSP1TBronze.SetActive(false);
            lSP1TSilver.SetActive(true);
            lSP1TGold.SetActive(false);
        }

        else if (gameDataStorage.levelSPoint1BestTrophy == "Gold") {
            lSP1TBronze.SetActive(false);
            lSP1TSilver.SetActive(false);
            lSP1TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Drives lSP2T from levelSPoint2BestTrophy; each branch leaves one member active.
    /// </summary>
    public void updateLevelSPoint2Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.levelSPoint2BestTrophy == "Bronze") {
            lSP2TBronze.SetActive(true);
            lSP2TSilver.SetActive(false);
            lSP2TGold.SetActive(false);
        }

        else if (gameDataStorage.levelSPoint2BestTrophy == "Silver") {
            lSP2TBronze.SetActive(false);
            lSP2TSilver.SetActive(true);
            lSP2TGold.SetActive(false);
        }

        else if (gameDataStorage.levelSPoint2BestTrophy == "Gold") {
            lSP2TBronze.SetActive(false);
            lSP2TSilver.SetActive(false);
            lSP2TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Handles lSP3T; like every trophy method, it never turns all three members off.
    /// </summary>
    public void updateLevelSPoint3Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.levelSPoint3BestTrophy == "Bronze") {
            lSP3TBronze.SetActive(true);
            lSP3TSilver.SetActive(false);
            lSP3TGold.SetActive(false);
        }

        else if (gameDataStorage.levelSPoint3BestTrophy == "Silver") {
            lSP3TBronze.SetActive(false);
            lSP3TSilver.SetActive(true);
            lSP3TGold.SetActive(false);
        }

        else if (gameDataStorage.levelSPoint3BestTrophy == "Gold") {
            lSP3TBronze.SetActive(false);
            lSP3TSilver.SetActive(false);
            lSP3TGold.SetActive(true);
        }
    }

    /// <summary>
    /// Last lSP trio; after it, Start has covered fifty-nine trios.
    /// </summary>
    public void updateLevelSPoint4Troph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.levelSPoint4BestTrophy == "Bronze") {
            lSP4TBronze.SetActive(true);
            lSP4TSilver.SetActive(false);
            lSP4TGold.SetActive(false);
        }

        else if (gameDataStorage.levelSPoint4BestTrophy == "Silver") {
            lSP4TBronze.SetActive(false);
            lSP4TSilver.SetActive(true);
            lSP4TGold.SetActive(false);
        }

        else if (gameDataStorage.levelSPoint4BestTrophy == "Gold") {
            lSP4TBronze.SetActive(false);
            lSP4TSilver.SetActive(false);
            lSP4TGold.SetActive(true);
        }
    }










    /// <summary>
    /// Reads levelBronzeBestTrophy into the lBronzeT trio. The Bronze in the method name refers to
    /// the level, so "Gold" stored here shows lBronzeTGold.
    /// </summary>
    public void updateLevelBronzeTroph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        // The tier comparison is the same as in the numbered methods; only the storage field and
        // the trio change.
        if (gameDataStorage.levelBronzeBestTrophy == "Bronze") {
            lBronzeTBronze.SetActive(true);
            lBronzeTSilver.SetActive(false);
            lBronzeTGold.SetActive(false);
        }

        else if (gameDataStorage.levelBronzeBestTrophy == "Silver") {
            lBronzeTBronze.SetActive(false);
            lBronzeTSilver.SetActive(true);
            lBronzeTGold.SetActive(false);
        }

        else if (gameDataStorage.levelBronzeBestTrophy == "Gold") {
            lBronzeTBronze.SetActive(false);
            lBronzeTSilver.SetActive(false);
            lBronzeTGold.SetActive(true);
        }
    }

    /// <summary>
    /// Drives the lSilverT trio from levelSilverBestTrophy. Example: the value "Bronze" leaves only
    /// lSilverTBronze active.
    /// </summary>
    public void updateLevelSilverTroph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.levelSilverBestTrophy == "Bronze") {
            lSilverTBronze.SetActive(true);
            lSilverTSilver.SetActive(false);
            lSilverTGold.SetActive(false);
        }

        else if (gameDataStorage.levelSilverBestTrophy == "Silver") {
            lSilverTBronze.SetActive(false);
            lSilverTSilver.SetActive(true);
            lSilverTGold.SetActive(false);
        }

        else if (gameDataStorage.levelSilverBestTrophy == "Gold") {
            lSilverTBronze.SetActive(false);
            lSilverTSilver.SetActive(false);
            lSilverTGold.SetActive(true);
        }
    }

    /// <summary>
    /// Last trophy method, covering the sixty-second trio: lGoldT from levelGoldBestTrophy.
    /// </summary>
    public void updateLevelGoldTroph() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        if (gameDataStorage.levelGoldBestTrophy == "Bronze") {
            lGoldTBronze.SetActive(true);
            lGoldTSilver.SetActive(false);
            lGoldTGold.SetActive(false);
        }

        else if (gameDataStorage.levelGoldBestTrophy == "Silver") {
            lGoldTBronze.SetActive(false);
            lGoldTSilver.SetActive(true);
            lGoldTGold.SetActive(false);
        }

        else if (gameDataStorage.levelGoldBestTrophy == "Gold") {
            lGoldTBronze.SetActive(false);
            lGoldTSilver.SetActive(false);
            lGoldTGold.SetActive(true);
        }
    }

    /// <summary>
    /// Writes the stored latentLabyrinthBestTime into its Text label and is called last by Start.
    /// It shares the lazy storage lookup with the trophy methods but has no trio, and an unassigned
    /// label field makes the text assignment throw.
    /// </summary>
    public void updateLevelLatentLabyrinthTime() {
        if (gameDataStorage == null) {
            gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }
        // The test is an exact float inequality. Any stored value other than exactly 10000000.0f
        // is written to the label, and when it equals that constant the label keeps its existing
        // text. No range check is made, so zero or negative values are shown as they are.
        if (gameDataStorage.latentLabyrinthBestTime != 10000000.0f) {
            // F2 formats with two digits after the decimal point, rounding the rest, and uses the
            // current culture's separator. For example, 83.456f becomes "83.46 s" and 9.999f
            // becomes "10.00 s", and in a culture with a decimal comma the first shows as "83,46
            // s".
            latentLabyrinthBestTime.text = gameDataStorage.latentLabyrinthBestTime.ToString("F2") + " s";
        }

    }
}

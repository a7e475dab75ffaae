using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Grades one run through the maze this trigger encloses. It times the player from entering to
/// leaving and keeps at most one trophy tier for this maze in shared storage. A passing finish sets
/// level8Point1Unlocked.
/// </summary>
public class Timer_7point7 : MonoBehaviour
{

    /// <summary>
    /// Seconds added from frame deltas while startTimer is set. It is never reset, so entering
    /// again before finishing carries on from the earlier total.
    /// </summary>
    private float timeInMaze;
    public Text timeInMazeText;

    private bool startTimer;
    /// <summary>
    /// Set once the player leaves moving forward and never cleared afterwards, so it still gates
    /// the unlock on every later exit.
    /// </summary>
    private bool finishedLegitimately;
    /// <summary>
    /// Stays false until a finish is graded, so exits before any finish never unlock the next
    /// level.
    /// </summary>
    private bool notBlocked;

    // The times set for each rank in the maze
    public float bronzeTime;
    /// <summary>
    /// Together with bronzeTime, these must run goldTime &lt; silverTime &lt; bronzeTime, in
    /// seconds. Otherwise some band in OnTriggerExit can never match.
    /// </summary>
    public float silverTime;
    public float goldTime;

    // The texts reporting these cut-off times in the leaderboard.

    public Text bronzeTimeText;
    public Text silverTimeText;
    public Text goldTimeText;

    // The texts reporting the number of prizes earned in the leaderboard.

    public Text numBronzeTrophs;
    public Text numSilverTrophs;
    public Text numGoldTrophs;

    // The texts giving feedback on an individual's performance.

    public Text timeSpentInMaze;
    public Text bestTime;

    // The level completion leaderboard

    public GameObject levelFinish;

    // Game Objects used to flag to the player if they earned and prize or broke their record.
    public GameObject noTrophy;
    public GameObject bronzeTrophy;
    public GameObject silverTrophy;
    public GameObject goldTrophy;
    public GameObject bronzeRecord;
    public GameObject silverRecord;
    public GameObject goldRecord;

    // The object that blocks a player's progress if they don't reach at least the bronze level cut-off time.
    public GameObject progressionBlocker;

    public Camera camera;

    // Game objects that get turned off so a player entering the bottom of the maze can see where they need to go
    public GameObject mazeCeiling;
    public GameObject finishIndicator;
    public GameObject positionIndicators;

    public GameDataStorageSINGLETON gdStorage;

    // The Timer_X triggers how quickly the timer starts so it doesn't count time
    // where the player can't see the maze.

    public Rigidbody player;

    public GameObject finishSound;

    public SocialDataStorage SDS;

    // Start is called before the first frame update
    void Start()
    {

        // Fill in the texts for the cut-off times and set the texts for number of trophs obtained to zero.

        bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
        silverTimeText.text = silverTime.ToString("F2") + " s";
        goldTimeText.text = goldTime.ToString("F2") + " s";

        // The counts show zero until a finish fills them in from storage.
        numBronzeTrophs.text = "X 0";
        numSilverTrophs.text = "X 0";
        numGoldTrophs.text = "X 0";
    }

    // Update is called once per frame
    void Update()
    {
        // The timer starts when called to by the Timer_X script.
        if (startTimer == true)
        {
            // deltaTime is scaled time, so anything that lowers Time.timeScale slows or pauses the
            // timer too.
            timeInMaze += Time.deltaTime;
        }

        // Refreshed every frame, so the final time stays on screen after the timer stops.
        timeInMazeText.text = "TIME: " + timeInMaze.ToString("F2") + " s"; // Keeps track of the time in the maze
    }

    // Triggered when the player enters the play area calling for the start of the timer.
    void OnTriggerEnter(Collider other)
    {
        // Only the tagged player starts the timer. Entering again sets the flag without clearing
        // timeInMaze.
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            startTimer = true;
            Debug.Log("Entered Play Area");
        }
    }

    // Triggered when the player exits the play area, stops the timer, and brings up the leaderboard screen.
    IEnumerator OnTriggerExit(Collider other)
    {
        // Looked up on every exit, before the tag check, because the save after the tag block runs
        // for every exit. An object named GameDataStorage must exist in the scene.
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            // Leaving while moving toward negative z, or not moving, counts as backing out. The
            // timer keeps running and nothing is graded.
            if (player.velocity.z > 0) // Checks if the player exits the play area by traversing the whole maze.
            {
                finishedLegitimately = true;
                startTimer = false; // Stops the timer.
                Debug.Log("Exited Play Area");
                timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s"; // Displays the time on the screen.

                // Once this is a solid collider, enter and exit events stop, so a finished run
                // cannot restart the timer or be graded twice.
                gameObject.GetComponent<Collider>().isTrigger = false; // This object needs hit once to start the timer, but once should not need hit again.

                // Play the success sound effect and match its volume to the player's sound effect preference.
                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                // The volume is set before the object is activated, so playback starts at the
                // stored level.
                finishSound.SetActive(true);

                // Check if the player broke a speed record for the maze.
                if (gdStorage.level7Point7BestTime != 0f)
                {
                    // Reached only when a nonzero best is stored. When the stored best is 0, this
                    // run's time is not written here.
                    if (timeInMaze < gdStorage.level7Point7BestTime)
                    {
                        // Stores the unrounded time, while grading below compares the time rounded
                        // to two places.
                        gdStorage.level7Point7BestTime = timeInMaze;
                        gdStorage.callOutTime();
                    }
                }

                // Check if the player earned a trophy or prize for completing the maze quickly.

                if (Math.Round(timeInMaze, 2) > bronzeTime) // Below bronze cut-off time
                {
                    // The bands compare the time rounded to two decimals, matching the F2 display.
                    // For example, 45.004 s rounds to 45.00 and earns bronze when bronzeTime is
                    // 45. Each band includes its upper cut-off, so a time equal to a cut-off gets
                    // that tier.
                    noTrophy.SetActive(true); // Tell the player they don't get a trophy.
                    progressionBlocker.SetActive(true); // Block the player's progress.
                    // The blocker can still be lifted after the wait if the stored best is under
                    // bronzeTime.
                    notBlocked = false; // For the timer scripts (added later to the other mazes), this is the parameter that determines if progress was made.
                    if (gdStorage.level7Point7BestTrophy == "Bronze") { bronzeRecord.SetActive(true); }
                    else if (gdStorage.level7Point7BestTrophy == "Silver") { silverRecord.SetActive(true); } // Congratulates the player for breaking their personal record and then does nothing for their trophy count.
                    else if (gdStorage.level7Point7BestTrophy == "Gold") { goldRecord.SetActive(true); }
                }
                else if (Math.Round(timeInMaze, 2) <= bronzeTime && Math.Round(timeInMaze, 2) > silverTime) // Within bronze cut-off time
                {
                    bronzeTrophy.SetActive(true);
                    notBlocked = true;
                    // The stored tier string is this maze's best grade. Any value other than the
                    // three names counts as no trophy yet, and only then is a bronze added to the
                    // totals.
                    if (gdStorage.level7Point7BestTrophy == "Bronze") { bronzeRecord.SetActive(true); } // Congrats for breaking the record
                    else if (gdStorage.level7Point7BestTrophy == "Silver") { silverRecord.SetActive(true); } // Congrats for breaking the record
                    else if (gdStorage.level7Point7BestTrophy == "Gold") { goldRecord.SetActive(true); } // Congrats for breaking the record
                    else { gdStorage.numBronzeTroph++; gdStorage.level7Point7BestTrophy = "Bronze"; bronzeRecord.SetActive(true); }; // Congrats for new personal record
                }
                else if (Math.Round(timeInMaze, 2) <= silverTime && Math.Round(timeInMaze, 2) > goldTime) // Within silver cut-off time
                {
                    // A silver-band run never lowers a stored Gold; it only shows the gold record
                    // flag.
                    silverTrophy.SetActive(true);
                    notBlocked = true;
                    // A promotion moves this maze's single count up a tier, so the totals grow by
                    // at most one per maze. For example, a stored Bronze plus a silver run gives
                    // numBronzeTroph −1 and numSilverTroph +1.
                    if (gdStorage.level7Point7BestTrophy == "Bronze") { gdStorage.numBronzeTroph--; gdStorage.numSilverTroph++; gdStorage.level7Point7BestTrophy = "Silver"; silverRecord.SetActive(true); } // Congrats for beating a bronze record and promoting it.
                    else if (gdStorage.level7Point7BestTrophy == "Silver") { silverRecord.SetActive(true); } // Congrats for breaking the record
                    else if (gdStorage.level7Point7BestTrophy == "Gold") { goldRecord.SetActive(true); } // Congrats for breaking the record
                    else { gdStorage.numSilverTroph++; gdStorage.level7Point7BestTrophy = "Silver"; silverRecord.SetActive(true); }; // Congrats for new record of promoted trophy (Both Bronze and Silver count as promoted here because I didn't set it I only set up the "New Record" that covers this situation.
                }
                else if (Math.Round(timeInMaze, 2) <= goldTime) // Within gold cut-off time
                {
                    goldTrophy.SetActive(true);
                    notBlocked = true;
                    // Shown on every gold-band run, whatever tier was stored.
                    goldRecord.SetActive(true);
                    // From Bronze or Silver the old tier loses one and gold gains one. An existing
                    // Gold changes no count.
                    if (gdStorage.level7Point7BestTrophy == "Bronze") { gdStorage.numBronzeTroph--; gdStorage.numGoldTroph++; gdStorage.level7Point7BestTrophy = "Gold"; } // Congrats for new record on promotion to gold
                    else if (gdStorage.level7Point7BestTrophy == "Silver") { gdStorage.numSilverTroph--; gdStorage.numGoldTroph++; gdStorage.level7Point7BestTrophy = "Gold"; } // Congrats for new record on promotion to gold
                    else if (gdStorage.level7Point7BestTrophy == "Gold") { } // Congrats for gold
                    else { gdStorage.numGoldTroph++; gdStorage.level7Point7BestTrophy = "Gold"; } // Congrats on gold
                }

                // Gives the player a portion of the ceiling back to allow them to move around and signals to the player they completed the maze.
                if (gdStorage.level7Point7BestTrophy == "Bronze" || gdStorage.level7Point7BestTrophy == "Silver" || gdStorage.level7Point7BestTrophy == "Gold") { mazeCeiling.SetActive(false); }
                // The ceiling above is hidden whenever any trophy is on record, even one from an
                // earlier run when this run earned none. The indicators are hidden on every
                // finish.
                finishIndicator.SetActive(false);
                positionIndicators.SetActive(false);
                camera.GetComponent<Camera_follows_player>().enabled = false; // Stops the camera from following the player so we can see the leaderboard
                // A fixed world position for this scene's leaderboard. It must change if the
                // leaderboard is moved.
                camera.transform.position = new Vector3(-3f, 14f, -15f); // Repositions the camera to see the leaderboard

                // Returning IEnumerator makes Unity run this as a coroutine. Everything below,
                // including the save, runs after two seconds of scaled time, and the wait never
                // ends while Time.timeScale is 0.
                yield return new WaitForSeconds(2);

                levelFinish.SetActive(true); // Brings up the leaderboard

                // Self-explanatory block that allows players who got an A on a previous run to pass scot-free to the next maze.
                if (gdStorage.level7Point7BestTime < bronzeTime)
                {
                    // Reads the stored best after any update above. A previous run under
                    // bronzeTime lifts the blocker even when this run missed the cut-off, and a
                    // stored 0 also passes whenever bronzeTime is positive.
                    progressionBlocker.SetActive(false);
                    notBlocked = true;
                }

                // Fills in the number of prizes obtained so far in the leaderboard.
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
                // Filled after the tier changes, so the totals include this run.
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();

                // Updates the personal best record of the maze.
                bestTime.text = "Level Record: " + gdStorage.level7Point7BestTime.ToString("F2") + " s";
            }
        }
        // Runs on every exit, including other colliders and backward exits. When the player has
        // finished, it runs after the wait. A finish that set notBlocked keeps unlocking on later
        // exits.
        if (finishedLegitimately && notBlocked) { gdStorage.level8Point1Unlocked = true; }
        // Saves on every exit, even when nothing changed.
        gdStorage.writeToFile(); // Writes the updated level progression to the devices file.
        // Looked up once and cached. It needs an object named SocialController when SDS is not
        // assigned in the Inspector.
        if (SDS == null) { SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>(); } // Finds the controller that manages integration with Play Games.
        SDS.UpdateAchievements(); // Updates all the achievement statuses for the player on the device and online.
    }
}

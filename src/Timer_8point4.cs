/*
 * Times a run through this maze and grades it against three thresholds when the player sphere
 * leaves the trigger moving forward. OnTriggerEnter starts the clock, and Update adds frame time
 * to it and displays it. OnTriggerExit stops the clock, updates this level's best time and best
 * trophy in the shared GameDataStorageSINGLETON, and sets the camera and scene for the results,
 * which appear two seconds later. Trophy counts shift so each level sits in only one tier, its
 * best. Every exit ends by unlocking level 8.5 when allowed, saving to file and refreshing
 * achievements.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer_8point4 : MonoBehaviour {

    /// <summary>
    /// Seconds added while startTimer is set; never reset here, so it runs from the first entry to
    /// the forward exit.
    /// </summary>
    private float timeInMaze;
    private bool startTimer;
    /// <summary>
    /// Set only by a forward exit of the player sphere; with notBlocked it gates unlocking level
    /// 8.5.
    /// </summary>
    private bool finishedLegitimately;
    /// <summary>
    /// True when this run earned a trophy or the stored best time is under bronzeTime; cleared by a
    /// run slower than bronze.
    /// </summary>
    private bool notBlocked;


    public Text timeInMazeText;

    /// <summary>
    /// Thresholds in seconds; the grading chain assumes goldTime &lt; silverTime &lt; bronzeTime so
    /// every rounded time matches one branch.
    /// </summary>
    public float bronzeTime;
    public float silverTime;
    public float goldTime;
    public Text bronzeTimeText;
    public Text silverTimeText;
    public Text goldTimeText;

    public Text numBronzeTrophs;
    public Text numSilverTrophs;
    public Text numGoldTrophs;
    public Text timeSpentInMaze;
    public Text bestTime;

    public GameObject levelFinish;
    public GameObject noTrophy;
    public GameObject bronzeTrophy;
    public GameObject silverTrophy;
    public GameObject goldTrophy;

    public GameObject bronzeRecord;
    public GameObject silverRecord;
    public GameObject goldRecord;

    public GameObject progressionBlocker;

    public Camera camera;
    public GameObject mazeCeiling;

    public GameObject finishIndicator;
    public GameObject positionIndicators;

    public GameDataStorageSINGLETON gdStorage;
    public Rigidbody player;
    public GameObject finishSound;

    public SocialDataStorage SDS;

    // Use this for initialization
    void Start () {

        // Two decimals, so 45 shows as "45.00 s".
        bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
        silverTimeText.text = silverTime.ToString("F2") + " s";
        goldTimeText.text = goldTime.ToString("F2") + " s";

        numBronzeTrophs.text = "X 0";
        numSilverTrophs.text = "X 0";
        numGoldTrophs.text = "X 0";
    }
	
	// Update is called once per frame
	void Update () {

        if (startTimer == true)
        {
            // Adding each frame's length makes the total follow play time while the sphere is
            // inside.
            timeInMaze += Time.deltaTime;
        }

        // Updated every frame, also after the clock stops, so the final time stays visible.
        timeInMazeText.text = "TIME: " + timeInMaze.ToString("F2") + " s";



    }

    void OnTriggerEnter(Collider other)
    {
        // Only the tagged player sphere starts the clock; a second entry keeps the existing total.
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            startTimer = true;
            Debug.Log("Entered Play Area");
        }
    }

    /// <summary>
    /// As a coroutine this handler can pause two seconds without stalling the game. Any collider
    /// leaving the trigger runs it; grading needs the player sphere moving forward, but the unlock,
    /// save and achievement steps at the end always run.
    /// </summary>
    IEnumerator OnTriggerExit (Collider other)
    {

        // Looked up by name on each exit, replacing any inspector value.
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

        if (other.gameObject.CompareTag("PlayerSphere"))
        {

            // Positive z velocity marks an exit through the finish side; a backward exit leaves
            // the timer running.
            if (player.velocity.z > 0)
            {

                finishedLegitimately = true;
                startTimer = false;

                Debug.Log("Exited Play Area");
                timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";

                // Turn the collider into a solid one so that if the sphere comes back into it, we won't run this again.
                this.gameObject.GetComponent<Collider>().isTrigger = false;

                // The saved effects volume is applied before the sound object is activated.
                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                finishSound.SetActive(true);

                // Record times
                if (gdStorage.level8Point4BestTime != 0) {
                    // Only a stored non-zero best is compared; a faster run overwrites it and
                    // callOutTime is called.
                    if (timeInMaze < gdStorage.level8Point4BestTime) {
                        gdStorage.level8Point4BestTime = timeInMaze;
                        gdStorage.callOutTime();
                    }
                } // end time check

                // Grading rounds to two decimals, as displayed; with bronzeTime 45, a raw 45.003
                // becomes 45.00 and still earns bronze.
                if (System.Math.Round(timeInMaze, 2) > bronzeTime)
                {
                    // No trophy: the empty slot shows, the blocker goes up and notBlocked is
                    // cleared, though the check after the pause may set it again from an earlier
                    // best time.
                    noTrophy.SetActive(true);
                    progressionBlocker.SetActive(true);
                    notBlocked = false;

                    // Record Trophy
                    if (gdStorage.level8Point4BestTrophy == "Bronze")
                    {
                        // The earlier best trophy for this level stays displayed; counts are
                        // untouched.
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.level8Point4BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level8Point4BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                    // end Record Trophy
                    
                }

                else if (System.Math.Round(timeInMaze, 2) <= bronzeTime && System.Math.Round(timeInMaze, 2) > silverTime)
                {
                    // Bronze tier: with silverTime 40 and bronzeTime 45, a rounded 42.10 lands
                    // here.
                    bronzeTrophy.SetActive(true);

                    notBlocked = true;

                    // Record Trophy
                    if (gdStorage.level8Point4BestTrophy == "Bronze")
                    {
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.level8Point4BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level8Point4BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                    // add a bronze trophy only if the player doesn't have one
                    else
                    {
                        // Only a level without a recorded trophy gains one; a better stored trophy
                        // is shown instead, never lowered.
                        gdStorage.numBronzeTroph++;
                        gdStorage.level8Point4BestTrophy = "Bronze"; // this records the trophy
                        bronzeRecord.SetActive(true);
                    }
                    // end Record Trophy
                    
                }

                else if (System.Math.Round(timeInMaze, 2) <= silverTime && System.Math.Round(timeInMaze, 2) > goldTime)
                {
                    // Silver tier: rounded time at most silverTime and above goldTime.
                    silverTrophy.SetActive(true);

                    notBlocked = true;

                    // Record / Update Trophy
                    if (gdStorage.level8Point4BestTrophy == "Bronze")
                    {
                        // The upgrade moves this level's trophy from the bronze count to the
                        // silver count, keeping one trophy per level.
                        gdStorage.numBronzeTroph--;
                        gdStorage.numSilverTroph++;
                        gdStorage.level8Point4BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level8Point4BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level8Point4BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                    // add a silver trophy only if the player doesn't have one
                    else
                    {
                        gdStorage.numSilverTroph++;
                        gdStorage.level8Point4BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                    // end Record/Update Trophy
                    
                }

                else if (System.Math.Round(timeInMaze, 2) <= goldTime)
                {

                    // Gold is the top tier, so its record is shown unconditionally.
                    goldTrophy.SetActive(true);
                    notBlocked = true;
                                      
                    goldRecord.SetActive(true);

                    if (gdStorage.level8Point4BestTrophy == "Bronze")
                    {
                        // An upgrade subtracts from the old tier count; a stored gold leaves all
                        // counts as they are.
                        gdStorage.numBronzeTroph--;
                        gdStorage.numGoldTroph++;
                        gdStorage.level8Point4BestTrophy = "Gold";
                    }
                    else if (gdStorage.level8Point4BestTrophy == "Silver")
                    {
                        gdStorage.numSilverTroph--;
                        gdStorage.numGoldTroph++;
                        gdStorage.level8Point4BestTrophy = "Gold";
                    }
                    // add a gold trophy only if the player doesn't have one
                    else if (gdStorage.level8Point4BestTrophy == "Gold")
                    {

                    }
                    else
                    {
                        gdStorage.numGoldTroph++;
                        gdStorage.level8Point4BestTrophy = "Gold";
                    }
                }

                // Based on the stored trophy, so a maze won in any earlier run opens its ceiling
                // even after a slow run.
                if (gdStorage.level8Point4BestTrophy == "Bronze" || gdStorage.level8Point4BestTrophy == "Silver" || gdStorage.level8Point4BestTrophy == "Gold")
                {
                    mazeCeiling.SetActive(false);
                }

                finishIndicator.SetActive(false);
                positionIndicators.SetActive(false);
                // The follow script is disabled so it cannot move the camera off the fixed results
                // position.
                camera.GetComponent<Camera_follows_player>().enabled = false;
                camera.transform.position = new Vector3(-3.5f, 15.25f, -16.5f);

                // Everything after this line, including the save, happens two seconds after the
                // exit.
                yield return new WaitForSeconds(2);

                levelFinish.SetActive(true);

                // Unblock next level if player's time has beaten the bronze standard.
                if (gdStorage.level8Point4BestTime < bronzeTime)
                {
                    // Checks the stored, unrounded best time, so an earlier best under bronzeTime
                    // lifts the blocker even after a trophy-less run.
                    progressionBlocker.SetActive(false);
                    notBlocked = true;
                }

                // Shows totals across levels from the storage object, replacing the "X 0" from
                // Start.
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();
                bestTime.text = "Level Record: " + gdStorage.level8Point4BestTime.ToString("F2") + " s";

            } // end Exited from the front (forward motion)

            

        } // end if PlayerSphere

        // On exits that skip grading, flags keep their values from any earlier forward exit; the
        // save still runs.
        if (finishedLegitimately == true && notBlocked == true) {
            gdStorage.level8Point5Unlocked = true;
        } // end progression checking
        
        // Write to file
        gdStorage.writeToFile();
        // The social storage is found by name only while unassigned.
        if (SDS == null) {
            SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        } // end null check
        SDS.UpdateAchievements();
    }
}

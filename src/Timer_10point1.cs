/*
 * Times one run through a maze level and grades it when the player leaves the trigger on this
 * object. Entering with the PlayerSphere tag starts the clock, and Update adds frame time while it
 * runs. An exit moving in +z stops the clock and compares the rounded time with the three
 * inspector thresholds. It then updates the shared GameDataStorageSINGLETON (best time, best
 * trophy, trophy counts, next-level unlock), shows the matching result objects and, after a two
 * second pause, opens the finish panel. Every exit ends by saving the storage and refreshing
 * achievements through SocialDataStorage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;


public class Timer_10point1 : MonoBehaviour
{

    /// <summary>
    /// Seconds accumulated while startTimer is set; nothing here resets it, so once stopped it
    /// holds the run's total.
    /// </summary>
    float timeInMaze;
    private bool startTimer;
    /// <summary>
    /// finishedLegitimately and notBlocked are fields, so values set during the finishing exit stay
    /// for later exits and feed the unlock check at the end of OnTriggerExit.
    /// </summary>
    private bool finishedLegitimately;
    private bool notBlocked;
    public Text timeInMazeText;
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
    void Start()
    {

        // Thresholds are shown to two decimals, and trophy counts read 0 until the finish screen
        // fills in the stored totals.
        bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
        silverTimeText.text = silverTime.ToString("F2") + " s";
        goldTimeText.text = goldTime.ToString("F2") + " s";
        numBronzeTrophs.text = "X " + "0";
        numSilverTrophs.text = "X " + "0";
        numGoldTrophs.text = "X " + "0";


    }

    // Update is called once per frame
    void Update()
    {
        if (startTimer)
            timeInMaze += Time.deltaTime;
        // The label is rewritten every frame even after the timer stops, so it keeps showing the
        // final time.
        timeInMazeText.text = "TIME: " + timeInMaze.ToString("F2") + " s";
    }

    //START TIMER WHEN THERE IS A COLLISION WITH THE PLAYER AND THE TIMER
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            startTimer = true;
            Debug.Log("Entered Play Area");

        }
    }
    //WHEN OTHER OBJECT EXIT THE TRIGGER ZONE THEN STOP THE TIMER, BUT ALSO CHECK TO SEE IF THE PLAYER IS ACTUALLY ENTERING OR EXITING
    IEnumerator OnTriggerExit(Collider other)
    {
        // Unity runs this exit handler as a coroutine; the storage is looked up by object name on
        // each exit, replacing whatever the inspector held.
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

        if (other.gameObject.CompareTag("PlayerSphere"))
        {

            // Only an exit moving in positive z counts as finishing; leaving backwards through the
            // trigger keeps the timer running.
            if (player.velocity.z > 0)
            {
                finishedLegitimately = true;
                startTimer = false;

                Debug.Log("Exited Play Area");
                timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";
                gameObject.GetComponent<Collider>().isTrigger = false;
                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                finishSound.SetActive(true);

                //CHECK TO SEE IF THE CURRENT TIME IS YOUR RECORD BEST FOR THIS LEVEL
                if (gdStorage.level10Point1BestTime != 0 && timeInMaze < gdStorage.level10Point1BestTime)
                {
                    // Reached only when a nonzero best time is already stored and this run beat
                    // it; a stored 0 is left unchanged here.
                    gdStorage.level10Point1BestTime = timeInMaze;
                    gdStorage.callOutTime();
                }
                //CHECK TO SEE IF THE CURRENT TIME IS ENOUGH TO WARRANT A TROPHY OR NOT
                if (Math.Round(timeInMaze, 2) > bronzeTime)
                {
                    // Tiers use the time rounded to two decimals, with inclusive upper bounds:
                    // with bronzeTime 60, silverTime 45 and goldTime 30, a run of 45.004 rounds to
                    // 45.00, fails the bronze test (> 45) and lands in silver. Slower than
                    // bronzeTime earns no trophy, raises the blocker and only shows an earlier
                    // record trophy.
                    noTrophy.SetActive(true);
                    //ADD PROGRESSION BLOCKER
                    progressionBlocker.SetActive(true);
                    notBlocked = false;

                    //CHECK TO SEE IF THERE WAS ANY PREVIOUS RECORD TROPHIES
                    if (gdStorage.level10Point1BestTrophy == "Bronze")
                    {
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.level10Point1BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level10Point1BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                }
                else if (Math.Round(timeInMaze, 2) <= bronzeTime && Math.Round(timeInMaze, 2) > silverTime)
                {
                    bronzeTrophy.SetActive(true);
                    notBlocked = true;
                    //ADD TO BRONZE TROPHY COLLECTION & SHOW PREVIOUS HIGHEST TROPHY OBTAINED
                    if (gdStorage.level10Point1BestTrophy == "Bronze")
                    {
                        bronzeRecord.SetActive(true);

                    }
                    else if (gdStorage.level10Point1BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);

                    }
                    else if (gdStorage.level10Point1BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);

                    }
                    //IF THERE'S NO RECORD TROPHY BEFORE, ADD TO GLOBAL STORAGE
                    else
                    {
                        // Only a level with no stored trophy yet adds to the bronze total, so
                        // repeating a bronze run does not count it twice.
                        gdStorage.numBronzeTroph++;
                        gdStorage.level10Point1BestTrophy = "Bronze";
                        bronzeRecord.SetActive(true);
                    }
                }
                else if (Math.Round(timeInMaze, 2) <= silverTime && Math.Round(timeInMaze, 2) > goldTime)
                {
                    silverTrophy.SetActive(true);
                    notBlocked = true;
                    //ADD TO SILVER TROPHY COLLECTION - & REMOVE FROM LOWER COLLECTION IF PREVIOUS COLLECTED TROPHY WAS A BRONZE ONE
                    if (gdStorage.level10Point1BestTrophy == "Bronze")
                    {
                        // An earlier bronze is moved up to silver so the level is counted in one
                        // tier only; an earlier silver or gold is kept and just shown.
                        gdStorage.numBronzeTroph--;
                        gdStorage.numSilverTroph++;
                        gdStorage.level10Point1BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level10Point1BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level10Point1BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                    else
                    {
                        gdStorage.numSilverTroph++;
                        gdStorage.level10Point1BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                }
                else if (Math.Round(timeInMaze, 2) <= goldTime)
                {
                    goldTrophy.SetActive(true);
                    notBlocked = true;
                    //ADD TO GOLD TROPHY COLLECTION - & REMOVE FROM LOWER COLLECTION IF PREVIOUS COLLECTED TROPHY WAS A BRONZE / SILVER ONE
                    goldRecord.SetActive(true);
                    // The gold record shows for every gold run; the count moves up from the
                    // previous tier, and an existing gold changes nothing.
                    if (gdStorage.level10Point1BestTrophy == "Bronze")
                    {
                        gdStorage.numBronzeTroph--;
                        gdStorage.numGoldTroph++;
                        gdStorage.level10Point1BestTrophy = "Gold";
                    }
                    else if (gdStorage.level10Point1BestTrophy == "Silver")
                    {
                        gdStorage.numSilverTroph--;
                        gdStorage.numGoldTroph++;
                        gdStorage.level10Point1BestTrophy = "Gold";
                    }
                    else if (gdStorage.level10Point1BestTrophy == "Gold")
                    {

                    }
                    else
                    {
                        gdStorage.numGoldTroph++;
                        gdStorage.level10Point1BestTrophy = "Gold";
                    }
                }
                //REMOVE THE MAZE CEILING ONCE A TROPHY HAS BEEN WON
                if (gdStorage.level10Point1BestTrophy == "Bronze" || gdStorage.level10Point1BestTrophy == "Silver" || gdStorage.level10Point1BestTrophy == "Gold")
                {
                    // Checks the stored best trophy rather than this run, so a no-trophy run still
                    // clears the ceiling if an earlier run earned one.
                    mazeCeiling.SetActive(false);
                }
                finishIndicator.SetActive(false);
                positionIndicators.SetActive(false);
                camera.GetComponent<Camera_follows_player>().enabled = false; //SWITCH OFF SCRIPT THAT MAKES CAMERA FOLLOW THE PLAYER
                // The follow script is switched off first so it cannot pull the camera away from
                // this fixed position.
                camera.transform.position = new Vector3(-4.5f, 17.75f, -19.5f);
                // On a finishing exit, everything after this yield, including the save at the end,
                // runs two seconds later; other exits reach the save at once.
                yield return new WaitForSeconds(2);
                levelFinish.SetActive(true);
                // Uses the stored best time, so an earlier fast run lifts the blocker even after a
                // slow run; a stored best of 0 also passes this check.
                if (gdStorage.level10Point1BestTime < bronzeTime)
                {
                    progressionBlocker.SetActive(false);
                    notBlocked = true;
                }
                // Totals are read after the grading above has adjusted them.
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();
                bestTime.text = "Level Record: " + gdStorage.level10Point1BestTime.ToString("F2") + " s";

            }
        }

        // Runs on every exit, including other tags and backward exits, but unlocks only once a
        // finishing run has set both flags.
        if (finishedLegitimately == true && notBlocked == true)
        {
            gdStorage.level10Point2Unlocked = true;
        }
        gdStorage.writeToFile();
        if (SDS == null)
        {
            // The social controller is found by name only when none was assigned, and achievements
            // are refreshed after the save.
            SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        }
        SDS.UpdateAchievements();
    }
}

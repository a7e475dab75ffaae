/*
 * Times one run through a maze level, grades it against the bronze, silver and gold thresholds on
 * a forward exit of this trigger, and records the result in the shared game data. Entry starts the
 * clock and Update accumulates it. A finishing exit sets the best time and moves the level's
 * single trophy count between the three shared totals. It then shows a fixed camera view and, two
 * seconds later, the finish panel. The coroutine continues after that wait to unlock level 9.9,
 * write the data to file and refresh achievements.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer_9point8 : MonoBehaviour
{
    /// <summary>
    /// Running total in seconds; it is only ever added to here, never cleared.
    /// </summary>
    private float timeInMaze;
    private bool startTimer;
    private bool finishedLegitimately;
    /// <summary>
    /// Cleared by a no-trophy run, set by a trophy run, and set again after the wait if the level's
    /// stored best is below bronzeTime.
    /// </summary>
    private bool notBlocked;
    public Text timeInMazeText;
    /// <summary>
    /// Tier limits in seconds, compared against the rounded run time; the branches below assume
    /// gold &lt; silver &lt; bronze.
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
    /// <summary>
    /// Overwritten on each exit by the GameDataStorage object's component, regardless of what the
    /// Inspector holds.
    /// </summary>
    public GameDataStorageSINGLETON gdStorage;
    public Rigidbody player;
    public GameObject finishSound;
    public SocialDataStorage SDS;

    // Start is called before the first frame update
    void Start()
    {
        bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
        silverTimeText.text = silverTime.ToString("F2") + " s";
        goldTimeText.text = goldTime.ToString("F2") + " s";
        numBronzeTrophs.text = "X 0";
        numSilverTrophs.text = "X 0";
        numGoldTrophs.text = "X 0";
    }

    // Update is called once per frame
    void Update()
    {
        if (startTimer == true)
        {
            timeInMaze += Time.deltaTime;
        }

        // The label updates every frame whether or not the clock runs, showing the stopped time
        // after the finish.
        timeInMazeText.text = "TIME: " + timeInMaze.ToString("F2") + " s";
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            startTimer = true;
            Debug.Log("Entered Play Area");
        }
    }

    IEnumerator OnTriggerExit(Collider other)
    {
        // Done before the tag check because every exit, from any collider, ends in the save and
        // achievement calls.
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            // Leaving while moving toward positive z is the finish; other exits are not graded but
            // still save.
            if (player.velocity.z > 0)
            {
                finishedLegitimately = true;
                startTimer = false;
                Debug.Log("Exited Play Area");
                // Making the collider solid afterwards stops further trigger messages, so a
                // finished run cannot be regraded.
                timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";
                /* Turn off Trigger collider */
                gameObject.GetComponent<Collider>().isTrigger = false;
                /* Play sound */
                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                finishSound.SetActive(true);
                /* Check if top time */
                if (gdStorage.level9Point8BestTime != 0 && timeInMaze < gdStorage.level9Point8BestTime) 
                {
                    // Skipped while the stored best is 0; otherwise a faster raw time, e.g. 38.21
                    // against 39.5, becomes the record.
                    gdStorage.level9Point8BestTime = timeInMaze;
                    gdStorage.callOutTime();
                }
                /* Acquire the trophies */
                if (System.Math.Round(timeInMaze, 2) > bronzeTime) 
                {
                    // Rounding to two places decides the tier: with bronzeTime 50, 50.003 counts
                    // as 50.00 and gets bronze, 50.007 as 50.01 and gets none. A no-trophy run
                    // keeps the totals and shows only the stored tier's icon.
                    noTrophy.SetActive(true);
                    progressionBlocker.SetActive(true);
                    notBlocked = false;

                    /* If top out of awarded trophies, show top "what you already have" */
                    if (gdStorage.level9Point8BestTrophy == "Bronze") 
                    {
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point8BestTrophy == "Silver") 
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point8BestTrophy == "Gold") 
                    {
                        goldRecord.SetActive(true);
                    }
                }
                /* Rounding is to account for the 5th decimal point causing issues */
                else if (System.Math.Round(timeInMaze, 2) <= bronzeTime && System.Math.Round(timeInMaze, 2) > silverTime) 
                {
                    // A repeat bronze or a lower result than the stored tier changes nothing; only
                    // a first trophy adds one bronze.
                    bronzeTrophy.SetActive(true);
                    notBlocked = true;

                    /* If top out of awarded trophies, show top "what you already have" */
                    if (gdStorage.level9Point8BestTrophy == "Bronze") 
                    {
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point8BestTrophy == "Silver") 
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point8BestTrophy == "Gold") 
                    {
                        goldRecord.SetActive(true);
                    }
                    /* Else if no trophies, you're about to earn here. */
                    else 
                    {
                        gdStorage.numBronzeTroph += 1;
                        gdStorage.level9Point8BestTrophy = "Bronze";
                        bronzeRecord.SetActive(true);
                    }
                }
                else if (System.Math.Round(timeInMaze, 2) <= silverTime && System.Math.Round(timeInMaze, 2) > goldTime) 
                {
                    // Upgrading from bronze shifts one count, e.g. 2 bronze, 0 silver becomes 1
                    // bronze, 1 silver, keeping one count per level.
                    silverTrophy.SetActive(true);
                    notBlocked = true;

                    /* If top out of awarded trophies, show top "what you already have" */
                    if (gdStorage.level9Point8BestTrophy == "Bronze") 
                    {
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numSilverTroph += 1;
                        gdStorage.level9Point8BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point8BestTrophy == "Silver") 
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point8BestTrophy == "Gold") 
                    { 
                        goldRecord.SetActive(true);
                    }
                    /* Else if no trophies, you're about to earn here. */
                    else 
                    {
                        gdStorage.numSilverTroph += 1;
                        gdStorage.level9Point8BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                }
                else if (System.Math.Round(timeInMaze, 2) <= goldTime) 
                {
                    // The gold icon shows in every case; a stored bronze or silver count is moved
                    // to gold, a missing tier adds one.
                    goldTrophy.SetActive(true);
                    notBlocked = true;
                    goldRecord.SetActive(true);

                    /* Decide what trophies to award */
                    if (gdStorage.level9Point8BestTrophy == "Bronze") {
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level9Point8BestTrophy = "Gold";
                    }
                    else if (gdStorage.level9Point8BestTrophy == "Silver") {
                        gdStorage.numSilverTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level9Point8BestTrophy = "Gold";
                    }
                    else if (gdStorage.level9Point8BestTrophy == "Gold") {
                        /* Do nothing because you already have the best. */
                    }
                    else {
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level9Point8BestTrophy = "Gold";
                    }
                }
                /* Turn off the Ceiling and the other stuff */
                if (gdStorage.level9Point8BestTrophy == "Bronze" || gdStorage.level9Point8BestTrophy == "Silver" || gdStorage.level9Point8BestTrophy == "Gold") 
                {
                    // Evaluated after this run's award, so any trophy now held removes the
                    // ceiling.
                    mazeCeiling.SetActive(false);
                }
                finishIndicator.SetActive(false);
                positionIndicators.SetActive(false);
                /* Calm the camera down and show off */
                camera.GetComponent<Camera_follows_player>().enabled = false;
                camera.transform.position = new Vector3(-4.0f, 16.5f, -18.0f);
                /* Show the LEVEL POINT */
                yield return new WaitForSeconds(2.0f);
                // Execution picks up two seconds after the exit; everything below is delayed with
                // it.
                levelFinish.SetActive(true);
                /* Disable progression blocker now that we know we've finished legitimately. */
                if (gdStorage.level9Point8BestTime < bronzeTime) 
                {
                    // Driven by the stored record, so a slow run does not block progress once a
                    // past best already beat bronzeTime.
                    progressionBlocker.SetActive(false);
                    notBlocked = true;
                }
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();
                bestTime.text = "Level Record: " + gdStorage.level9Point8BestTime.ToString("F2") + " s";
            }
        }
        /* If we finished the stage and not getting blocked, unlock the next stage. */
        if (finishedLegitimately == true && notBlocked == true) 
        {
            // Only a forward finish that is not blocked unlocks level 9.9.
            gdStorage.level9Point9Unlocked = true;
        }
        /* Never forget to save your data. */
        gdStorage.writeToFile();

        // Saving has already happened above on every exit; the social component is found if
        // unassigned and told to update achievements.
        if (SDS == null)
        {
            SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        }
        SDS.UpdateAchievements();
    }
}

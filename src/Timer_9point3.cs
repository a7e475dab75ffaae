/*
 * Clocks a run through a maze volume and, when the player exits it moving forward, grades the time
 * against three thresholds and stores the outcome in shared game data. OnTriggerEnter starts
 * counting, Update sums frame time and shows it, and OnTriggerExit runs as a coroutine. That
 * coroutine halts the clock, updates this level's best time, best trophy and tier counts, places
 * the camera at a fixed view, waits two seconds, and then shows the finish panel. startTimer,
 * finishedLegitimately and notBlocked hold the state shared by these callbacks, and every exit
 * ends with a save and an achievement refresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer_9point3 : MonoBehaviour
{
    /// <summary>
    /// Running total in seconds since entry. It is never reset here, so it holds the final time
    /// after the stop.
    /// </summary>
    float timeInMaze;
    bool startTimer;
    /// <summary>
    /// Both flags are read at the end of OnTriggerExit to decide whether level9Point4Unlocked is
    /// set, and they keep their values across callbacks.
    /// </summary>
    bool finishedLegitimately;
    bool notBlocked;
    public Text timeInMazeText;

    /// <summary>
    /// Time limits in seconds, expected in the order bronzeTime &gt; silverTime &gt; goldTime. A
    /// rounded time exactly at a limit earns that tier.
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
    // Start is called before the first frame update
    void Start()
    {
        bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
        silverTimeText.text = silverTime.ToString("F2") + " s";
        goldTimeText.text = goldTime.ToString("F2") + " s";
        // The counters read zero until a graded finish fills in the stored totals.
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
        // The label refreshes each frame even while stopped, so it holds the last counted time.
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

    /// <summary>
    /// Because this callback returns IEnumerator, Unity runs it as a coroutine and the wait below
    /// is possible.
    /// </summary>
    IEnumerator OnTriggerExit(Collider other)
    {
        // Each exit looks up the storage by name, which replaces any reference set in the
        // inspector.
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
          // Grading happens only for an exit while moving toward positive z. Other exits are not
          // graded but still save.
          if(player.velocity.z > 0)
          {
            finishedLegitimately = true;
            startTimer = false;
            Debug.Log("Exited Play Area");
            timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";
            // A solid collider raises no further trigger callbacks, so this collider does not
            // grade the run a second time.
            gameObject.GetComponent<Collider> ().isTrigger = false;
            finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
            finishSound.SetActive(true);
            // The stored best changes only when it is nonzero and slower than this run. A stored 0
            // remains 0.
            if(gdStorage.level9Point3BestTime != 0 && timeInMaze < gdStorage.level9Point3BestTime)
            {
              gdStorage.level9Point3BestTime = timeInMaze;
              gdStorage.callOutTime();
            }
            // Tiers use the time rounded to two decimals. With bronzeTime 40, 40.004 s rounds to
            // 40.00 and is not greater than 40, so it falls in the bronze band.
            if (System.Math.Round(timeInMaze, 2) > bronzeTime)
            {
                noTrophy.SetActive(true);
                progressionBlocker.SetActive(true);
                notBlocked = false;
                // No trophy this run, so the stored tier is only displayed.
                if(gdStorage.level9Point3BestTrophy == "Bronze")
                {
                  bronzeRecord.SetActive(true);
                }
                else if(gdStorage.level9Point3BestTrophy == "Silver")
                {
                  silverRecord.SetActive(true);
                }
                else if(gdStorage.level9Point3BestTrophy == "Gold")
                {
                  goldRecord.SetActive(true);
                }
            }
            else if(System.Math.Round(timeInMaze, 2) <= bronzeTime && System.Math.Round(timeInMaze, 2) > silverTime)
            {
                // In the bronze band the stored tier is set only when it was empty, and a higher
                // stored tier is kept.
                bronzeTrophy.SetActive(true);
                notBlocked = true;
                if(gdStorage.level9Point3BestTrophy == "Bronze")
                {
                  bronzeRecord.SetActive(true);
                }
                else if(gdStorage.level9Point3BestTrophy == "Silver")
                {
                  silverRecord.SetActive(true);
                }
                else if(gdStorage.level9Point3BestTrophy == "Gold")
                {
                  goldRecord.SetActive(true);
                }
                else
                {
                  gdStorage.numBronzeTroph++;
                  gdStorage.level9Point3BestTrophy = "Bronze";
                  bronzeRecord.SetActive(true);
                }
            }
            else if(System.Math.Round(timeInMaze, 2) <= silverTime && System.Math.Round(timeInMaze, 2) > goldTime)
            {
                // Silver band. With silver 30 and gold 20, a time of 25.456 s rounds to 25.46 and
                // is graded here.
                silverTrophy.SetActive(true);
                notBlocked = true;
                if(gdStorage.level9Point3BestTrophy == "Bronze")
                {
                  // Moving from bronze to silver adjusts both counts, so the level stays in at
                  // most one tier.
                  gdStorage.numBronzeTroph--;
                  gdStorage.numSilverTroph++;
                  gdStorage.level9Point3BestTrophy = "Silver";
                  silverRecord.SetActive(true);
                }
                else if(gdStorage.level9Point3BestTrophy == "Silver")
                {
                  silverRecord.SetActive(true);
                }
                else if(gdStorage.level9Point3BestTrophy == "Gold")
                {
                  goldRecord.SetActive(true);
                }
                else
                {
                  gdStorage.numSilverTroph++;
                  gdStorage.level9Point3BestTrophy = "Silver";
                  silverRecord.SetActive(true);
                }
            }
            else if(System.Math.Round(timeInMaze, 2) <= goldTime)
            {
                // Gold always shows its record, and any lower stored tier is promoted into the
                // gold count.
                goldTrophy.SetActive(true);
                notBlocked = true;
                goldRecord.SetActive(true);
                if(gdStorage.level9Point3BestTrophy == "Bronze")
                {
                  gdStorage.numBronzeTroph--;
                  gdStorage.numGoldTroph++;
                  gdStorage.level9Point3BestTrophy = "Gold";
                }
                else if(gdStorage.level9Point3BestTrophy == "Silver")
                {
                  gdStorage.numSilverTroph--;
                  gdStorage.numGoldTroph++;
                  gdStorage.level9Point3BestTrophy = "Gold";
                }
                else if(gdStorage.level9Point3BestTrophy != "Gold")
                {
                  gdStorage.numGoldTroph++;
                  gdStorage.level9Point3BestTrophy = "Gold";
                }
            }
            // The ceiling is removed when any trophy is stored for this level, earned now or
            // earlier.
            if(gdStorage.level9Point3BestTrophy == "Bronze" || gdStorage.level9Point3BestTrophy == "Silver" || gdStorage.level9Point3BestTrophy == "Gold")
            {
              mazeCeiling.SetActive(false);
            }
            finishIndicator.SetActive(false);
            positionIndicators.SetActive(false);
            // Following is turned off so that it does not move the camera away from the fixed view
            // set next.
            camera.GetComponent<Camera_follows_player>().enabled = false;
            camera.transform.position = new Vector3(-4,16.5f,-18);
            yield return new WaitForSeconds(2);
            levelFinish.SetActive(true);
            // This checks the stored best, not this run. A past best under bronzeTime clears the
            // blocker and lets a slow run still unlock.
            if(gdStorage.level9Point3BestTime < bronzeTime)
            {
              progressionBlocker.SetActive(false);
              notBlocked = true;
            }

            // These show the shared totals after any tier change made above.
            numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
            numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
            numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();

            bestTime.text = "Level Record: " + gdStorage.level9Point3BestTime.ToString("F2") + " s";
          }
        }
        // This is reached on every exit, after the two-second wait if grading ran, and the flags
        // may be left over from earlier callbacks.
        if(finishedLegitimately && notBlocked)
        {
          gdStorage.level9Point4Unlocked = true;
        }
        // Every exit saves, whether or not it was graded.
        gdStorage.writeToFile();
        if(SDS == null)
        {
          // The controller is found by name only when no reference is set.
          SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        }
        SDS.UpdateAchievements();
    }
}

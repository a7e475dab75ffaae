/*
 * Times a run through one maze level, grades it against three time thresholds and records the
 * result in the shared game data store. Entering the trigger with the PlayerSphere-tagged object
 * starts the clock, and Update adds frame time and redraws the running time. Leaving the trigger
 * while moving toward positive z ends the run. The exit handler runs as a Unity coroutine: it
 * stops the clock, updates this level's best time, best trophy and the shared trophy counts, and
 * switches to a fixed camera view. After two seconds it shows the finish panel, may set the next
 * level's unlock flag, saves to file and refreshes achievements.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.SocialPlatforms;

        public class Timer_8point6 : MonoBehaviour
        {

            /// <summary>
            /// Seconds counted while startTimer is set; it is never reset here, so leaving and
            /// re-entering the trigger continues the same total.
            /// </summary>
            float timeInMaze;
            /// <summary>
            /// Set on entry and cleared only by a finishing exit; while it is set, Update adds
            /// Time.deltaTime each frame.
            /// </summary>
            bool startTimer;
            bool finishedLegitimately;
            /// <summary>
            /// True when this run earned a trophy or the stored best time is under bronzeTime; a
            /// run slower than bronzeTime sets it false.
            /// </summary>
            bool notBlocked;
            public Text timeInMazeText;
            /// <summary>
            /// Thresholds in seconds; the grading branches assume goldTime &lt; silverTime &lt;
            /// bronzeTime, otherwise some tiers cannot be reached.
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
            /// OnTriggerExit overwrites this with the component found on the object named
            /// GameDataStorage, so the inspector value is not what the exit logic uses.
            /// </summary>
            public GameDataStorageSINGLETON gdStorage;
            public Rigidbody player;
            public GameObject finishSound;
            public SocialDataStorage SDS;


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
                // This runs every frame even after the clock stops, so the label keeps showing the
                // final time.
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
                gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
                if (other.gameObject.CompareTag("PlayerSphere"))
                {
                    // Only an exit with positive z velocity counts as a finish; a backward exit
                    // leaves startTimer set, so the clock keeps running.
                    if (player.velocity.z > 0)
                    {
                        finishedLegitimately = true;
                        startTimer = false;
                        Debug.Log("Exited Play Area");
                        timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";
                        // A non-trigger collider gets no more trigger callbacks, so the finish
                        // logic cannot run twice and the clock cannot restart.
                        GetComponent<Collider>().isTrigger = false;
                        finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                        finishSound.SetActive(true);

                        // A faster run replaces the stored record and calls callOutTime; a stored
                        // value of 0 skips this. Example: stored 42.10, run 39.87 gives record
                        // 39.87.
                        if (gdStorage.level8Point6BestTime != 0 && (timeInMaze < gdStorage.level8Point6BestTime))
                        {
                            gdStorage.level8Point6BestTime = timeInMaze;
                            gdStorage.callOutTime();
                        }

                    // Grading uses the time rounded to two decimals, the precision shown on
                    // screen. Example with bronze 45: 45.004 rounds to 45.00 and still earns
                    // bronze, while 45.006 rounds to 45.01 and lands here with no trophy.
                    if (Math.Round(timeInMaze, 2) > bronzeTime)
                    {
                        noTrophy.SetActive(true);
                        progressionBlocker.SetActive(true);
                        notBlocked = false;

                        if (gdStorage.level8Point6BestTrophy == "Bronze")
                        {
                            bronzeRecord.SetActive(true);
                        }

                        else if (gdStorage.level8Point6BestTrophy == "Silver")
                        {
                            silverRecord.SetActive(true);
                        }

                        else if (gdStorage.level8Point6BestTrophy == "Gold")
                        {
                            goldRecord.SetActive(true);
                        }
                    }

                    else if (Math.Round(timeInMaze, 2) <= bronzeTime && Math.Round(timeInMaze, 2) > silverTime)
                    {
                        bronzeTrophy.SetActive(true);
                        notBlocked = true;



                        if (gdStorage.level8Point6BestTrophy == "Bronze")
                        {
                            bronzeRecord.SetActive(true);
                        }

                        else if (gdStorage.level8Point6BestTrophy == "Silver")
                        {
                            silverRecord.SetActive(true);
                        }

                        else if (gdStorage.level8Point6BestTrophy == "Gold")
                        {
                            goldRecord.SetActive(true);
                        }

                        else
                        {
                            // The trophy totals are shared across levels, and
                            // level8Point6BestTrophy records the one tier this level contributes,
                            // so a level adds to at most one total.
                            gdStorage.numBronzeTroph++;
                            gdStorage.level8Point6BestTrophy = "Bronze";
                            bronzeRecord.SetActive(true);
                        }
                    }

                    else if (Math.Round(timeInMaze, 2) <= silverTime && Math.Round(timeInMaze, 2) > goldTime)
                    {
                        silverTrophy.SetActive(true);
                        notBlocked = true;



                        // Upgrading from bronze moves this level's count: numBronzeTroph drops by
                        // one and numSilverTroph rises by one.
                        if (gdStorage.level8Point6BestTrophy == "Bronze")
                        {
                            gdStorage.numBronzeTroph--;
                            gdStorage.numSilverTroph++;
                            gdStorage.level8Point6BestTrophy = "Silver";
                            silverRecord.SetActive(true);

                        }

                        else if (gdStorage.level8Point6BestTrophy == "Silver")
                        {
                            silverRecord.SetActive(true);
                        }

                        else if (gdStorage.level8Point6BestTrophy == "Gold")
                        {
                            goldRecord.SetActive(true);
                        }

                        else
                        {
                            gdStorage.numSilverTroph++;
                            gdStorage.level8Point6BestTrophy = "Silver";
                            silverRecord.SetActive(true);
                        }
                    }

                    else if (Math.Round(timeInMaze, 2) <= goldTime)
                    {
                        goldTrophy.SetActive(true);
                        notBlocked = true;
                        goldRecord.SetActive(true);

                        if (gdStorage.level8Point6BestTrophy == "Bronze")
                        {
                            gdStorage.numBronzeTroph--;
                            gdStorage.numGoldTroph++;
                            gdStorage.level8Point6BestTrophy = "Gold";
                        }

                        else if (gdStorage.level8Point6BestTrophy == "Silver")
                        {
                            gdStorage.numSilverTroph--;
                            gdStorage.numGoldTroph++;
                            gdStorage.level8Point6BestTrophy = "Gold";
                        }

                        else if (gdStorage.level8Point6BestTrophy == "Gold")
                        {
                            // no change to trophy total
                        }

                        else
                        {
                            gdStorage.numGoldTroph++;
                            gdStorage.level8Point6BestTrophy = "Gold";
                        }
                    }

                    // The ceiling is removed once this level holds any trophy, including one
                    // earned on an earlier run.
                    if(gdStorage.level8Point6BestTrophy == "Bronze" || gdStorage.level8Point6BestTrophy == "Silver" || gdStorage.level8Point6BestTrophy == "Gold")
                    {
                        mazeCeiling.SetActive(false);
                    }
                    finishIndicator.SetActive(false);
                        positionIndicators.SetActive(false);
                        camera.GetComponent<Camera_follows_player>().enabled = false;
                        camera.transform.position = new Vector3(-3.5f, 15.25f, -16.5f);
                        // For a finishing exit the coroutine pauses here, so the finish panel,
                        // unlock check, save and achievement update all come two seconds later.
                        yield return new WaitForSeconds(2.0f);
                        levelFinish.SetActive(true);

                        // This check uses the stored record rather than this run, so a slow run
                        // still clears the blocker if an earlier best was under bronzeTime.
                        if (gdStorage.level8Point6BestTime < bronzeTime)
                        {
                            progressionBlocker.SetActive(false);
                            notBlocked = true;
                        }

                        numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
                        numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                        numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();

                        bestTime.text = "Level Record: " + gdStorage.level8Point6BestTime.ToString("F2") + " s";
                        
                    }

                }

            if(finishedLegitimately == true && notBlocked == true)
            {
                gdStorage.level8Point7Unlocked = true;
            }

            // The save runs on each OnTriggerExit call, finishing or not, after the unlock flag
            // may have changed.
            gdStorage.writeToFile();

            if (SDS == null)
            {
                SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
            }

            SDS.UpdateAchievements();
        }
}

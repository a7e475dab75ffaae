using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Trigger volume around the 9.6 maze. Entering starts the clock, and leaving while moving forward
/// stops it, grades the run and saves the result.
/// </summary>
public class Timer_9point6 : MonoBehaviour
{

    //Variables to calculate time
    float timeInMaze;
    bool startTimer, finishedLegitimately, notBlocked;

    //UI elements
    public Text timeInMazeText;
    /// <summary>
    /// Runs are graded on the time rounded to two decimals, as displayed, and each threshold is
    /// inclusive. With bronzeTime 30, a run of 30.004 s rounds to 30.00 and earns bronze. The
    /// grading assumes goldTime &lt; silverTime &lt; bronzeTime.
    /// </summary>
    public float bronzeTime, silverTime, goldTime;
    public Text bronzeTimeText, silverTimeText, goldTimeText, numBronzeTrophs, numSilverTrophs, numGoldTrophs, timeSpentInMaze, bestTime;

    //Miscellaneous
    public GameObject levelFinish, noTrophy, bronzeTrophy, silverTrophy, goldTrophy, bronzeRecord, silverRecord, goldRecord, progressionBlocker;
    public Camera camera;
    public GameObject mazeCeiling, finishIndicator, positionIndicators;

    //GameDataStorage
    public GameDataStorageSINGLETON gdStorage;

    public Rigidbody player;
    public GameObject finishSound;

    public SocialDataStorage SDS;

    // Start is called before the first frame update
    void Start()
    {
        //display the designated bronze, silver, and gold time thresholds
        bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
        silverTimeText.text = silverTime.ToString("F2") + " s";
        goldTimeText.text = goldTime.ToString("F2") + " s";

        //Initially, player has no trophies
        numBronzeTrophs.text = "X 0";
        numSilverTrophs.text = "X 0";
        numGoldTrophs.text = "X 0";
    }

    // Update is called once per frame
    void Update()
    {
        //Keep Track of time since timer started
        if(startTimer)
        {
            // The time is never reset here, so leaving backwards and re-entering keeps adding to
            // the same count.
            timeInMaze = timeInMaze + Time.deltaTime;
        }
        timeInMazeText.text = "TIME: " + timeInMaze.ToString("F2") + " s";
    }


    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("PlayerSphere"))
        {

            //Start Timer
            startTimer = true;
            Debug.Log("Entered Play Area");
        }
    }

    /// <summary>
    /// Unity runs this as a coroutine. The code after the yield, including the save, runs two
    /// seconds later on a finish and at once on any other exit.
    /// </summary>
    IEnumerator OnTriggerExit(Collider other)
    {
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        if(other.gameObject.CompareTag("PlayerSphere"))
        {
            // Only leaving with positive z velocity counts as a finish. Any other exit leaves the
            // timer running.
            if(player.velocity.z > 0)
            {
                finishedLegitimately = true;
                //End timer
                startTimer = false;
                Debug.Log("Exited Play Area");

                //Highlight the time as the time to be beat
                timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";

                //Make sure player can't spin back around and artificially get better time
                gameObject.GetComponent<Collider>().isTrigger = false;
                //play the finish sound
                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                finishSound.SetActive(true);

                //Update Level Record If Requirement Met
                if(gdStorage.level9Point6BestTime != 0) //If there's no record, don't run it through check
                {
                    // The comparison is strict, so tying the record is not called out. Zero means
                    // no record, and this block then leaves it at zero.
                    if(timeInMaze < gdStorage.level9Point6BestTime)
                    {
                        //call out that level record has been beat
                        gdStorage.level9Point6BestTime = timeInMaze;
                        gdStorage.callOutTime();
                    }
                }

                //Determine trophy earned from time
                //If no trophies earned
                if(Math.Round(timeInMaze, 2) > bronzeTime)
                {
                    //no trophy
                    noTrophy.SetActive(true);
                    //block player progression 
                    progressionBlocker.SetActive(true);
                    // This is cleared here but set again after the delay if the stored best time
                    // is already under bronzeTime.
                    notBlocked = false;
                    //Credits previous record if applicable
                    if(gdStorage.level9Point6BestTrophy == "Bronze")
                    {
                        bronzeRecord.SetActive(true);
                    }
                    else if(gdStorage.level9Point6BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if(gdStorage.level9Point6BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                     


                }//If earned bronze
                else if (Math.Round(timeInMaze, 2) <= bronzeTime && Math.Round(timeInMaze, 2) > silverTime)
                {
                    //bronze trophy
                    bronzeTrophy.SetActive(true);
                    //unblock progression
                    notBlocked = true;
                    // A bronze run never lowers a trophy already held, and the counts change only
                    // when this level had none.
                    if (gdStorage.level9Point6BestTrophy == "Bronze")
                    {
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point6BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point6BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true); 
                    }
                    else
                    {
                        // Any other value, including no trophy yet, is treated as this level's
                        // first trophy.
                        gdStorage.numBronzeTroph += 1;
                        gdStorage.level9Point6BestTrophy = "Bronze";
                        bronzeRecord.SetActive(true);
                    }
                }
                //If earned a silver
                else if(Math.Round(timeInMaze, 2) <= silverTime && Math.Round(timeInMaze, 2) > goldTime)
                {
                    //silver trophy
                    silverTrophy.SetActive(true);
                    //unblock progression
                    notBlocked = true;

                    // Each level holds one trophy name and adds to exactly one count. An upgrade
                    // moves that count from the old tier to the new one.
                    if (gdStorage.level9Point6BestTrophy == "Bronze")
                    {
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numSilverTroph += 1;
                        gdStorage.level9Point6BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point6BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level9Point6BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                    else
                    {
                        gdStorage.numSilverTroph += 1;
                        gdStorage.level9Point6BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                }
                //If earned a gold
                else if(Math.Round(timeInMaze, 2) <= goldTime)
                {
                    //activate gold trophy
                    goldTrophy.SetActive(true);
                    //unblock next level
                    notBlocked = true;

                    //set the gold record text to active
                    goldRecord.SetActive(true);



                    if (gdStorage.level9Point6BestTrophy == "Bronze")
                    {
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level9Point6BestTrophy = "Gold";

                    }
                    else if (gdStorage.level9Point6BestTrophy == "Silver")
                    {
                        gdStorage.numSilverTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level9Point6BestTrophy = "Gold";
                    }
                    else if (gdStorage.level9Point6BestTrophy == "Gold")
                    {
                        //do nothing
                    }
                    else
                    {
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level9Point6BestTrophy = "Gold";
                    }
                    
                }

                //if you got any sort of trophy that does not require looking at the ceiling, remove the ceiling obstacle
                if (gdStorage.level9Point6BestTrophy == "Bronze" || gdStorage.level9Point6BestTrophy == "Silver" || gdStorage.level9Point6BestTrophy == "Gold")
                {
                    // This checks the stored trophy, so the ceiling is also removed on a failing
                    // run if the level was won before.
                    mazeCeiling.SetActive(false);
                }
                //get rid of directional indicators that tell you when you've finished
                finishIndicator.SetActive(false);
                positionIndicators.SetActive(false);

                //stop camera movement
                camera.GetComponent<Camera_follows_player>().enabled = false;

                //move camera closer to objects
                camera.transform.position = new Vector3(-4f, 16.5f, -18f);

                //show results after waiting a little bit
                yield return new WaitForSeconds(2);

                // WaitForSeconds uses scaled time, so lowering Time.timeScale lengthens the pause.
                levelFinish.SetActive(true);

                //Unblock next level if already reached best time
                if(gdStorage.level9Point6BestTime < bronzeTime)
                {
                    // This checks the stored record, not this run. A stored zero also passes when
                    // bronzeTime is positive.
                    progressionBlocker.SetActive(false);
                    notBlocked = true;
                }


                //Update Troph numbers
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();
                bestTime.text = "Level Record: " + gdStorage.level9Point6BestTime.ToString("F2") + " s";
            
            }

        }
        //Unlock next level
        if(finishedLegitimately && notBlocked)
        { 
            // finishedLegitimately is never cleared, so after one finish this depends only on
            // notBlocked.
            gdStorage.level9Point7Unlocked = true;
        }
        // The save runs on every exit, whoever leaves and in whichever direction.
        gdStorage.writeToFile();

        if(SDS == null)
        {
            SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        }
        SDS.UpdateAchievements();
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Times one run through the level 7.5 maze, from the PlayerSphere entering this trigger until it
/// leaves moving forward. It then grades the run against bronzeTime, silverTime and goldTime,
/// records the result and saves. The tiers assume bronzeTime &gt; silverTime &gt; goldTime;
/// otherwise some trophy bands can never be reached.
/// </summary>
public class Timer_7point5 : MonoBehaviour
{
    //Public Variable 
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

    //Private Variables 
    private float timeInMaze;
    private bool startTimer;
    private bool finishedLegitimately;
    private bool notBlocked;


    void Start()
    {
        //Set text objects to the correct values above 
        bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
        silverTimeText.text = silverTime.ToString("F2") + " s";
        goldTimeText.text = goldTime.ToString("F2") + " s";

        //Reset trophy count to 0
        numBronzeTrophs.text = "X 0";
        // These totals stay at zero until a finish copies the stored counts in.
        numSilverTrophs.text = "X 0";
        numGoldTrophs.text = "X 0";
    }


    void Update()
    {
        //Start timer as soon as player enteres the maze 
        if (startTimer)
        {
            // Time accumulates only while startTimer is set, so it counts from entry until a
            // forward exit; frames with a zero deltaTime add nothing.
            timeInMaze += Time.deltaTime;
        }

        //Have the text object display what the timer is 
        timeInMazeText.text = "TIME: " + timeInMaze.ToString("F2") + " s";


    }

    private void OnTriggerEnter(Collider other)
    {
        //Start the timer when the main player reaches the inside of the trigger attached to the collider
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            // timeInMaze is never reset, so entering again resumes from the previous total.
            startTimer = true;
            Debug.Log("Entered Play Area");
        }
    }



    /// <summary>
    /// Unity runs this as a coroutine because it returns IEnumerator, so the two-second wait below
    /// does not stall the frame. The save and achievement update at the end run on every exit by
    /// any collider, including one that fails the forward check.
    /// </summary>
    IEnumerator OnTriggerExit(Collider other)
    {

        //Find the access to the game save data
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

        //Finish the level when the player reaches the end of the trigger 
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            //Block the player from cheating by touching the trigger 
            if (player.velocity.z > 0)
            {
                //Reset bool to true in order to unlock next level
                finishedLegitimately = true;


                //Stop the timer 
                startTimer = false;
                // Only an exit with positive z velocity reaches here; a sphere backing out through
                // the trigger leaves the timer running.
                Debug.Log("Exited Play Area");



                //Display total timer at the end of the level and in the GO panel
                timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";



                //Play turn off sound 
                //Disable collider component in order for sound to ring out (Audio is attached to FinalTrigger so it would dispose if the exit trigger is destroyed)
                GetComponent<Collider>().isTrigger = false;
                // With isTrigger off, this collider raises no further trigger callbacks, so this
                // finish block does not repeat.
                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                finishSound.SetActive(true);



                //Save best time per level
                if (gdStorage.level7Point5BestTime != 0 && timeInMaze < gdStorage.level7Point5BestTime)
                {
                    // A stored time of 0 never passes this test, so this only lowers an existing
                    // record.
                    gdStorage.level7Point5BestTime = timeInMaze;
                    gdStorage.callOutTime();
                }



                //Determine which trophy the player gets and show the appropriate trophy image 
                if (System.Math.Round(timeInMaze, 2) > bronzeTime)
                {
                    //If player finishes the level but is not above bronze time requirement
                    //Show no trophy object as a prize for completion
                    noTrophy.SetActive(true);

                    //Block player from progressing further in the game / making a trophy has to be earned efore progressing
                    progressionBlocker.SetActive(true);


                    //Reset bool to stop unlocking levels 
                    notBlocked = false;

                    //Show the level trophy record for the next level 
                    if (gdStorage.level7Point5BestTrophy == "Bronze")
                    {
                        // Grading uses the time rounded to two places, which matches the F2 text.
                        // For example, 30.004 s against a bronzeTime of 30 rounds to 30.00 and
                        // earns bronze. This branch leaves the stored best trophy untouched and
                        // only shows the record already held.
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.level7Point5BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level7Point5BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                }
                else if (System.Math.Round(timeInMaze, 2) <= bronzeTime && System.Math.Round(timeInMaze, 2) > silverTime)
                {
                    //If player gets a bronze trophy / finishedet in between bronze and silver
                    //Show the Bronze Trophy & increase bronze count text
                    bronzeTrophy.SetActive(true);

                    //Unblock next level, so skip to the next level 
                    notBlocked = true;


                    //Show the level trophy record for the next level 
                    if (gdStorage.level7Point5BestTrophy == "Bronze")
                    {
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.level7Point5BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level7Point5BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                    else
                    {
                        //Increment counters and vars for next level 
                        gdStorage.numBronzeTroph += 1;
                        // Only a level with no recorded trophy adds to numBronzeTroph, so each
                        // level counts once in the totals.
                        gdStorage.level7Point5BestTrophy = "Bronze";

                        bronzeRecord.SetActive(true);
                    }
                }
                else if (System.Math.Round(timeInMaze, 2) <= silverTime && System.Math.Round(timeInMaze, 2) > goldTime)
                {
                    //If player gets a silver trophy / finishedet in between silver and gold
                    //Show the Silver Trophy & increase silver count text
                    silverTrophy.SetActive(true);

                    //Unblock next level, so skip to the next level 
                    notBlocked = true;

                    //Show the level trophy record for the next level 
                    if (gdStorage.level7Point5BestTrophy == "Bronze")
                    {
                        //Currently bronze need to increment silver and subtract bronze
                        gdStorage.numBronzeTroph -= 1;
                        // An upgrade moves this level's single count from bronze to silver, so the
                        // three totals still hold one entry per level with a trophy.
                        gdStorage.numSilverTroph += 1;

                        //Set level bool to silver for next level
                        gdStorage.level7Point5BestTrophy = "Silver";

                        //show object to tell silver trophy has been earned
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level7Point5BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.level7Point5BestTrophy == "Gold")
                    {
                        // A silver run never downgrades a recorded gold.
                        goldRecord.SetActive(true);
                    }
                    else
                    {
                        //Increment counters and vars for next level 
                        gdStorage.numSilverTroph += 1;
                        gdStorage.level7Point5BestTrophy = "Silver";

                        silverRecord.SetActive(true);
                    }
                }
                else if (System.Math.Round(timeInMaze, 2) <= goldTime)
                {
                    //If player gets a gold trophy / finished between 0 and gold time
                    //Show the gold trophy & increase gold count text
                    goldTrophy.SetActive(true);

                    //Unblock next level, so skip to the next level 
                    notBlocked = true;

                    //Show the level trophy record for the next level 
                    goldRecord.SetActive(true);

                    //Handling cases of what trophy player has 
                    if (gdStorage.level7Point5BestTrophy == "Bronze")
                    {
                        // Example: a recorded Bronze with totals 3/1/0 becomes 2/1/1 after this
                        // gold run.
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level7Point5BestTrophy = "Gold";
                    }
                    else if (gdStorage.level7Point5BestTrophy == "Silver")
                    {
                        gdStorage.numSilverTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level7Point5BestTrophy = "Gold";
                    }
                    else if (gdStorage.level7Point5BestTrophy == "Gold")
                    {

                    }
                    else
                    {
                        //Increment counters and vars for next level 
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level7Point5BestTrophy = "Gold";
                    }
                }

                //Hide the maze ceiling to display the trophy on the end platform
                if (gdStorage.level7Point5BestTrophy == "Bronze" || gdStorage.level7Point5BestTrophy == "Silver" || gdStorage.level7Point5BestTrophy == "Gold")
                {
                    // This reads the stored best trophy, so an earlier trophy also hides the
                    // ceiling on a run that earned none.
                    mazeCeiling.SetActive(false);
                }



                //Hide the position indicators & finish line on the screen to improve the view
                finishIndicator.SetActive(false);
                positionIndicators.SetActive(false);



                //Disable the camera scripts in order to override the position & force the shot 
                camera.GetComponent<Camera_follows_player>().enabled = false;
                // This fixed shot holds only while Camera_follows_player stays disabled.
                camera.transform.position = new Vector3(-3, 14, -15);


                // The results panel, unblocking and saving all wait these two seconds, while the
                // sound and trophy are already showing.
                yield return new WaitForSeconds(2);


                //Show the level finish prompt once the player has finished the level 
                levelFinish.SetActive(true);



                //If the level record beats the bronze time, unblock the progression
                if (gdStorage.level7Point5BestTime < bronzeTime)
                {
                    // This reads the stored record rather than this run. A slow run therefore
                    // still unblocks progression when an earlier best beat bronzeTime, and this
                    // overrides the false set above.
                    progressionBlocker.SetActive(false);
                    notBlocked = true;
                }



                //Update the trophy totals for saving 
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph;
                // The totals are read after any change above, so the panel matches what gets
                // saved.
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph;
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph;




                //Display best time to the game over screen 
                bestTime.text = "Level Record: " + gdStorage.level7Point5BestTime.ToString("F2") + " s";
            }
        }



        // finishedLegitimately is never cleared, so after one forward finish any later call with
        // notBlocked set also unlocks 7.6.
        if (finishedLegitimately && notBlocked)
        {
            //Unlock next level 
            gdStorage.level7Point6Unlocked = true;
        }



        //Trigger Save
        gdStorage.writeToFile();


        //Trigger leaderboard controller
        if (SDS == null)
        {
            // The SocialController lookup runs only while SDS is unassigned; later calls reuse it.
            SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        }
        SDS.UpdateAchievements();
    }

}

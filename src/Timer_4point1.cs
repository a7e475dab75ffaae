using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer_4point1 : MonoBehaviour
{
    private float timeInMaze; //Elapsed time.

    private bool startTimer;  //Flag for starting the timer at the start of the level.
    private bool finishedLegitimately;  //Flag for unlocking next level.
    private bool notBlocked;

    public Text timeInMazeText;

    //For setting the new times in the "bronze", "silver", and "gold" times.
    public float bronzeTime;
    public float silverTime;
    public float goldTime;

    //For setting the new text in the Bronze, Silver, and Gold text.
    public Text bronzeTimeText;
    public Text silverTimeText;
    public Text goldTimeText;
    public Text numBronzeTrophs;
    public Text numSilverTrophs;
    public Text numGoldTrophs;

    public Text timeSpentInMaze;
    public Text bestTime;

    //For "Level Finish" pop-up screen and all the different trophies/records.
    public GameObject levelFinish;
    public GameObject noTrophy;
    public GameObject bronzeTrophy;
    public GameObject silverTrophy;
    public GameObject goldTrophy;
    public GameObject bronzeRecord;
    public GameObject silverRecord;
    public GameObject goldRecord;
    public GameObject progressionBlocker;

    //For obtaining the player's trophies/records.
    public GameDataStorageSINGLETON gdStorage;

    public Rigidbody player;        //For seeing if player went backwards through the finish area.
    public GameObject finishSound;  //For playing finish sound.
    public Camera camera;
    public GameObject mazeCeiling;
    public GameObject finishIndicator;
    public GameObject positionIndicators;

    public SocialDataStorage SDS;

    //Display the trophy times and reset the trophy counts to "X 0".
    void Start()
    {
        bronzeTimeText.text = string.Format("{0:F2} s", bronzeTime);
        silverTimeText.text = string.Format("{0:F2} s", silverTime);
        goldTimeText.text = string.Format("{0:F2} s", goldTime);

        numBronzeTrophs.text = "X " + 0.ToString();
        numSilverTrophs.text = "X " + 0.ToString();
        numGoldTrophs.text = "X " + 0.ToString();
    }

    //Advance the timer while it runs.  Update the IGT.
    void Update()
    {
        if(startTimer == true)
        {
            // Time.deltaTime follows Time.timeScale, so a timeScale of 0 freezes the timer.
            timeInMaze += Time.deltaTime;   //Add elapsed time to timeInMaze.
        }
        timeInMazeText.text = "TIME: " + string.Format("{0:F2} s", timeInMaze); //Display the elapsed time in the IGT Canvas.
    }

    //Detect when the player has entered the maze area.
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            startTimer = true;  //Start the timer.
            Debug.Log("Entered Play Area");
        }
    }

    //Detect when the player has exited the maze.
    IEnumerator OnTriggerExit(Collider other)
    {
        // Unity runs this handler as a coroutine. After a forward finish, everything past the
        // yield below runs two seconds later, including the unlock and the save. After any other
        // exit it all runs at once. An object named exactly "GameDataStorage" must exist, and this
        // lookup replaces any Inspector reference on every exit.
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        if (other.gameObject.CompareTag("PlayerSphere"))
        {
            // Only an exit toward +z finishes. Leaving the other way keeps the timer running,
            // though the save below still runs.
            if (player.velocity.z > 0)  //If the player's z-velocity is positive when exiting, it's legit.
            {
                finishedLegitimately = true;    //Finished level.
                startTimer = false; //Stop the timer.
                Debug.Log("Exited Play Area");
                timeSpentInMaze.text = "TIME: " + string.Format("{0:F2} s", timeInMaze);
                // A solid collider raises no more trigger events, so re-entering cannot restart
                // the timer and the finish cannot run twice.
                this.gameObject.GetComponent<Collider>().isTrigger = false;    //Disable the trigger during the slowdown.
                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                finishSound.SetActive(true);    //Play the finish sound.
                // Zero means no record yet; only a nonzero record is compared and replaced. The
                // comparison uses the unrounded time, unlike the bands below.
                if (gdStorage.level4Point1BestTime != 0)    //If the player has completed this maze before...
                {
                    if (timeInMaze < gdStorage.level4Point1BestTime)    //... and the new time is better...
                    {
                        gdStorage.level4Point1BestTime = timeInMaze;    //set it as the new record.
                        gdStorage.callOutTime();                        //Call out the new record.
                    }
                }

                // Bands use the time rounded to two decimals, e.g. 30.004 s becomes 30.00 and
                // earns bronze when bronzeTime is 30. Above bronzeTime gives none, (silverTime,
                // bronzeTime] bronze, (goldTime, silverTime] silver, and goldTime or less gold.
                // This needs goldTime < silverTime < bronzeTime, or a band is empty.
                if (Math.Round(timeInMaze, 2) > bronzeTime)    //If the time is not a trophy...
                {
                    noTrophy.SetActive(true);   //Display the "no trophy earned" message.
                    progressionBlocker.SetActive(true); //Keep the next level blocked.
                    notBlocked = false; //Needed for breaking out of the if statement at the end.
                    // The tier strings match exactly and are case sensitive. Null or any other
                    // value counts as no trophy. A slow run only relights an existing record and
                    // never lowers it.
                    if (gdStorage.level4Point1BestTrophy == "Bronze")   //If a trophy was earned before...
                    {
                        bronzeRecord.SetActive(true);   //Light up the Bronze Record light.
                    }
                    else if (gdStorage.level4Point1BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);   //Light up the Silver Record light.
                    }
                    else if (gdStorage.level4Point1BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true); //Light up the Gold Record light.
                    }
                }

                //If the completion time fits within the "Bronze" time and is better...
                else if (Math.Round(timeInMaze, 2) <= bronzeTime && (Math.Round(timeInMaze, 2) > silverTime))
                {
                    bronzeTrophy.SetActive(true);   //Display the "Bronze trophy earned" message.
                    notBlocked = true;  //Needed for breaking out of the if statement at the end.
                    // Each level counts toward at most one tier. A lower run keeps the stored tier
                    // and counts; only a first trophy adds a bronze.
                    if (gdStorage.level4Point1BestTrophy == "Bronze")
                    {
                        bronzeRecord.SetActive(true);   //Keep the Bronze Record light on to signify existing Bronze trophy.
                    }
                    else if (gdStorage.level4Point1BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);   //Keep the Silver Record light on to signify existing Silver trophy.
                    }
                    else if (gdStorage.level4Point1BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true); //Keep the Gold Record light on to signify existing Gold trophy.
                    }
                    else //Else, there is no trophy. Update the current stats accordingly.
                    {
                        gdStorage.numBronzeTroph++; //Increment the number of bronze trophies.
                        gdStorage.level4Point1BestTrophy = "Bronze";    //Set the bronze trophy as the highest trophy earned (save to file).
                        bronzeRecord.SetActive(true);   //Light up the Bronze Record light.
                    }
                }

                //If the completion time fits within the "Silver" time and is better...
                else if (Math.Round(timeInMaze, 2) <= silverTime && (Math.Round(timeInMaze, 2) > goldTime))
                {
                    silverTrophy.SetActive(true);   //Display the "Silver trophy earned" message.
                    notBlocked = true;  //Needed for breaking out of the if statement at the end.
                    // An upgrade moves this level's count from the old tier to the new one, so the
                    // totals still hold one trophy per level.
                    if (gdStorage.level4Point1BestTrophy == "Bronze")
                    {
                        gdStorage.numBronzeTroph--; //Decrement the number of bronze trophies.
                        gdStorage.numSilverTroph++; //Increment the number of silver trophies.
                        gdStorage.level4Point1BestTrophy = "Silver"; //Set the silver trophy as the highest trophy earned (save to file).
                        silverRecord.SetActive(true);   //Light up the Silver Record light.
                    }
                    else if (gdStorage.level4Point1BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);   //Keep the Silver Record light on to signify existing Silver trophy.
                    }
                    else if (gdStorage.level4Point1BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true); //Keep the Gold Record light on to signify existing Gold trophy.
                    }
                    else
                    {
                        gdStorage.numSilverTroph++; //Increment the number of silver trophies.
                        gdStorage.level4Point1BestTrophy = "Silver"; //Set the silver trophy as the highest trophy earned (save to file).
                        silverRecord.SetActive(true);   //Light up the Silver Record light.
                    }
                }

                //If the completion time is the "Gold" time or better (less time)...
                else if (Math.Round(timeInMaze, 2) <= goldTime)
                {
                    goldTrophy.SetActive(true); //Display the "Gold trophy earned" message.
                    notBlocked = true;
                    // Gold is the top tier, so its light is lit whatever was stored.
                    goldRecord.SetActive(true);
                    if (gdStorage.level4Point1BestTrophy == "Bronze")
                    {
                        gdStorage.numBronzeTroph--; //Decrement the number of bronze trophies.
                        gdStorage.numGoldTroph++;   //Increment the number of gold trophies.
                        gdStorage.level4Point1BestTrophy = "Gold";   //Set the gold trophy as the highest trophy earned (save to file).
                    }
                    else if (gdStorage.level4Point1BestTrophy == "Silver")
                    {
                        gdStorage.numSilverTroph--; //Decrement the number of silver trophies.
                        gdStorage.numGoldTroph++;   //Increment the number of gold trophies.
                        gdStorage.level4Point1BestTrophy = "Gold";   //Set the gold trophy as the highest trophy earned (save to file).
                    }
                    else if (gdStorage.level4Point1BestTrophy == "Gold")
                    {
                        
                    }
                    else
                    {
                        gdStorage.numGoldTroph++;   //Increment the number of gold trophies.
                        gdStorage.level4Point1BestTrophy = "Gold";   //Set the gold trophy as the highest trophy earned (save to file).
                    }
                }

                // This is tested after the updates above, so a trophy earned on this run also
                // lifts the ceiling.
                if (gdStorage.level4Point1BestTrophy == "Bronze" || gdStorage.level4Point1BestTrophy == "Silver" || gdStorage.level4Point1BestTrophy == "Gold")
                {
                    //Lift the ceiling of the maze to get a visual on the overall maze.
                    mazeCeiling.SetActive(false);
                }

                //Prepare the view for the "Level Finish" canvas.
                finishIndicator.SetActive(false);
                positionIndicators.SetActive(false);

                camera.GetComponent<Camera_follows_player>().enabled = false;
                camera.transform.position = new Vector3(-1.5f, 10.25f, -10.5f);
                // The wait uses scaled time. If this GameObject is deactivated or destroyed
                // meanwhile, the coroutine stops and nothing below runs.
                yield return new WaitForSeconds(2f);
                levelFinish.SetActive(true);  //Set the "Level Finish" canvas as active.
                // This checks the stored record, not this run. A run with no trophy still hides
                // the blocker and allows the unlock when the saved best time is under bronzeTime.
                // It runs after the trophy branches, so it overrides the notBlocked = false set
                // there.
                if (gdStorage.level4Point1BestTime < bronzeTime)
                {
                    progressionBlocker.SetActive(false);
                    notBlocked = true;
                }
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();
                bestTime.text = "Level Record: " + string.Format("{0:F2} s", gdStorage.level4Point1BestTime);
            }
        }

        if (finishedLegitimately && notBlocked)
        {
            gdStorage.level4Point2Unlocked = true;  //Unlock the next map.
        }
        // This saves on every trigger exit, including backward exits and exits by other objects.
        gdStorage.writeToFile();    //Save the changes to file.
        // The lookup happens once, on first use; an object named "SocialController" must exist
        // then.
        if (SDS == null)
        {
            SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        }
        SDS.UpdateAchievements();
    }
}

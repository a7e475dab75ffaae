using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timer and finish handler for the level whose saved fields are level2Point1*. It times the run,
/// grades it against three thresholds, updates the saved trophy tallies and unlocks level2Point2.
/// </summary>
public class Timer_2point1 : MonoBehaviour
{
    private float timeInMaze; //Timer that stores amount of time spent in maze
    private bool startTimer; //Boolean value to start timer
    private bool finishedLegitimately; //Boolean value to check if you reached the goal
    /// <summary>
    /// True when this run earned a trophy or the stored best time is under bronzeTime. Together
    /// with finishedLegitimately it gates the unlock.
    /// </summary>
    private bool notBlocked;

    public Text timeInMazeText; //Used to set the text on-screen to show the time live
    /// <summary>
    /// Thresholds in seconds. Grading assumes goldTime &lt; silverTime &lt; bronzeTime; with any
    /// other order some tiers can never be reached.
    /// </summary>
    public float bronzeTime; //Time to reach bronze
    public float silverTime; //Time to reach silver
    public float goldTime; //Time to reach gold

    public Text bronzeTimeText; //Set the time associated with a bronze trophy
    public Text silverTimeText; //Set the time associated with a silver trophy
    public Text goldTimeText; //Set the time associated with a gold trophy

    public Text numBronzeTrophs; //Tally up the number of bronze trophies
    public Text numSilverTrophs; //Tally up the number of silver trophies
    public Text numGoldTrophs; //Tally up the number of gold trophies

    public Text timeSpentInMaze; //Post-level text display time
    public Text bestTime; //Post-level best time display

    public GameObject levelFinish; //Used to display the post-level screen

    public GameObject noTrophy; //Game object used to sort out different scenarios based on trophy earned
    public GameObject bronzeTrophy; //Game object used to sort out different scenarios based on trophy earned
    public GameObject silverTrophy; //Game object used to sort out different scenarios based on trophy earned
    public GameObject goldTrophy; //Game object used to sort out different scenarios based on trophy earned

    public GameObject bronzeRecord; //Enables and disables the personal record badge
    public GameObject silverRecord; //Enables and disables the personal record badge
    public GameObject goldRecord; //Enables and disables the personal record badge

    public GameObject progressionBlocker; //Object to fade in if you did not get a bronze trophy, blocking progress

    public GameDataStorageSINGLETON gdStorage; //Call the game data storage file to be able to read persistent values

    public Rigidbody player; //Get access the player velocity data
    public GameObject finishSound; //Play a noise when the player finishes

    public new Camera camera; //Get access to change camera position upon finish line crossing
    public GameObject mazeCeiling; //Used to hide the maze ceiling once data has been loaded, taking off the quit button blocker
    public GameObject finishIndicator; //Used to hide the finish arrow indicator once data has been loaded, taking off the quit button blocker
    public GameObject positionIndicators; //Used to hide the position indicator arrows once data has been loaded, taking off the quit button blocker

    public SocialDataStorage SDS; //Used for pulling social information

    //Start of the game sets all text of the trophies and sets tally variables to zero
    void Start()
    {
        bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
        silverTimeText.text = silverTime.ToString("F2") + " s";
        goldTimeText.text = goldTime.ToString("F2") + " s";

        // These show "X 0" until a finish reads the real counts from storage.
        numBronzeTrophs.text = "X 0";
        numSilverTrophs.text = "X 0";
        numGoldTrophs.text = "X 0";
    }

    void Update()
    {
        if (startTimer)
        {
            // Time.deltaTime is scaled, so a timeScale of 0 also freezes the timer.
            timeInMaze += Time.deltaTime; //Count up the timer

        }

        timeInMazeText.text = "TIME: " + timeInMaze.ToString("F2") + " s"; //Put the timer on screen
    }

    private void OnTriggerEnter(Collider other)
    {
        // Entering again while the timer runs does not reset timeInMaze.
        if (other.gameObject.CompareTag("PlayerSphere")) //If the player passes through the trigger at the start trigger the timer to start
        {
            startTimer = true;
            Debug.Log("Entered Play Area");
        }
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run this as a coroutine, which allows the wait below.
    /// Every exit, even by other colliders, reaches the save and achievement update at the end.
    /// </summary>
    IEnumerator OnTriggerExit(Collider other)
    {
        // An active object named "GameDataStorage" with this component must exist, or the next
        // access throws.
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

        if (other.gameObject.CompareTag("PlayerSphere")) //If dhte landing collider is passed then run through the finalization scripts
        {
            // Only an exit while moving toward +z counts, so backing out through the trigger does
            // not end the run.
            if (player.velocity.z > 0)
            {
                finishedLegitimately = true;
                startTimer = false;
                Debug.Log("Exited Play Area");
                timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";

                // A non-trigger collider raises no further trigger events, so the timer cannot
                // restart and grading runs at most once.
                GetComponent<Collider>().isTrigger = false; //Turn off the trigger so that the player can pass through the end further

                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                finishSound.SetActive(true);

                // A stored time of 0 counts as no record and is not replaced here. The unrounded
                // time is stored.
                if (gdStorage.level2Point1BestTime != 0 && timeInMaze < gdStorage.level2Point1BestTime) //If you set a personal best then call a fading in text
                {
                    gdStorage.level2Point1BestTime = timeInMaze;
                    gdStorage.callOutTime();
                }

                // Grading uses the time rounded to two places, to match the F2 text. For example,
                // 45.004 s rounds to 45.00 and still earns bronze with bronzeTime 45. Above
                // bronzeTime no tally changes.
                if (Math.Round(timeInMaze, 2) > bronzeTime) //If the tiem you got is above the bronze time max then you don't get a trophy and are not allowed to pass on
                {
                    noTrophy.SetActive(true);
                    progressionBlocker.SetActive(true); //Block the player from progressing
                    notBlocked = false; //Track whether or not the player was blocked

                    if (gdStorage.level2Point1BestTrophy == "Bronze") //If the player holds a trophy then keep it and display it
                    {
                        bronzeRecord.SetActive(true);
                    }

                    else if (gdStorage.level2Point1BestTrophy == "Silver")
                    {
                        silverRecord.SetActive(true);
                    }

                    else if (gdStorage.level2Point1BestTrophy == "Gold")
                    {
                        goldRecord.SetActive(true);
                    }
                }

                else if (Math.Round(timeInMaze, 2) <= bronzeTime && Math.Round(timeInMaze, 2) > silverTime) //Reward the player with a bronze trophy
                {
                    // Bronze covers silverTime < t <= bronzeTime. A tally is added only when no
                    // trophy is stored, so each level counts once.
                    bronzeTrophy.SetActive(true);
                    notBlocked = true;

                    if (gdStorage.level2Point1BestTrophy == "Bronze") //If they already have a bronze trophy display it
                    {
                        bronzeRecord.SetActive(true);
                    }

                    else if (gdStorage.level2Point1BestTrophy == "Silver") //If they already have a silver trophy keep it and display it
                    {
                        silverRecord.SetActive(true);
                    }

                    else if (gdStorage.level2Point1BestTrophy == "Gold") //If they already have a gold trophy keep it and display it
                    {
                        goldRecord.SetActive(true);
                    }

                    else
                    {
                        // Any stored value other than the three names counts as holding no trophy.
                        gdStorage.numBronzeTroph++;
                        gdStorage.level2Point1BestTrophy = "Bronze";
                        bronzeRecord.SetActive(true);
                    }
                }

                else if (Math.Round(timeInMaze, 2) <= silverTime && Math.Round(timeInMaze, 2) > goldTime) //If they got silver rewrard them
                {
                    silverTrophy.SetActive(true);
                    notBlocked = true;

                    if (gdStorage.level2Point1BestTrophy == "Bronze") //If they have a bronze trophy then remove it and re-write it with silver
                    {
                        // Upgrading moves this level's single count between tiers. For example,
                        // bronze 3, silver 0 becomes bronze 2, silver 1.
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numSilverTroph += 1;
                        gdStorage.level2Point1BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }

                    else if (gdStorage.level2Point1BestTrophy == "Silver") //If they already have a silver trophy display it
                    {
                        silverRecord.SetActive(true);
                    }

                    else if (gdStorage.level2Point1BestTrophy == "Gold") //If they have a gold trophy they are not getting a silver, so display their gold
                    {
                        goldRecord.SetActive(true);
                    }

                    else
                    {
                        gdStorage.numSilverTroph += 1;
                        gdStorage.level2Point1BestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                }

                else if (Math.Round(timeInMaze, 2) <= goldTime) //If the player gets gold then reward them appropriately
                {
                    // Gold is the top tier, so its badge shows whatever was held before.
                    goldTrophy.SetActive(true);
                    notBlocked = true;
                    goldRecord.SetActive(true);

                    if (gdStorage.level2Point1BestTrophy == "Bronze") //If they have a bronze trophy remove if and give them a gold one
                    {
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level2Point1BestTrophy = "Gold";
                    }

                    else if (gdStorage.level2Point1BestTrophy == "Silver") //If they have a silver trophy remove it and give them a gold one
                    {
                        gdStorage.numSilverTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level2Point1BestTrophy = "Gold";
                    }

                    else if (gdStorage.level2Point1BestTrophy != "Gold") //If they don't have a gold trophy then award one and display it on the end screen
                    {
                        gdStorage.numGoldTroph += 1;
                        gdStorage.level2Point1BestTrophy = "Gold";
                    }
                }

                // This check runs after grading, so a trophy first earned on this run also hides
                // the ceiling.
                if (gdStorage.level2Point1BestTrophy == "Bronze" || gdStorage.level2Point1BestTrophy == "Silver" || gdStorage.level2Point1BestTrophy == "Gold")
                {
                    mazeCeiling.SetActive(false); //Turn the maze ceiling off only if they gained access further by the player pass
                }

                finishIndicator.SetActive(false); //Turn the finish indicator off
                positionIndicators.SetActive(false); //Turn the position indicators off

                camera.GetComponent<Camera_follows_player>().enabled = false;
                camera.transform.position = new Vector3(-0.5f, 8.25f, -7.5f); //Move the camera and stop the fixed camera script

                // Everything below runs two seconds later. Deactivating this object during the
                // wait stops the coroutine before the end screen and the save.
                yield return new WaitForSeconds(2); //Give the player 2 seconds to enjoy the end, and let new end screen stats update

                levelFinish.SetActive(true); //Show the end screen

                // This compares the stored best time, not this run, so a record under bronzeTime
                // clears the blocker even after a slow run.
                if (gdStorage.level2Point1BestTime < bronzeTime) //If the player earned a bronze trophy allow them to pass freely through future blockades
                {
                    progressionBlocker.SetActive(false); //Remove the blocker
                    notBlocked = true;
                }

                // Counts are read after grading, so they include this run's changes.
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString(); //Update on-screen trophy counts
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();

                bestTime.text = "Level Record: " + gdStorage.level2Point1BestTime.ToString("F2") + " s"; //Update on-screen end screen player recorded time
            }
        }

        if (finishedLegitimately && notBlocked)
        {
            // This flag is only ever set true here, so a later slow run does not relock the level.
            gdStorage.level2Point2Unlocked = true; //Unlock the next level for the player to play if they met the criteria
        }

        // This runs on every exit, and after the two-second wait when the player finished.
        gdStorage.writeToFile(); //Save the data to the file so it is persistent

        //------------------Social Media capture achievements

        if (SDS == null) //Find the social data storage file for reporting achievements to the cloud
        {
            // The lookup happens only when nothing was assigned; the result is kept for later
            // exits.
            SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        }

        SDS.UpdateAchievements(); //Update achievements
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Times one run from this trigger's enter to its exit and grades it against three inspector
/// thresholds. Results go into shared game data storage under this level's Gold fields.
/// </summary>
public class Timer_Gold : MonoBehaviour
{
    private float timeInMaze = 0.0f; // time it takes for player to exit maze
    private bool startTimer; // checks if player has entered the play area
    private bool finishedLegitimately; // check the player entered through the correct direction
    private bool notBlocked; // for the soft gating, check if the player has finished before the level's bronze time or not
    public Text timeInMazeText; // text object that records and displays the time of the player in the trigger zone
	public float bronzeTime; // set time period where the player gets a trophy based on how fast they got through the maze
	public float silverTime;
	public float goldTime;
	public Text bronzeTimeText;
	public Text silverTimeText;
	public Text goldTimeText;
	public Text numBronzeTrophs; // text object that holds how many bronze trophies player has
	public Text numSilverTrophs;
	public Text numGoldTrophs;
	public Text timeSpentInMaze; // text object that holds time spent within the maze
	public Text bestTime; // text object that holds the fastest time that the player has gotten through the maze
	public GameObject levelFinish; // the level finish panel that appears once the player beats the level
	public GameObject noTrophy; // object shown if the player has not beaten a check point time
	public GameObject bronzeTrophy; // object shown if the player has beaten the bronze checkpoint time
	public GameObject silverTrophy;
	public GameObject goldTrophy;
	public GameObject bronzeRecord; // object shown if the player's record is bronze
	public GameObject silverRecord;
	public GameObject goldRecord;
	public Camera camera; // camera focused on level
	public GameObject mazeCeiling; // ceiling on top of maze
	public GameObject finishIndicator;
	public GameObject positionIndicators;
	public GameDataStorageSINGLETON gdStorage; // singleton for game data storage
	public Rigidbody player;
	public GameObject finishSound; // sound that plays when level is completed
	public SocialDataStorage SDS; // singleton for social data storage

    // Start is called before the first frame update
    void Start()
    {
		// Thresholds are shown with two decimals, the same precision the grading rounds to. Trophy
		// totals read "X 0" until the finish panel fills them from storage.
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
        // The label refreshes every frame even while the clock is stopped, so after a finish it
        // holds the final time. Nothing resets timeInMaze, so backing out and re-entering keeps
        // adding to the same total.
        if (startTimer == true) {
            timeInMaze += Time.deltaTime;
        }
        timeInMazeText.text = "TIME: " + timeInMaze.ToString("F2") + " s";
    }

    /// <summary>
    /// Only the object tagged PlayerSphere starts the clock. A second entry just sets the flag
    /// again.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("PlayerSphere")) {
            startTimer = true;
            Debug.Log("Entered Play Area");
        }
    }

    /// <summary>
    /// Unity runs this collision message as a coroutine, so the wait below delays the finish panel
    /// without blocking the frame. The save and achievement update at the end run on every exit,
    /// including other colliders and wrong-way exits.
    /// </summary>
    IEnumerator OnTriggerExit(Collider other)
    {
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>(); // initialize singleton reference
        if (other.gameObject.CompareTag("PlayerSphere")) {
            // Only an exit moving toward +z counts as a finish. An exit at zero or negative z
            // velocity leaves the timer running.
            if (player.velocity.z > 0) { // if the player makes a legitimate finish through the correct direction
                finishedLegitimately = true;
                startTimer = false;
                Debug.Log("Exited Play Area");
                timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";
                // A collider that is not a trigger raises no further trigger events, so the finish
                // is graded once and the exit turns solid.
                gameObject.GetComponent<Collider>().isTrigger = false; // custom check to disable re-triggering
                finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
                finishSound.SetActive(true);
                // checks if player has beaten their personal best time
                if (gdStorage.levelGoldBestTime != 0.0f && timeInMaze < gdStorage.levelGoldBestTime) {
                    gdStorage.levelGoldBestTime = timeInMaze;
                    gdStorage.callOutTime();
                }
                // determines which trophy the level has received, if any, and executes accordingly and makes sure the player doesn't get multiple trophies that are all the same
                if (System.Math.Round(timeInMaze, 2) > bronzeTime) {
                    // A slow run only shows the record the level already holds. It changes no
                    // counter and no stored trophy.
                    noTrophy.SetActive(true);
                    notBlocked = false;
                    if (gdStorage.levelGoldBestTrophy == "Bronze") {
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.levelGoldBestTrophy == "Silver") {
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.levelGoldBestTrophy == "Gold") {
                        goldRecord.SetActive(true);
                    }
                    // Level failed
                }
                else if (System.Math.Round(timeInMaze, 2) > silverTime && System.Math.Round(timeInMaze, 2) <= bronzeTime) { // workaround fix for float errors
                    bronzeTrophy.SetActive(true);
                    notBlocked = true;
                    if (gdStorage.levelGoldBestTrophy == "Bronze") { // checks if player has already achieved the bronze trophy, if so, does nothing to the count
                        bronzeRecord.SetActive(true);
                    }
                    else if (gdStorage.levelGoldBestTrophy == "Silver") { // checks if player has already achieved the silver trophy
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.levelGoldBestTrophy == "Gold") { // checks if player has already achieved the gold trophy
                        goldRecord.SetActive(true);
                    }
                    else { // new bronze trophy, so update the relevant storage variables and checks
                        gdStorage.numBronzeTroph += 1;
                        gdStorage.levelGoldBestTrophy = "Bronze";
                        bronzeRecord.SetActive(true);
                    }
                }
                else if (System.Math.Round(timeInMaze, 2) > goldTime && System.Math.Round(timeInMaze, 2) <= silverTime) {
                    silverTrophy.SetActive(true);
                    notBlocked = true;
                    if (gdStorage.levelGoldBestTrophy == "Bronze") { // if the player has previously obtained a bronze trophy... take away a bronze trophy and upgrade to a silver
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numSilverTroph += 1;
                        gdStorage.levelGoldBestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.levelGoldBestTrophy == "Silver") { // checks if player has already achieved the silver trophy, if so, does nothing to the count
                        silverRecord.SetActive(true);
                    }
                    else if (gdStorage.levelGoldBestTrophy == "Gold") { // checks if player has already achieved the gold trophy
                        // A stored Gold is kept, so a slower run never lowers the level's trophy
                        // or its count.
                        goldRecord.SetActive(true);
                    }
                    else { // new silver trophy, so update the relevant storage variables and checks
                        gdStorage.numSilverTroph += 1;
                        gdStorage.levelGoldBestTrophy = "Silver";
                        silverRecord.SetActive(true);
                    }
                }
                else if (System.Math.Round(timeInMaze, 2) <= goldTime) {
                    goldTrophy.SetActive(true);
                    notBlocked = true;
                    // Shown whatever was stored before, since this branch always leaves the level
                    // holding Gold.
                    goldRecord.SetActive(true);
                    if (gdStorage.levelGoldBestTrophy == "Bronze") { // if the player has previously obtained a bronze trophy
                        gdStorage.numBronzeTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.levelGoldBestTrophy = "Gold";
                    }
                    else if (gdStorage.levelGoldBestTrophy == "Silver") { // if the player has previously obtained a silver trophy
                        gdStorage.numSilverTroph -= 1;
                        gdStorage.numGoldTroph += 1;
                        gdStorage.levelGoldBestTrophy = "Gold";
                    }
                    else if (gdStorage.levelGoldBestTrophy == "Gold") { // checks if player has already achieved the gold trophy, if so, does nothing
                    }
                    else {
                        gdStorage.numGoldTroph += 1;
                        gdStorage.levelGoldBestTrophy = "Gold";
                    }
                }
                // if the player has received any trophy, they can no longer get stuck so the ceiling is disabled
                if (gdStorage.levelGoldBestTrophy == "Bronze" || gdStorage.levelGoldBestTrophy == "Silver" || gdStorage.levelGoldBestTrophy == "Gold") {
                    mazeCeiling.SetActive(false);
                }
                
                // finishes disables unnecessary components and displays relevant components on the level end display
                finishIndicator.SetActive(false);
                positionIndicators.SetActive(false);
                // Disabling the component stops its per-frame callbacks, so it no longer acts on
                // the camera once the fixed overview position is set.
                camera.GetComponent<Camera_follows_player>().enabled = false;
                camera.transform.position = new Vector3(-4f, 19f, -21f);
                // WaitForSeconds counts scaled time, so with Time.timeScale at 0 the panel and
                // everything after it never runs.
                yield return new WaitForSeconds(2f);
                levelFinish.SetActive(true);
                // Totals are read after grading, so they already include this run's change.
                numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
                numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
                numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();
                bestTime.text = "Level Record: " + gdStorage.levelGoldBestTime.ToString("F2") + " s";
            }
        }
        // Reached on every exit, so storage is written even when nothing changed.
        gdStorage.writeToFile(); // save the results
        // update the social data for achievements
        if (SDS == null) {
            SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
        }
        SDS.UpdateAchievements();
    }
}

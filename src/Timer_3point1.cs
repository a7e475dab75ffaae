/*
 * Times one maze run and turns it into a trophy result. OnTriggerEnter starts the clock when the
 * player sphere enters this trigger, and Update adds frame time while it runs. OnTriggerExit runs
 * as a coroutine and stops the clock when the sphere leaves moving in +z. It then grades the
 * rounded time, updates this level's best trophy and the shared trophy totals in
 * GameDataStorageSINGLETON, shows the result panel after two seconds, may unlock level 3.2, and
 * saves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer_3point1 : MonoBehaviour
{

	/// <summary>
	/// Seconds counted while startTimer is set; nothing here resets it, so entering the trigger
	/// again carries on from the last value.
	/// </summary>
	private float timeInMaze;
	private bool startTimer;
	private bool finishedLegitimately;
	private bool notBlocked;
	public Text timeInMazeText;
	/// <summary>
	/// Thresholds in seconds. The grading chain assumes bronzeTime ≥ silverTime ≥ goldTime;
	/// otherwise some trophy branches can never be reached.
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
	public GameDataStorageSINGLETON gdStorage;
	public Rigidbody player;
	public GameObject finishSound;
	public SocialDataStorage SDS;
	public new Camera camera;
	public GameObject mazeCeiling;
	public GameObject finishIndicator;
	public GameObject positionIndicators;

	// Use this for initialization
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
		if (startTimer)
			timeInMaze = timeInMaze + Time.deltaTime;

		// The label is rewritten every frame, so after the clock stops it keeps showing the final
		// time.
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
			// Only a sphere leaving with positive z velocity counts as a finish; leaving the other
			// way leaves the clock running.
			if (player.velocity.z > 0.0f)
			{
				finishedLegitimately = true;
				startTimer = false;
				Debug.Log("Exited Play Area");
				timeSpentInMaze.text = "TIME: " + timeInMaze.ToString("F2") + " s";
				// With the trigger off, the collider becomes solid and sends no more trigger
				// callbacks, so the finish cannot run twice.
				this.gameObject.GetComponent<Collider>().isTrigger = false;

				finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
				finishSound.SetActive(true);

				if (gdStorage.level3Point1BestTime != 0.0f && timeInMaze < gdStorage.level3Point1BestTime)
				{
					gdStorage.level3Point1BestTime = timeInMaze;
					gdStorage.callOutTime();
				}

				// Grading uses the time rounded to two decimals, the same precision as the label.
				// With bronze 30, silver 20 and gold 15, a time of 20.004 rounds to 20.00 and gets
				// Silver, and 30.006 rounds to 30.01 and gets no trophy.
				if (Math.Round(timeInMaze, 2) > bronzeTime)
				{
					noTrophy.SetActive(true);
					// A slow run shows the blocker and clears notBlocked, but the check after the
					// wait can lift it again.
					progressionBlocker.SetActive(true);
					notBlocked = false;

					if (gdStorage.level3Point1BestTrophy == "Bronze")
						bronzeRecord.SetActive(true);
					else if (gdStorage.level3Point1BestTrophy == "Silver")
						silverRecord.SetActive(true);
					else if (gdStorage.level3Point1BestTrophy == "Gold")
						goldRecord.SetActive(true);
				}


				else if (Math.Round(timeInMaze, 2) <= bronzeTime && Math.Round(timeInMaze, 2) > silverTime)
				{
					bronzeTrophy.SetActive(true);
					notBlocked = true;

					if (gdStorage.level3Point1BestTrophy == "Bronze")
						bronzeRecord.SetActive(true);
					else if (gdStorage.level3Point1BestTrophy == "Silver")
						silverRecord.SetActive(true);
					else if (gdStorage.level3Point1BestTrophy == "Gold")
						goldRecord.SetActive(true);
					else
					{
						gdStorage.numBronzeTroph = gdStorage.numBronzeTroph + 1;
						gdStorage.level3Point1BestTrophy = "Bronze";
						bronzeRecord.SetActive(true);
					}

				}

				else if (Math.Round(timeInMaze, 2) <= silverTime && Math.Round(timeInMaze, 2) > goldTime)
				{
					silverTrophy.SetActive(true);
					notBlocked = true;

					// On an upgrade, the level's count moves from the Bronze total to the Silver
					// total instead of adding a new one.
					if (gdStorage.level3Point1BestTrophy == "Bronze")
					{
						gdStorage.numBronzeTroph = gdStorage.numBronzeTroph - 1;
						gdStorage.numSilverTroph = gdStorage.numSilverTroph + 1;
						gdStorage.level3Point1BestTrophy = "Silver";
						silverRecord.SetActive(true);
					}

					else if (gdStorage.level3Point1BestTrophy == "Silver")
						silverRecord.SetActive(true);

					else if (gdStorage.level3Point1BestTrophy == "Gold")
						goldRecord.SetActive(true);

					else
					{
						gdStorage.numSilverTroph = gdStorage.numSilverTroph + 1;
						gdStorage.level3Point1BestTrophy = "Silver";
						silverRecord.SetActive(true);
					}

				}

				else if (Math.Round(timeInMaze, 2) <= goldTime)
				{
					goldTrophy.SetActive(true);
					notBlocked = true;
					goldRecord.SetActive(true);

					if (gdStorage.level3Point1BestTrophy == "Bronze")
					{
						gdStorage.numBronzeTroph = gdStorage.numBronzeTroph - 1;
						gdStorage.numGoldTroph = gdStorage.numGoldTroph + 1;
						gdStorage.level3Point1BestTrophy = "Gold";
					}

					else if (gdStorage.level3Point1BestTrophy == "Silver")
					{
						gdStorage.numSilverTroph = gdStorage.numSilverTroph - 1;
						gdStorage.numGoldTroph = gdStorage.numGoldTroph + 1;
						gdStorage.level3Point1BestTrophy = "Gold";
					}

					else if (gdStorage.level3Point1BestTrophy != "Gold")
					{
						gdStorage.numGoldTroph = gdStorage.numGoldTroph + 1;
						gdStorage.level3Point1BestTrophy = "Gold";
					}
				}

				// The ceiling is hidden once the level has any trophy on record, whether from this
				// run or an earlier one.
				if (gdStorage.level3Point1BestTrophy == "Bronze" || gdStorage.level3Point1BestTrophy == "Silver" || gdStorage.level3Point1BestTrophy == "Gold")
				{
					mazeCeiling.SetActive(false);
				}

				finishIndicator.SetActive(false);
				positionIndicators.SetActive(false);
				// The follow script is turned off first so it cannot pull the camera away from the
				// fixed position set next.
				camera.GetComponent<Camera_follows_player>().enabled = false;
				camera.transform.position = new Vector3(-1.0f, 9.5f, -9.0f);

				// Waits two seconds before showing the finish panel; the rest of this coroutine,
				// including the unlock and the save, runs after the wait.
				yield return new WaitForSeconds(2.0f);

				levelFinish.SetActive(true);

				// Compares the stored best time, so an earlier qualifying run lifts the blocker
				// even when this run earned no trophy.
				if (gdStorage.level3Point1BestTime < bronzeTime)
				{
					progressionBlocker.SetActive(false);
					notBlocked = true;
				}

				numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph.ToString();
				numSilverTrophs.text = "X " + gdStorage.numSilverTroph.ToString();
				numGoldTrophs.text = "X " + gdStorage.numGoldTroph.ToString();

				bestTime.text = "Level Record: " + gdStorage.level3Point1BestTime.ToString("F2") + " s";
			}
		}


		// Set before writeToFile so that the unlock is included in the save.
		if (finishedLegitimately && notBlocked)
		{
			gdStorage.level3Point2Unlocked = true;
		}


		// Runs on every exit, including exits that fail the tag or direction check.
		gdStorage.writeToFile();

		if (SDS == null)
			SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();

		SDS.UpdateAchievements();

	}
}

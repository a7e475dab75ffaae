/*
 * Times one pass of the player sphere through this trigger volume, grades the run against three
 * time thresholds and records the result for level 10.4 in the shared game-data store. Entering
 * the trigger sets startTimer, and Update adds frame time while it is set. OnTriggerExit runs as a
 * coroutine: a forward exit stops the clock, awards a trophy and updates the stored best time and
 * trophy. It then fixes the camera and, after a two-second pause, shows the finish panel. Every
 * exit saves the store and refreshes achievements, and unlocks level 10.5 once a forward finish
 * leaves progression unblocked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class Timer_10point4 : MonoBehaviour {

	/// <summary>
	/// Seconds since the player sphere entered; only Update adds to it, and nothing here resets it.
	/// </summary>
	private float timeInMaze;
	bool startTimer;

	/// <summary>
	/// Set by a forward exit and never cleared, so it still holds for later OnTriggerExit calls on
	/// this component.
	/// </summary>
	private bool finishedLegitimately;
	/// <summary>
	/// False after a run slower than bronzeTime; it becomes true again after the pause if the
	/// stored best time is under bronzeTime, and it gates the next-level unlock.
	/// </summary>
	private bool notBlocked;

	public Text timeInMazeText;

	/// <summary>
	/// Upper bounds in seconds for each tier; the grading bands only work when bronzeTime &gt;
	/// silverTime &gt; goldTime, e.g. 30, 25, 20.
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

	// Use this for initialization
	void Start () {
		bronzeTimeText.text = bronzeTime.ToString("F2") + " s";
		silverTimeText.text = silverTime.ToString("F2") + " s";
		goldTimeText.text = goldTime.ToString("F2") + " s";

		// Totals read "X 0" until a finish copies in the stored counts.
		numBronzeTrophs.text = "X 0";
		numSilverTrophs.text = "X 0";
		numGoldTrophs.text = "X 0";
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(startTimer)
		{
			timeInMaze = timeInMaze + Time.deltaTime;
		}

		// Refreshed every frame, so it shows 0.00 before entry and stays fixed once startTimer is
		// cleared.
		timeInMazeText.text ="TIME: " + timeInMaze.ToString("F2") + " s";
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("PlayerSphere"))
		{
			startTimer = true;
			Debug.Log("Entered Play Area");
		}
	}

	IEnumerator OnTriggerExit(Collider other)
	{
		// Looks the store up by object name on every exit, including exits by other colliders,
		// replacing any assigned reference.
		gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

		if(other.gameObject.CompareTag("PlayerSphere"))
		{
			// Only an exit with positive z velocity counts as a finish; leaving the other way
			// keeps the timer running.
			if(player.velocity.z > 0)
			{
				finishedLegitimately = true;
				startTimer = false;
				Debug.Log("Exited Play Area");

				timeSpentInMaze.text ="TIME: " + timeInMaze.ToString("F2") + " s";

				// The trigger becomes a solid collider, so no further trigger callbacks come from
				// it and the finish is handled once.
				this.gameObject.GetComponent<Collider>().isTrigger = false;

				finishSound.GetComponent<AudioSource>().volume = gdStorage.sfxVolume;
				finishSound.SetActive(true);

				// A stored record of 0 is left as it is; otherwise only a strictly faster time
				// replaces it.
				if(gdStorage.level10Point4BestTime != 0 && timeInMaze < gdStorage.level10Point4BestTime)
				{
					gdStorage.level10Point4BestTime = timeInMaze;
					gdStorage.callOutTime();
				}

				// Grading uses the time rounded to two decimals (Math.Round on a double, midpoint
				// to even). With 30/25/20, 27.456 becomes 27.46 and earns bronze, and 30.004
				// becomes 30.00 and still earns bronze.
				if(Math.Round(timeInMaze, 2) > bronzeTime)
				{
					noTrophy.SetActive(true);

					progressionBlocker.SetActive(true);
					notBlocked = false;

					// A slow run adds no trophy but still shows the marker for the level's
					// existing best.
					if(gdStorage.level10Point4BestTrophy == "Bronze")
					{
						bronzeRecord.SetActive(true);
					}
					else if(gdStorage.level10Point4BestTrophy == "Silver")
					{
						silverRecord.SetActive(true);
					}
					else if(gdStorage.level10Point4BestTrophy == "Gold")
					{
						goldRecord.SetActive(true);
					}
				}
				else if(Math.Round(timeInMaze, 2) <= bronzeTime && Math.Round(timeInMaze, 2) > silverTime)
				{
					bronzeTrophy.SetActive(true);

					notBlocked = true;

					// A bronze run raises the bronze total only when the level has no stored
					// trophy; a better stored trophy is kept.
					if(gdStorage.level10Point4BestTrophy == "Bronze")
					{
						bronzeRecord.SetActive(true);
					}
					else if(gdStorage.level10Point4BestTrophy == "Silver")
					{
						silverRecord.SetActive(true);
					}
					else if(gdStorage.level10Point4BestTrophy == "Gold")
					{
						goldRecord.SetActive(true);
					}
					else
					{
						gdStorage.numBronzeTroph += 1;
						gdStorage.level10Point4BestTrophy = "Bronze";
						bronzeRecord.SetActive(true);
					}
				}
				else if(Math.Round(timeInMaze, 2) <= silverTime && Math.Round(timeInMaze, 2) > goldTime)
				{
					silverTrophy.SetActive(true);

					notBlocked = true;

					// An upgrade moves this level's single count from bronze to silver, so the
					// totals hold only each level's best tier.
					if(gdStorage.level10Point4BestTrophy == "Bronze")
					{
						gdStorage.numBronzeTroph -= 1;
						gdStorage.numSilverTroph += 1;
						gdStorage.level10Point4BestTrophy = "Silver";
						silverRecord.SetActive(true);
					}
					else if(gdStorage.level10Point4BestTrophy == "Silver")
					{
						silverRecord.SetActive(true);
					}
					else if(gdStorage.level10Point4BestTrophy == "Gold")
					{
						goldRecord.SetActive(true);
					}
					else
					{
						gdStorage.numSilverTroph += 1;
						gdStorage.level10Point4BestTrophy = "Silver";
						silverRecord.SetActive(true);
					}
				}
				else if(Math.Round(timeInMaze, 2) <= goldTime)
				{
					goldTrophy.SetActive(true);

					notBlocked = true;
					goldRecord.SetActive(true);

					// The gold marker is always shown; counts change only if the stored trophy is
					// not already gold.
					if(gdStorage.level10Point4BestTrophy == "Bronze")
					{
						gdStorage.numBronzeTroph -= 1;
						gdStorage.numGoldTroph += 1;
						gdStorage.level10Point4BestTrophy = "Gold";
					}
					else if(gdStorage.level10Point4BestTrophy == "Silver")
					{
						gdStorage.numSilverTroph -= 1;
						gdStorage.numGoldTroph += 1;
						gdStorage.level10Point4BestTrophy = "Gold";
					}
					else if(gdStorage.level10Point4BestTrophy != "Gold")
					{
						gdStorage.numGoldTroph += 1;
						gdStorage.level10Point4BestTrophy = "Gold";
					}
				}

				if(gdStorage.level10Point4BestTrophy == "Bronze" || gdStorage.level10Point4BestTrophy == "Silver" || gdStorage.level10Point4BestTrophy == "Gold")
				{
					mazeCeiling.SetActive(false);
				}

				finishIndicator.SetActive(false);

				positionIndicators.SetActive(false);

				// Following is switched off so the fixed position set next is not overwritten.
				camera.GetComponent<Camera_follows_player>().enabled = false;
				camera.transform.position = new Vector3(-4.5f, 17.75f, -19.5f);

				yield return new WaitForSeconds(2.0f);

				levelFinish.SetActive(true);

				// Uses the stored best time, not this run, so an earlier record under bronzeTime
				// clears the blocker set for a slow run.
				if(gdStorage.level10Point4BestTime < bronzeTime)
				{
					progressionBlocker.SetActive(false);
					notBlocked = true;
				}

				numBronzeTrophs.text = "X " + gdStorage.numBronzeTroph;
				numSilverTrophs.text = "X " + gdStorage.numSilverTroph;
				numGoldTrophs.text = "X " + gdStorage.numGoldTroph;

				bestTime.text = "Level Record: " + gdStorage.level10Point4BestTime.ToString("F2") + " s";
			}
		}

		// Reached on every exit, including non-forward or non-player ones, but unlocks only after
		// a forward finish that is unblocked.
		if(finishedLegitimately == true && notBlocked == true)
		{
			gdStorage.level10Point5Unlocked = true;
		}

		gdStorage.writeToFile();

		if(SDS == null)
		{
			SDS = GameObject.Find("SocialController").GetComponent<SocialDataStorage>();
		}

		SDS.UpdateAchievements();
	}
}

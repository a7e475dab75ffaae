using UnityEngine;

//Reports the player's achievements to the social platform
public class SocialDataStorage : MonoBehaviour
{
    //Achievement ids on the social platform
    public string allTrophiesAchievement = "achievement_62_trophies";
    public string silverTrophiesAchievement = "achievement_62_silver_trophies";
    public string goldTrophiesAchievement = "achievement_62_gold_trophies";

    public GameDataStorageSINGLETON gdStorage; //Call the game data storage file to read the trophy counts

    //Report the progress towards each goal of 62 trophies
    public void UpdateAchievements()
    {
        gdStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();

        reportProgress(allTrophiesAchievement, gdStorage.numBronzeTroph + gdStorage.numSilverTroph + gdStorage.numGoldTroph);
        reportProgress(silverTrophiesAchievement, gdStorage.numSilverTroph + gdStorage.numGoldTroph);
        reportProgress(goldTrophiesAchievement, gdStorage.numGoldTroph);
    }

    private void reportProgress(string achievementID, int numTrophs)
    {
        Social.ReportProgress(achievementID, numTrophs / 62.0 * 100.0, (bool success) =>
        {
            if (!success)
            {
                Debug.Log("Could not report achievement " + achievementID);
            }
        });
    }
}

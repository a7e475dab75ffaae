using UnityEngine;
using UnityEngine.UI;

public class perk_UI_controller : MonoBehaviour
{

    // gds
    public GameDataStorageSINGLETON gds;

    // ui elements
    public Text silver_trophy_count;
    public Text gold_trophy_count;

    // perk blockers
    public GameObject silver_perk_blocker;
    public GameObject gold_perk_blocker;

    
    // Start is called before the first frame update
    void Start()
    {
        // hook up gds if not already
        if(gds == null)
        {
            gds = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }

        // set perk counts
        silver_trophy_count.text = (gds.numSilverTroph + gds.numGoldTroph) + " / 62";
        // Gold counts alone here, while the silver label above shows silver plus gold combined.
        gold_trophy_count.text = (gds.numGoldTroph) + " / 62";



        // turn off blockers
        if(gds.numSilverTroph + gds.numGoldTroph == 62)
        {
            // The silver perk unlocks on the combined count, e.g. 50 silver plus 12 gold.
            silver_perk_blocker.SetActive(false);
        }
        if (gds.numGoldTroph == 62)
        {
            gold_perk_blocker.SetActive(false);
        }
    }
}

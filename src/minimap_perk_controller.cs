using UnityEngine;

public class minimap_perk_controller : MonoBehaviour
{
    // gds
    public GameDataStorageSINGLETON gds;

    // reference minimap gameobject
    public GameObject minimap;

    // Start is called before the first frame update
    void Start()
    {
        // connect gds if needed
        if(gds == null)
        {
            gds = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        }


        // set map off if trophy count is too low
        if((gds.numSilverTroph + gds.numGoldTroph) < 62)
        {
            // Gold trophies count toward this threshold too, so 40 silver plus 22 gold keeps the
            // minimap visible.
            minimap.SetActive(false);
        }
    }
}

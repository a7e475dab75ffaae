using UnityEngine;
using UnityEngine.UI;

//keeps track of all trophies
public class level_select_trophy_totals : MonoBehaviour
{
    // reference to ui elements
    public Text bronzeTotal;
    public Text silverTotal;
    public Text goldTotal;

    // reference to gamemanager
    public GameDataStorageSINGLETON gameDataStorage;

    void Start()
    {
        // initialize as start of game
        gameDataStorage = GameObject.Find("GameDataStorage").GetComponent<GameDataStorageSINGLETON>();
        bronzeTotal.text = "x " + gameDataStorage.numBronzeTroph;
        silverTotal.text = "x " + gameDataStorage.numSilverTroph;
        goldTotal.text = "x " + gameDataStorage.numGoldTroph;
    }
}

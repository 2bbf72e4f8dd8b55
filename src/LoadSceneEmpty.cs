using UnityEngine;

public class LoadSceneEmpty : MonoBehaviour
{
    void Start() {
        // Loads the game scene of the chosen map, for example "Level5"; survival plays the same
        // map, and the engine reads the mode from the DataManager.
        DataManager dataManager = GameObject.FindGameObjectWithTag("DataManager").GetComponent<DataManager>();
        Application.LoadLevel("Level" + dataManager.currentlevel.ToString());
    }

}

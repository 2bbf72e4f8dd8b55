/*
 * Loads the scene named SurvivalScene as soon as this component starts.
 */
using UnityEngine;

public class SurvivalSceneEmpty : MonoBehaviour
{
    void Start() {
        Application.LoadLevel("SurvivalScene");
    }

}

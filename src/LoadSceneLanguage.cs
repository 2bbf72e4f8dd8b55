/*
 * Holds loading-screen texts set in the inspector; csLOADING defaults to "Loading...".
 */
using UnityEngine;

public class LoadSceneLanguage : MonoBehaviour {

	public string[] csDescription;
	public string csLOADING = "Loading...";
}

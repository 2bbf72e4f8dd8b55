/*
 * Runs a language picker screen. Start finds or spawns the shared DataManager, allows only
 * landscape auto-rotation, and either shows the picker or, if a language index is already set,
 * fades straight to SplashScene. Each language handler stores an index from 0 to 3 on the
 * DataManager, relabels and enables the continue button, and dims the other labels. Every scene
 * change goes through a new fade camera instance that is sent the target scene name.
 */
using UnityEngine;

public class LanguageScene : MonoBehaviour
{
	public GameObject FadeCameraPrefab;
	public GameObject DataManagerPrefab;
		
	DataManager dataManager;
	
	public tk2dTextMesh buttonLabel;
	public tk2dTextMesh labelEN;
	public tk2dTextMesh labelRU;
	public tk2dTextMesh labelDE;
	public tk2dTextMesh labelFR;
	
	public tk2dButton continueButton;
	
	public string csContinue_EN;
	public string csContinue_RU;
	public string csContinue_DE;
	public string csContinue_FR;
		
	void Start()
    {
		// An existing DataManager found by tag is reused; the prefab is instantiated at the origin
		// only when none is found.
		GameObject dataManagerObj = GameObject.FindGameObjectWithTag("DataManager");
		if (dataManagerObj == null) {
			dataManagerObj = Instantiate(DataManagerPrefab, new Vector3(0.0f,0.0f,0.0f), Quaternion.identity) as GameObject;
		}
		
		if (dataManagerObj != null) {
			dataManager = dataManagerObj.GetComponent<DataManager>();
		} else {
			Application.Quit();
		} 

		Screen.orientation = ScreenOrientation.AutoRotation;
			
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
				
		// Continue stays disabled until a language handler sets an index.
		continueButton.enabled = false;
		
		// -1 means no language is chosen yet, so the object moves to local position (0, 2, 1) and
		// the scene waits for a choice.
		if (dataManager.languageDataIndex == -1) {
			transform.localPosition = new Vector3(0.0f,2.0f,1.0f);
		} else {			
			GameObject fadeObj = (Instantiate(FadeCameraPrefab) as GameObject);		
			fadeObj.SendMessage("startFade", "SplashScene");
		}
    }
	
	void Update () 
	{
		if(Input.GetKeyUp(KeyCode.Escape)) 
		{
			// With no saved index, Escape quits. Otherwise it restores the saved index, dropping
			// any choice made here, and fades to MenuScene.
			if (dataManager.languageDataIndexSave == -1) {
				Application.Quit();
			} else {
				dataManager.languageDataIndex = dataManager.languageDataIndexSave;
				
				GameObject fadeObj = (Instantiate(FadeCameraPrefab) as GameObject);		
				fadeObj.SendMessage("startFade", "MenuScene");
			}
		}
	}
	
	void ButtonClick_Continue() {
		if (dataManager.languageDataIndex != -1) {
			GameObject fadeObj = (Instantiate(FadeCameraPrefab) as GameObject);		
			fadeObj.SendMessage("startFade", "SplashScene");
		}
	}
	
	/// <summary>
	/// EN uses index 0. The RU, DE and FR handlers below follow the same pattern with 1, 2 and 3.
	/// </summary>
	void ButtonClick_LanguageSelect_EN() {
		dataManager.languageDataIndex = 0;
		
		buttonLabel.text = csContinue_EN;
		buttonLabel.color = new Color(1f, 1f, 1f, 1f);
		// Commit applies the new text and color to the tk2d mesh.
		buttonLabel.Commit();
		continueButton.enabled = true;
		
		labelEN.color = new Color(1f, 1f, 1f, 1f);
		// Unselected labels get alpha 0.5 and the chosen one full alpha.
		labelDE.color = new Color(1f, 1f, 1f, 0.5f);
		labelFR.color = new Color(1f, 1f, 1f, 0.5f);
		labelRU.color = new Color(1f, 1f, 1f, 0.5f);
		
		labelEN.Commit();
		labelDE.Commit();
		labelFR.Commit();
		labelRU.Commit();
	}

	void ButtonClick_LanguageSelect_RU() {
		dataManager.languageDataIndex = 1;
		
		buttonLabel.text = csContinue_RU;
		buttonLabel.color = new Color(1f, 1f, 1f, 1f);
		buttonLabel.Commit();
		continueButton.enabled = true;
		
		labelEN.color = new Color(1f, 1f, 1f, 0.5f);
		labelDE.color = new Color(1f, 1f, 1f, 0.5f);
		labelFR.color = new Color(1f, 1f, 1f, 0.5f);
		labelRU.color = new Color(1f, 1f, 1f, 1f);
		
		labelEN.Commit();
		labelDE.Commit();
		labelFR.Commit();
		labelRU.Commit();
	}
	
	void ButtonClick_LanguageSelect_DE() {
		dataManager.languageDataIndex = 2;
		
		buttonLabel.text = csContinue_DE;
		buttonLabel.color = new Color(1f, 1f, 1f, 1f);
		buttonLabel.Commit();
		continueButton.enabled = true;
		
		labelEN.color = new Color(1f, 1f, 1f, 0.5f);
		labelDE.color = new Color(1f, 1f, 1f, 1f);
		labelFR.color = new Color(1f, 1f, 1f, 0.5f);
		labelRU.color = new Color(1f, 1f, 1f, 0.5f);
		
		labelEN.Commit();
		labelDE.Commit();
		labelFR.Commit();
		labelRU.Commit();
	}
	
	void ButtonClick_LanguageSelect_FR() {
		dataManager.languageDataIndex = 3;
		
		buttonLabel.text = csContinue_FR;
		buttonLabel.color = new Color(1f, 1f, 1f, 1f);
		buttonLabel.Commit();
		continueButton.enabled = true;
		
		labelEN.color = new Color(1f, 1f, 1f, 0.5f);
		labelDE.color = new Color(1f, 1f, 1f, 0.5f);
		labelFR.color = new Color(1f, 1f, 1f, 1f);
		labelRU.color = new Color(1f, 1f, 1f, 0.5f);
		
		labelEN.Commit();
		labelDE.Commit();
		labelFR.Commit();
		labelRU.Commit();	
	}
	
}

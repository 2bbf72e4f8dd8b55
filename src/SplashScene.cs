/*
 * Prepares the first scene. Awake hides the system bars, turns off screen sleep and asks for 60
 * frames per second. Start makes sure a DataManager object exists, limits rotation to landscape
 * and sizes the background to the camera. It then starts NextScene, which after four seconds
 * spawns a fade camera and asks it to fade to MenuScene.
 */
using UnityEngine;
using System.Collections;

public class SplashScene : MonoBehaviour 
{
	void Awake()
	{
        // Both ApplicationChrome states are set to Hidden in one chained assignment.
        ApplicationChrome.statusBarState = ApplicationChrome.navigationBarState = ApplicationChrome.States.Hidden;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        Application.targetFrameRate = 60;
	}

    /* Объекты */
    public GameObject FadeCameraPrefab;
    public GameObject DataManagerPrefab;
    /* фон */
    public tk2dSprite bg;

    DataManager dataManager;

    void Start()
    {
        GameObject dataManagerObject = GameObject.FindGameObjectWithTag("DataManager");

        // An existing DataManager-tagged object is reused; the prefab is created only when none is
        // found.
        if (dataManagerObject == null)
        {
            dataManagerObject = Instantiate(DataManagerPrefab, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
        }

        if (dataManagerObject != null)
        {
            dataManager = dataManagerObject.GetComponent<DataManager>();
        }
        else
        {
            Debug.Log("ERROR: Dont create DataManager Object!");
            Debug.Break();
        }

        //запрет на переворот экрана для телефонов
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;

        float worldHeight = Camera.main.orthographicSize;
        float worldWidth = worldHeight * Camera.main.aspect;

        // orthographicSize, half the view height, serves as the height. Size 5 and aspect 1.5 give
        // worldWidth 7.5 and a scale of (5, 5, 5).
        bg.scale = new Vector3(worldWidth / 1.5f, worldHeight, Camera.main.orthographicSize);
        bg.gameObject.isStatic = true;

        StartCoroutine("NextScene");
    }

    IEnumerator NextScene()
    {
        yield return new WaitForSeconds(4.0f);

        GameObject FadeCameraObject = Instantiate(FadeCameraPrefab) as GameObject;
        // SendMessage calls startFade on the new object's components with the scene name.
        FadeCameraObject.SendMessage("startFade", "MenuScene");
    }
}

using UnityEngine;

[ExecuteInEditMode]
public class PanelAutoResize : MonoBehaviour {

    public float width;
    public float height;
    public float scalePr;
    public float scale1;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        width = Screen.width;
        height = Screen.height;
        // Width over height, e.g. 1920 / 1080 gives about 1.78; refreshed every frame, also in
        // edit mode.
        scalePr = width / height;
	}
}

using UnityEngine;

public class ProgressBar : MonoBehaviour {

    public float progress;

    public tk2dSprite sprite;

	// Use this for initialization
	void Start () {
	
	}

    public void setProgress(float percent)
    {
        // Only x follows percent, e.g. 0.5 gives x scale 5 against a full 10.
        sprite.scale = new Vector3(10 * percent, 10, 10);
    }
	
	// Update is called once per frame
	void Update () {
        setProgress(progress);
	}
}

/*
 * Show and Hide move a panel between z 1 and z -7, each pinning x to the right side of the main
 * camera view. isEnable turns repeated calls into no-ops.
 */
using UnityEngine;

public class RightPanel : MonoBehaviour 
{
    /// <summary>
    /// Starts true, so Show does nothing until Hide has run.
    /// </summary>
    public bool isEnable = true;
    private Transform myTransform;

	// Use this for initialization
	void Start () 
    {
        // Show and Hide use this cache, so they need Start to have run first.
        myTransform = transform;
	}

    public void Show()
    {
        if (isEnable) return;
        
        isEnable = true;
        float worldHeight = 2 * Camera.main.orthographicSize;
        float worldWidth = worldHeight * Camera.main.aspect;
        // Half the visible world width minus 3.2. For example, orthographicSize 5 and aspect 16:9
        // give a width of about 17.78 and x of about 5.69.
        float offset = worldWidth / 2 - 3.2f;
        myTransform.localPosition = new Vector3(offset, myTransform.localPosition.y, 1f);       
    }

    public void Hide()
    {
        if (!isEnable) return;

        isEnable = false;
        float worldHeight = 2 * Camera.main.orthographicSize;
        float worldWidth = worldHeight * Camera.main.aspect;
        float offset = worldWidth / 2 - 3.2f;
        myTransform.localPosition = new Vector3(offset, myTransform.localPosition.y, -7f);
    }
}

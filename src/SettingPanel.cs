/*
 * Show sets z to 1 and Hide sets z to -7, keeping x and y. isEnable guards repeat calls, and both
 * need the transform cached in Start.
 */
using UnityEngine;

public class SettingPanel : MonoBehaviour 
{
    /// <summary>
    /// Starts true, so the first Show is a no-op.
    /// </summary>
    private bool isEnable = true;
    private Transform myTransform;

	// Use this for initialization
	void Start () 
    {
        myTransform = transform;
	}

    public void Show()
    {
        if (isEnable) return;

        isEnable = true;
        myTransform.localPosition = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y, 1f);
    }

    public void Hide()
    {
        if (!isEnable) return;

        isEnable = false;
        myTransform.localPosition = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y, -7f);
    }

}

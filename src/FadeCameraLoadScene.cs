/*
 * Sets up the same camera overlay as the plain fade, but the fade only begins when startFade is
 * called. Awake attaches the object to the PanelCamera, falling back to the MainCamera, and sets
 * the starting alpha. startFade records a level name and runs Blackout. With the default alpha of
 * 0, the overlay fades to opaque over about 20 frames. One frame later, Blackout loads the named
 * level, or destroys the material copy and the object if the name is empty.
 */
using System;
using System.Collections;
using UnityEngine;

public class FadeCameraLoadScene : MonoBehaviour
{
	private int alphaStart;

	private string levelName = string.Empty;

	private void Awake()
	{
		GameObject cameraObject = GameObject.FindGameObjectWithTag("PanelCamera");
		if (cameraObject == null)
		{
			cameraObject = GameObject.FindGameObjectWithTag("MainCamera");
		}
		this.transform.parent = cameraObject.transform;
		this.transform.localPosition = new Vector3(0f, 10f, 0f);
		this.transform.localEulerAngles = new Vector3(-90f, 0f, 0f);
		this.transform.localScale = new Vector3(30f, 30f, 30f);
		Material material = this.GetComponentInChildren<Renderer>().material;
		material.SetColor("_Color", new Color(1f, 1f, 1f, (float)this.alphaStart));
	}

    /// <summary>
    /// The coroutine reads levelName only after the fade ends, so the name must be stored before it
    /// starts. An empty string makes the overlay remove itself instead of loading a scene.
    /// </summary>
    private void startFade(string s)
    {
        levelName = s;

        if (alphaStart == 0)
        {
            base.StartCoroutine(Blackout(false));
        }
        if (alphaStart == 1)
        {
            base.StartCoroutine(Blackout(true));
        }
    }

	private IEnumerator Blackout(bool inverse)
	{
		Material tempMaterial = this.GetComponentInChildren<Renderer>().material;
		Color tempColor = tempMaterial.GetColor("_Color");
		if (!inverse)
		{
			while (tempColor.a < 1f)
			{
				yield return new WaitForEndOfFrame();
				tempColor.a = tempColor.a + 0.05f;
				tempMaterial.SetColor("_Color", tempColor);
			}
		}
		else if (inverse)
		{
			while (tempColor.a > 0f)
			{
				yield return new WaitForEndOfFrame();
				tempColor.a = tempColor.a - 0.05f;
				tempMaterial.SetColor("_Color", tempColor);
			}
		}
		yield return new WaitForEndOfFrame();
        if (levelName.Length != 0)
        {
            // Loading a level replaces the current scene's objects, so this branch does not
            // destroy the overlay explicitly.
            Application.LoadLevel(levelName);
        }
        else
        {
            UnityEngine.Object.Destroy(tempMaterial);
            UnityEngine.Object.Destroy(this.gameObject);
        }
		yield break;
	}
}

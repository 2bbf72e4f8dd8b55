/*
 * Covers a camera with a child renderer and fades that renderer's colour alpha, then removes
 * itself. Awake parents the object under the camera tagged PanelCamera, or MainCamera if none has
 * that tag, and sets a fixed local offset, rotation and scale. It then sets the starting alpha and
 * launches Blackout. Blackout changes alpha once per frame, then destroys the material copy and
 * the object.
 */
using System;
using System.Collections;
using UnityEngine;

public class FadeCamera : MonoBehaviour
{
	/// <summary>
	/// Starting alpha. A value of 1 fades out to clear, and 0 fades in to opaque. Any other value
	/// sets the colour but starts no fade.
	/// </summary>
	private int alphaStart = 1;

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
		// Reading .material gives this renderer its own material instance, so changing the alpha
		// leaves other objects that share the material untouched. Blackout destroys this instance
		// when it finishes.
		Material material = this.GetComponentInChildren<Renderer>().material;
		material.SetColor("_Color", new Color(1f, 1f, 1f, (float)this.alphaStart));
		if (this.alphaStart == 0)
        {
			base.StartCoroutine(this.Blackout(false));
		}
		if (this.alphaStart == 1)
        {
			base.StartCoroutine(this.Blackout(true));
		}
	}

	/// <summary>
	/// Each step waits for the end of a frame and then moves alpha by 0.05, so a full fade from 1
	/// to 0 takes about 20 frames.
	/// </summary>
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
		// One extra frame lets the final alpha render before the object is removed with its
		// material copy.
		yield return new WaitForEndOfFrame();
		UnityEngine.Object.Destroy(tempMaterial);
		UnityEngine.Object.Destroy(this.gameObject);
		yield break;
	}
}

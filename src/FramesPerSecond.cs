using UnityEngine;

/// <summary>
/// Shows the frame rate averaged over every half second of unscaled time on a tk2dTextMesh on the
/// same object.
/// </summary>
public class FramesPerSecond : MonoBehaviour
{
	private float updateInterval = 0.5f;

	private float accum;

	private float frames;

	private float timeleft;

	private tk2dTextMesh textMesh;

	private void Start()
	{
		this.textMesh = base.GetComponent<tk2dTextMesh>();
		this.timeleft = this.updateInterval;
	}

	private void Update()
	{
		this.timeleft -= Time.deltaTime;
		// Multiplying by timeScale keeps the figure at the real rate while the game is slowed; at
		// timeScale 0 no time passes, so the frame adds 0.
		if (Time.deltaTime > 0f)
			this.accum += Time.timeScale / Time.deltaTime;
		this.frames += 1f;
		if (this.timeleft <= 0f)
		{
			// Example: 30 frames with summed rates 1800 gives "60.00".
			this.textMesh.text = string.Empty + (this.accum / this.frames).ToString("f2");
			this.textMesh.Commit();
			this.timeleft = this.updateInterval;
			this.accum = 0f;
			this.frames = 0f;
		}
	}
}

/*
 * Draws a health bar whose width and color follow progress. It hides its own game object once
 * progress is in the top band and Time.time passes time.
 */
using UnityEngine;

public class ProgressBarHealth : MonoBehaviour 
{
    public tk2dSprite sprite;
    public float progress;
    public float time;

    // Use this for initialization
    void Start() 
    {
        progress = 1f;
        if (sprite != null)
        {
            // Fixed offset from the parent.
            sprite.transform.localPosition = new Vector3(-0.05f, 0.0f, -4.0f);
            sprite.transform.rotation = Quaternion.identity;
        }
    }

    public void ShowProgress()
    {
        if (gameObject.activeSelf)
        {
            if (sprite != null)
            {
                // Width is 10 times progress, so 0.45 gives 4.5. At 0.6 to 1 the bar is green,
                // from 0.3 up to 0.6 orange, and below 0.3 red. Above 1 the last color is kept.
                sprite.scale = new Vector3(10 * progress, 10, 10);
                if (progress <= 1f && progress >= 0.6f)
                    sprite.color = new Color(0f, 1f, 0f, 0.6f);
                if (progress < 0.6f && progress >= 0.3f)
                    sprite.color = new Color(1f, 0.7f, 0f, 0.6f);
                if (progress < 0.3f)
                    sprite.color = new Color(1f, 0f, 0f, 0.6f);
            }
        }
    }

    // Update is called once per frame
    void Update() 
    {
        if (gameObject.activeSelf)
        {
            if(progress <= 1f && progress >= 0.6f)
            {
                if (Time.time > time)
                    gameObject.SetActive(false);
            }
            if (sprite != null)
                sprite.transform.rotation = Quaternion.identity;
        }
    }
}

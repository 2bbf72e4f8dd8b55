/*
 * Shows a tk2d sprite, optionally at a random z angle. A non-animated sprite stays for duration
 * seconds after Start, then loses 0.01 alpha per frame, and is destroyed once duration plus
 * durationFade seconds have passed.
 */
using UnityEngine;

public class SpriteEffect : MonoBehaviour 
{
    public GameObject SpriteEffectObject;

    private tk2dSprite sprite;

    public string imageName;
    public string animateName;
    public bool isAnimate;
    public float duration;
    public float durationFade;

    public float alpha = 0.7f;

    private float timeStamp = 0f;
    public bool isRandomAngle = true;
    private float delta = 0f;

	// Use this for initialization
	void Start () 
    {
        sprite = GetComponent<tk2dSprite>();
        if (!isAnimate && imageName != null) sprite.spriteId = sprite.GetSpriteIdByName(imageName);

        // Int bounds give whole degrees from 0 to 359.
        if (isRandomAngle)
            transform.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));

        timeStamp = Time.time;
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (!isAnimate)
            if (duration != 0f)
            {
                delta = Time.time - timeStamp;
                if (delta >= duration)
                {
                    // For example, duration 2 and durationFade 1 fade from 2 s to 3 s. At 60
                    // frames per second alpha falls about 0.6, from 0.7 to roughly 0.1.
                    if (delta >= duration + durationFade)
                    {
                        timeStamp = 0f;
                        Destroy(gameObject);
                    }
                    alpha -= 0.01f;
                    sprite.color = new Color(1, 1, 1, alpha);
                }
            }
	}
}

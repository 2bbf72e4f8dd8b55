/*
 * Shows a tk2d sprite that removes itself. An animated sprite is destroyed when its clip
 * completes. A still sprite waits duration ticks of 60 frames, then fades alpha one step per
 * frame. It is destroyed on a tick once durationFade has counted down and alpha is spent.
 */
using UnityEngine;

public class SpriteAnimateEffect : MonoBehaviour 
{
    public GameObject SpriteEffectObject;

    private tk2dAnimatedSprite sprite;

    public string imageName;
    public string animateName;
    public bool isAnimate;
    public int duration;
    public int durationFade;

    private int counter;
    private int counterFade;

    public float r;//red 0-255
    public float g;//green 0-255
    public float b;//blue 0-255
    public float a;//alpha 0-255

    public void DestroyWhenTriggerered(tk2dAnimatedSprite aSprite, int clipId)
    {
        Destroy(gameObject);
    }

    // Use this for initialization
    void Start ()
    {
        // Replaces inspector colors with opaque white. a later drops by one per frame, so it
        // reaches zero after 255 frames.
        r = 255;
        g = 255;
        b = 255;
        a = 255;
        sprite = GetComponent<tk2dAnimatedSprite>();
        sprite.spriteId = sprite.GetSpriteIdByName(imageName);

        if (isAnimate) sprite.Play(animateName);

        counter = 0;
        counterFade = 0;

        if (isAnimate)
        {
            // tk2d calls this when the animation clip completes.
            sprite.animationCompleteDelegate = DestroyWhenTriggerered;
        }
    }

    // Update is called once per frame
    void Update () 
    {
        // Counts frames, not seconds; at 60 frames per second one tick is one second.
        counter++;
        if(counter == 60)
        {
            counter = 0;
            if(duration != 0)
            {
                duration--;
            }
            // durationFade starts counting down on the tick where duration reaches zero.
            // Destruction is checked only on ticks, so it can come up to 60 frames after a hits
            // zero.
            if (duration == 0)
            {
                if (durationFade != 0)
                {
                    durationFade--;
                }
                if(durationFade == 0 && a <=0.0f)
                {
                    Destroy(gameObject);
                }
            }
        }
        if (duration == 0)
        {
            if (durationFade != 0)
            {
                counterFade++;
            }
            if (a > 0.0f)
                a--;
        }

        // Animated sprites keep their color; only still ones fade.
        if (!isAnimate && duration == 0)
            sprite.color = new Color(r / 255f, g / 255f, b / 255f, a / 255f);
	}
}

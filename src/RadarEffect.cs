/*
 * Treats three particle systems as one effect. setColorRune gives all three one start color, and
 * PlayRune or StopRune changes only those not already in that state.
 */
using UnityEngine;

public class RadarEffect : MonoBehaviour {

    public ParticleSystem psRune;
    public ParticleSystem psRuneSpin;
    public ParticleSystem psCircus;

    void setColorRune(Color colorRune)
    {
        // startColor applies to newly emitted particles; live ones keep their color.
        psRune.startColor = colorRune;
        psRuneSpin.startColor = colorRune;
        psCircus.startColor = colorRune;
    }

    void setColorRed()
    {
        setColorRune(new Color(1f, 0f, 0f));
    }

    void setColorGreen()
    {
        setColorRune(new Color(0f, 1f, 0f));
    }

    void PlayRune()
    {
        if (psRune.isStopped)
            psRune.Play();
        if (psRuneSpin.isStopped)
            psRuneSpin.Play();
        if (psCircus.isStopped)
            psCircus.Play();
    }

    void StopRune()
    {
        if (psRune.isPlaying)
            psRune.Stop();
        if (psRuneSpin.isPlaying)
            psRuneSpin.Stop();
        if (psCircus.isPlaying)
            psCircus.Stop();
    }
}

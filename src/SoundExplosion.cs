/*
 * Holds explosion sound clips assigned in the inspector, one array per unit kind, with no logic.
 */
using UnityEngine;

public class SoundExplosion : MonoBehaviour {

    public AudioClip[] SOUND_EXPLOSION_CAR;
    public AudioClip[] SOUND_EXPLOSION_TANK;
    public AudioClip[] SOUND_EXPLOSION_MECH;
    public AudioClip[] SOUND_EXPLOSION_SOLDIER;
    public AudioClip[] SOUND_EXPLOSION_ROCKET_LAUNCHER;
    public AudioClip[] SOUND_EXPLOSION_TORNADO;
    public AudioClip[] SOUND_EXPLOSION_HOWITZER;
    public AudioClip[] SOUND_EXPLOSION_BOMB;
}

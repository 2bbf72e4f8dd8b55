/*
 * Plays background music as rounds of five tracks with no repeat inside a round. The
 * InitSoundtracks coroutine waits frame by frame for the tagged DataManager and engine objects,
 * their components and the engine's isInitEngine. It then takes the music AudioSource and sets
 * isInit. After that, while music is on, the level has not ended and nothing is playing, Update
 * draws a track unused this round, records it and plays it through PlayAudioTrack. After five
 * tracks the round resets. While music is off, the source is stopped.
 */
using UnityEngine;
using System.Collections;

public class Soundtracks : MonoBehaviour 
{
    private gameEngine gEngine;
    private AudioSource musicFx; 

    private DataManager dataManager;

    /// <summary>
    /// Update does nothing until this is set, because musicFx and randValue are null before that.
    /// </summary>
    private bool isInit = false;

    #region Test soundtracks
    
    /// <summary>
    /// Tracks per round; Update only requests numbers 0 to MAX_TRACK_COUNT - 1.
    /// </summary>
    private const int MAX_TRACK_COUNT = 5;
    
    /// <summary>
    /// Tracks played this round; only slots 0 to indexTrack - 1 are meaningful.
    /// </summary>
    public int[] randValue;

    /// <summary>
    /// Number of tracks played this round, which is also the next free slot in randValue.
    /// </summary>
    public int indexTrack;

    #endregion

    void Start()
    {
        StartCoroutine("InitSoundtracks");
    }

    IEnumerator InitSoundtracks()
    {
        GameObject dataManagerObject = null;

        // Every wait yields before looking, so setup takes several frames even when everything
        // exists. It keeps waiting forever if an object never appears.
        while (dataManagerObject == null)
        {
            yield return null;

            dataManagerObject = GameObject.FindGameObjectWithTag("DataManager");
        }

        dataManager = null;
        while (dataManager == null)
        {
            yield return null;

            dataManager = dataManagerObject.GetComponent<DataManager>();
        }

        GameObject gEngineObject = null;

        while (gEngineObject == null)
        {
            yield return null;

            gEngineObject = GameObject.FindGameObjectWithTag("Engine");
        }

        gEngine = null;
        while (gEngine == null)
        {
            yield return null;

            gEngine = gEngineObject.GetComponent<gameEngine>();
        }

        while (!gEngine.isInitEngine)
        {
            yield return null;
        }

        AudioSource[] arrAudioSource = GameObject.FindGameObjectWithTag("PanelCamera").GetComponents<AudioSource>();

        // Takes the third AudioSource on the PanelCamera-tagged object, which must have at least
        // three. With loop off, isPlaying turns false when a track ends, which lets Update pick
        // the next one.
        musicFx = arrAudioSource[2];
        musicFx.loop = false;
        musicFx.volume = 1f;

        randValue = new int[MAX_TRACK_COUNT];

        for (int i = 0; i < MAX_TRACK_COUNT; i++)
            randValue[i] = 0;

        indexTrack = 0;

        isInit = true;
    }

    void Update()
    {
        if (!isInit) return;
        if (gEngine == null) return;
        if (dataManager == null) return;

        if (dataManager != null && dataManager.isMusic == true)
        {
            //нужна фоновая музыка
            if (gEngine.isEndLevel == false)
            {
                if (musicFx.isPlaying == false)
                {
                    // All five tracks have played, so the round is cleared.
                    if (indexTrack >= MAX_TRACK_COUNT)
                    {
                        for (int i = 0; i < MAX_TRACK_COUNT; i++)
                            randValue[i] = 0;

                        indexTrack = 0;
                    }

                    bool isNext = false;
                    int i_rand = 0;

                    while (!isNext)
                    {
                        // With int bounds, Random.Range excludes the maximum and yields -1 to 4;
                        // -1 is folded into 0.
                        i_rand = Random.Range(-1,MAX_TRACK_COUNT);
                        if (i_rand == -1) i_rand = 0;
                        // isNext ends false if i_rand matches any recorded slot, otherwise true.
                        // For example, with randValue holding 3 and 1 and indexTrack 2, drawing 1
                        // sets true at slot 0 and then false at slot 1, so the loop draws again.
                        // An empty round accepts any draw.
                        for (int i = 0; i < indexTrack; i++)
                        {
                            if (randValue[i] == i_rand)
                            {
                                isNext = false;
                                break;
                            } 
                            else isNext = true;
                        }

                        if (indexTrack == 0) isNext = true;
                    }
                    
                    if (isNext == true)
                    {
                        randValue[indexTrack] = i_rand;
                        PlayAudioTrack(i_rand);
                        indexTrack++;
                    }
                }
            }
        }

        // Stop is called on every frame while music is off.
        if (dataManager != null && dataManager.isMusic == false)
        {
            //музыку нужно остановить
            musicFx.Stop();
        }
    }

    /// <summary>
    /// Maps 0 to 19 onto Music/track01 to Music/track20. Any other number leaves the name empty,
    /// and nothing is stopped, changed or played.
    /// </summary>
    public void PlayAudioTrack(int trackNumber)
    {
        string TrackResourceName = string.Empty;

        switch (trackNumber)
        {
            case 0:
                {
                    TrackResourceName = "Music/track01";
                    break;
                }
            case 1:
                {
                    TrackResourceName = "Music/track02";
                    break;
                }
            case 2:
                {
                    TrackResourceName = "Music/track03";
                    break;
                }
            case 3:
                {
                    TrackResourceName = "Music/track04";
                    break;
                }
            case 4:
                {
                    TrackResourceName = "Music/track05";
                    break;
                }
            case 5:
                {
                    TrackResourceName = "Music/track06";
                    break;
                }
            case 6:
                {
                    TrackResourceName = "Music/track07";
                    break;
                }
            case 7:
                {
                    TrackResourceName = "Music/track08";
                    break;
                }
            case 8:
                {
                    TrackResourceName = "Music/track09";
                    break;
                }
            case 9:
                {
                    TrackResourceName = "Music/track10";
                    break;
                }
            case 10:
                {
                    TrackResourceName = "Music/track11";
                    break;
                }
            case 11:
                {
                    TrackResourceName = "Music/track12";
                    break;
                }
            case 12:
                {
                    TrackResourceName = "Music/track13";
                    break;
                }
            case 13:
                {
                    TrackResourceName = "Music/track14";
                    break;
                }
            case 14:
                {
                    TrackResourceName = "Music/track15";
                    break;
                }
            case 15:
                {
                    TrackResourceName = "Music/track16";
                    break;
                }
            case 16:
                {
                    TrackResourceName = "Music/track17";
                    break;
                }
            case 17:
                {
                    TrackResourceName = "Music/track18";
                    break;
                }
            case 18:
                {
                    TrackResourceName = "Music/track19";
                    break;
                }
            case 19:
                {
                    TrackResourceName = "Music/track20";
                    break;
                }
        }

        if (TrackResourceName.Length > 0)
        {
            musicFx.Stop();
            // Resources.Load gives null when no asset exists at the path, and then nothing plays.
            musicFx.clip = (AudioClip)Resources.Load(TrackResourceName);
            if (musicFx.clip != null)
            {
                musicFx.Play();
            }
        }
    }
}

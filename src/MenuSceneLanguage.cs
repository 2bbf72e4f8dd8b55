/*
 * Holds one language's menu texts as strings set in the inspector on a language prefab.
 * MenuScene.initLanguage reads this component from the prefab picked by the DataManager's
 * languageDataIndex and copies each field into its own field of the same name. Start then writes
 * those fields into the labels. A new text needs a field here, a copy line in initLanguage and a
 * label assignment in Start.
 */
using UnityEngine;

public class MenuSceneLanguage : MonoBehaviour {

    public string csSTART_GAME;
    public string csOPTIONS;
    public string csLANG;
    public string csABOUT;
    public string csEXIT_GAME;
    public string csBACK;
    public string csMUSIC_ON;
    public string csSOUND_ON;
    public string csMUSIC_OFF;
    public string csSOUND_OFF;
    public string csBUY_GAME;
    public string csPROGRAMMING;
    public string csPROGRAMMING_AUTOR;
    public string csART;
    public string csART_AUTOR;
    public string csSOUND_FX;
    public string csMUSIC;
    public string csISSUES;
    public string csQUALITY_HI;
    public string csQUALITY_LOW;
    public string csEffectSlowMode;

	public string csLABEL_Leaderboards;
	public string csLABEL_Achievements;

	public string csOPTIONS_GFX;
	public string csGFX_Smoke; 	
	public string csGFX_LeavesParticle;	
	public string csGFX_HeatWave;
	public string csGFX_ExplosionSprites;
	public string csGFX_ExplosionParticle;

	public string csCLOUD;
	public string csCLOUD_LOAD;
	public string csCLOUD_SAVE;
	public string csCHEATS_ON_OFF;

  	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

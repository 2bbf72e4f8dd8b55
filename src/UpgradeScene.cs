/*
 * Drives an upgrade screen for six tower kinds, each with three rune slots. Start finds or creates
 * the shared DataManager object, then labels every slot with its price while its rune value is
 * zero, or blanks it otherwise. Update rewrites the points label each frame. The one working
 * purchase handler, for the first rocket launcher slot, checks points, switches the slot icon,
 * deducts the price, marks the rune and saves.
 */
using UnityEngine;

public class UpgradeScene : MonoBehaviour {
	
	/// <summary>
	/// Set only in Start; Update and the purchase handler read it, relying on Unity calling Start
	/// before either of them runs.
	/// </summary>
	DataManager dataManager;
	public GameObject DataManagerPrefab;
	
	[SerializeField]
	public tk2dSprite TowerFlameThrower;
	[SerializeField]
	public tk2dSprite TowerHowitzer;
	[SerializeField]
	public tk2dSprite TowerLighnting;
	[SerializeField]
	public tk2dSprite TowerMachineGun;
	[SerializeField]
	public tk2dSprite TowerNitrogen;
	[SerializeField]
	public tk2dSprite TowerRocketLauncher;
	
	[SerializeField]
	public tk2dSprite[] TowerRocketLauncher_UpgradeType;
	[SerializeField]
	public tk2dSprite[] TowerFlameThrower_UpgradeType;
	[SerializeField]
	public tk2dSprite[] TowerHowitzer_UpgradeType;
	[SerializeField]
	public tk2dSprite[] TowerLighnting_UpgradeType;
	[SerializeField]
	public tk2dSprite[] TowerMachineGun_UpgradeType;
	[SerializeField]
	public tk2dSprite[] TowerNitrogen_UpgradeType;
	
	[SerializeField]
	public tk2dTextMesh[] TowerRocketLauncher_LabelUpgradeType;
	[SerializeField]
	public tk2dTextMesh[] TowerFlameThrower_LabelUpgradeType;
	[SerializeField]
	public tk2dTextMesh[] TowerHowitzer_LabelUpgradeType;
	[SerializeField]
	public tk2dTextMesh[] TowerLighnting_LabelUpgradeType;
	[SerializeField]
	public tk2dTextMesh[] TowerMachineGun_LabelUpgradeType;
	[SerializeField]
	public tk2dTextMesh[] TowerNitrogen_LabelUpgradeType;
	
	
	[SerializeField]
	public int[] PriceTowerMachineGun;
	
	[SerializeField]
	public int[] PriceTowerRocketLauncher;
	
	[SerializeField]
	public int[] PriceTowerNitrogen;
	
	[SerializeField]
	public int[] PriceTowerLighnting;
	
	[SerializeField]
	public int[] PriceTowerFlameThrower;
	[SerializeField]
	public int[] PriceTowerHowitzer;
	
	[SerializeField]
	public tk2dTextMesh labelPoints;
	
	/// <summary>
	/// Slots per tower; the loops index the rune, price and label arrays 0 to 2, so each array
	/// needs at least three entries.
	/// </summary>
	private const int MAX_COUNT_TOWER_UPGRADE = 3;

	// Use this for initialization
	void Start () {
		
		// Looking up by tag first reuses a DataManager already in the scene; the prefab is
		// instantiated only when no object carries the tag.
		GameObject dataObj = GameObject.FindGameObjectWithTag("DataManager");
		
		if(dataObj == null)
		{
			dataObj = Instantiate(DataManagerPrefab,new Vector3(0,0,0), Quaternion.identity) as GameObject;
		}
		
		if(dataObj != null)
		{
			dataManager = dataObj.GetComponent<DataManager>();
		}
		else
		{
			// Debug.Break pauses playback in the editor so the missing object can be inspected.
			Debug.Log("ERROR: Dont create DataManager Object!");
			Debug.Break();
		}
	
		for(int i = 0; i < MAX_COUNT_TOWER_UPGRADE;i++)
		{
			// A rune value of zero shows that slot's price; a bought slot clears its label.
			if(dataManager.RuneTypeMachineGun[i] == 0)
			{
				TowerMachineGun_LabelUpgradeType[i].text = PriceTowerMachineGun[i].ToString();
			}
			else
			{
				TowerMachineGun_LabelUpgradeType[i].text = string.Empty;
			}
			
			// Commit makes the text mesh rebuild with the new text; setting the text alone does
			// not update what is drawn.
			TowerMachineGun_LabelUpgradeType[i].Commit();
		}
		
		// The same price-or-blank rule repeats for each remaining tower, with each loop reading
		// only its own rune, price and label arrays.
		for(int i = 0; i < MAX_COUNT_TOWER_UPGRADE;i++)
		{
			if(dataManager.RuneTypeRocketLauncher[i] == 0)
			{
				TowerRocketLauncher_LabelUpgradeType[i].text = PriceTowerRocketLauncher[i].ToString();
			}
			else
			{
				TowerRocketLauncher_LabelUpgradeType[i].text = string.Empty;
			}
			
			TowerRocketLauncher_LabelUpgradeType[i].Commit();
		}
		
		for(int i = 0; i < MAX_COUNT_TOWER_UPGRADE;i++)
		{
			if(dataManager.RuneTypeNitrogen[i] == 0)
			{
				TowerNitrogen_LabelUpgradeType[i].text = PriceTowerNitrogen[i].ToString();
			}
			else
			{
				TowerNitrogen_LabelUpgradeType[i].text = string.Empty;
			}
			
			TowerNitrogen_LabelUpgradeType[i].Commit();
		}
		
		for(int i = 0; i < MAX_COUNT_TOWER_UPGRADE;i++)
		{
			if(dataManager.RuneTypeLighnting[i] == 0)
			{
				TowerLighnting_LabelUpgradeType[i].text = PriceTowerLighnting[i].ToString();
			}
			else
			{
				TowerLighnting_LabelUpgradeType[i].text = string.Empty;
			}
			
			TowerLighnting_LabelUpgradeType[i].Commit();
		}
		
		for(int i = 0; i < MAX_COUNT_TOWER_UPGRADE;i++)
		{
			if(dataManager.RuneTypeFlameThrower[i] == 0)
			{
				TowerFlameThrower_LabelUpgradeType[i].text = PriceTowerFlameThrower[i].ToString();
			}
			else
			{
				TowerFlameThrower_LabelUpgradeType[i].text = string.Empty;
			}
			
			TowerFlameThrower_LabelUpgradeType[i].Commit();
		}
		
		for(int i = 0; i < MAX_COUNT_TOWER_UPGRADE;i++)
		{
			if(dataManager.RuneTypeHowitzer[i] == 0)
			{
				TowerHowitzer_LabelUpgradeType[i].text = PriceTowerHowitzer[i].ToString();
			}
			else
			{
				TowerHowitzer_LabelUpgradeType[i].text = string.Empty;
			}
			
			TowerHowitzer_LabelUpgradeType[i].Commit();
		}
		
	}
	
	public void ButtonClick_Back()
	{
		// The scene is loaded by name, so it must be included in the build settings.
		Application.LoadLevel("LevelScene");
	}
	
	public void ButtonClick_Buy()
	{
	}
	
	public void ButtonClick_Points()
	{
	}
	
	
	private void Update()
	{
		// Rebuilding the label every frame lets it follow any change to Points, such as a
		// purchase, without a separate refresh.
		labelPoints.text = "Current points " + dataManager.Points;
		labelPoints.Commit();
	}
	
	public void ButtonClick_TowerRocketLauncher_UpgradeType1()
	{
		// A rune value of 1 marks the slot as bought, so a second click neither charges again nor
		// changes anything.
		if(dataManager.RuneTypeRocketLauncher[0] != 1)
		{
			// Points equal to the price are enough: with 50 points and a price of 50, the purchase
			// goes through and leaves 0.
			if(dataManager.Points >= PriceTowerRocketLauncher[0])
			{
				// The sprite ID is looked up by name in the sprite's own collection.
				TowerRocketLauncher_UpgradeType[0].spriteId = TowerRocketLauncher_UpgradeType[0].GetSpriteIdByName("tower2_icon_active");
				dataManager.Points-=PriceTowerRocketLauncher[0];
				dataManager.RuneTypeRocketLauncher[0] = 1;
				// Saving comes after both the deduction and the rune flag are set, so the saved
				// data includes both changes.
				dataManager.SaveUserData();
			}
		}
	}
	
}

/*
 * Shows summon drops one at a time. Init stores the drop list and finds scene objects once.
 * loadSummonGoods then clears the last result, hides the surrounding screen while an effect plays,
 * and starts a repeating CountDown. Each tick builds one slot and a hidden detail panel, and
 * pressing a slot shows the panel whose itemList index matches the slot name. Some hero drops
 * pause the reveals for a hero panel; after the last drop, the OK and summon buttons appear and
 * summonData.summonResponse is called.
 */
using UnityEngine;
using System.Collections.Generic;

public class SummonResult : MonoBehaviour
{
	public SummonData summonData;
	
	List<GameObject> GoodsList = new List<GameObject>();
	
	private SummonDetails summonDetails;
	private GameObject oneGrid;
	private GameObject tenGrid;
	private GameObject heroPanel;
	private GameObject detailsPanel;
	
	/// <summary>
	/// Index of the next drop that CountDown reveals; it also names the slot and picks its grid
	/// position.
	/// </summary>
	private int revealIndex = 0;
	private int cost;
	/// <summary>
	/// uid, isHave, count and Star hold the latest hero drop, so SummonHero can read them after its
	/// delay.
	/// </summary>
	private string uid;
	private bool isHave;
	private int count;
	private int Star;
	
	private UILabel okDesc;
	private UILabel summonDesc;
	GameObject summonEffect;
	
	private GameObject Ok;
	private GameObject Summon;
	private GameObject back;
	private GameObject Close;
	private GameObject EquipPanel;
	private GameObject GoldPanel;
	private GameObject DiamondPanel;
	private GameObject shop;
	private GameObject total;
	
	List<SummonItemInfo> SummonItemList;
	
	/// <summary>
	/// Detail panels, one per slot in reveal order, so itemList[i] belongs to the slot named i.
	/// </summary>
	List<GameObject> itemList = new List<GameObject>();
	
	void getAllPanel ()
	{
		// The lookups run only while summonDetails is unset, so later Init calls reuse the objects
		// already found. They use fixed child names, some under the parent screen and some under
		// this object.
		if(summonDetails == null){
			GameObject screen = transform.parent.gameObject;
			back = screen.transform.FindChild ("Title").gameObject;
			Close = screen.transform.FindChild ("Close").gameObject;
			EquipPanel = screen.transform.FindChild("EquipPanel").gameObject;
			GoldPanel = screen.transform.FindChild("GoldPanel").gameObject;
			DiamondPanel = screen.transform.FindChild("DiamondPanel").gameObject;
			shop = screen.transform.FindChild("shop").gameObject;
			total = screen.transform.FindChild("total").gameObject;
			summonEffect = screen.transform.FindChild("Effects_UI_Summon1").gameObject;
			
			heroPanel = transform.parent.FindChild("HeroPanel").gameObject;
			detailsPanel = transform.parent.FindChild("DetailsPanel").gameObject;
			summonDetails = detailsPanel.GetComponent<SummonDetails>();
			oneGrid = transform.FindChild("OneGrid").gameObject;
			tenGrid = transform.FindChild("TenGrid").gameObject;
			Ok = transform.FindChild("OK").gameObject;
			Summon = transform.FindChild("Sprite").gameObject;
			okDesc = transform.FindChild("OK/Label").GetComponent<UILabel>();
			summonDesc = transform.FindChild("Sprite/Label").GetComponent<UILabel>();
		}
	}
	
	/// <summary>
	/// Hides the OK and summon buttons until CountDown has shown every drop, and fills their labels
	/// from the SummonDesc singleton.
	/// </summary>
	void UpdateUI()
	{
		Ok.SetActive(false);
		Summon.SetActive(false);
		
		okDesc.text = SummonDesc.getInstance().OK;
		summonDesc.text = SummonDesc.getInstance().Summon;
	}
	
	/// <summary>
	/// Order matters: SummonItemList must be set before loadSummonGoods, which picks grids by its
	/// count and schedules the reveals.
	/// </summary>
	public void Init(int money, List<SummonItemInfo> summonItemList)
	{
		SummonItemList = summonItemList;
		cost = money;
		getAllPanel();
		UpdateUI();
		loadSummonGoods();
	}
	void setActive(bool bShow){
		back.SetActive(bShow);
		Close.SetActive(bShow);
		EquipPanel.SetActive(bShow);
		GoldPanel.SetActive(bShow);
		DiamondPanel.SetActive(bShow);
		shop.SetActive(bShow);
		total.SetActive(bShow);
	}
	void loadSummonGoods()
	{
		// Destroy takes effect at the end of the frame, so the children are also detached to take
		// them off the grid at once. The grid cleared is chosen by the count of the list just
		// passed to Init.
		if(GoodsList.Count != 0)
		{
			int i=0;
			int goodsCount = GoodsList.Count;
			for (i=0;i<goodsCount;i++)
			{
				Destroy(GoodsList[i]);
			}
			GoodsList.Clear();
			if(SummonItemList.Count == 1)
			{
					oneGrid.transform.DetachChildren();
			}else if (SummonItemList.Count > 1)
			{
					tenGrid.transform.DetachChildren();
			}
		}
		
		revealIndex = 0;
		
		if(itemList.Count != 0)
		{
			itemList.Clear();
		}
		
		//-----play show effect
		setActive(false);
		CityManager.Instance.cityTouch.cameraRotateAround(summonEffect);
		summonEffect.SetActive(true);
		BSAudio.playUI(Text.getAudioName("summon_normal"));
		UITimer.startTimer(1200, _=>{
			if(!back.activeSelf){
				setActive(true);
			}
		});
		
		// The shorter timer starts the reveals: Repeating(1.5f) runs the first CountDown 1.5
		// seconds after it fires, then one every 0.3 seconds.
		UITimer.startTimer(700, _=>{
			Repeating(1.5f);
		});
	}
	
	void resetItemListActive()
	{
		foreach (var item in itemList) {
			item.SetActive(false);
		}
	}
    /// <summary>
    /// The IsInvoking check keeps a second call from stacking another CountDown schedule. Each
    /// start hides every open detail panel first.
    /// </summary>
    public void Repeating(float time = 0.5f)
    {
		if (!IsInvoking("CountDown"))
		{
			resetItemListActive();
			InvokeRepeating("CountDown",time,0.3f);
			
		}
    }
	
	/// <summary>
	/// Runs one tick per drop. With three drops, the ticks with revealIndex 0, 1 and 2 build slots;
	/// the fourth tick finds revealIndex 3, shows the buttons and stops.
	/// </summary>
	private void CountDown()
	{
		summonEffect.SetActive(false);
		if (revealIndex >= SummonItemList.Count)
		{
			Ok.SetActive(true);
			Summon.SetActive(true);
			CancelInvoke ("CountDown");
			summonData.summonResponse();
			
			return;
		}
		
		bool heroToShard = false;
		Star = 0;
		
		if(SummonItemList[revealIndex].dropType == (int)TaskAwardType.summonHero)
		{			
			heroToShard = true;
			isHave = SummonItemList[revealIndex].heroToShard;
			uid = SummonItemList[revealIndex].summonHero.UID;
			Star = JobTable.getJobById(SummonItemList[revealIndex].summonHero.jobId).activeStar;
			count = SummonItemList[revealIndex].count;
			
			PlayerHeroData heroData = Player.getHeroTable().getHeroData(uid);
			// For a hero whose job config type is 0, the reveal schedule is swapped for
			// SummonHero. This tick still builds its slot before returning.
			if( heroData!=null && heroData.getJobConfig().type==0)
			{
				CancelInvoke("CountDown");
				InvokeRepeating("SummonHero",0.3f,1);
			}
		}
		GameObject Preafb = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.summon,"GoodsPrefab");
		GameObject slot = Instantiate(Preafb);
		TweenPosition tweenPos = slot.GetComponent<TweenPosition>();
		// A single drop goes to oneGrid and tweens from (11, -150). More than one go to tenGrid
		// and tween to a cell worked out from revealIndex.
		if(SummonItemList.Count == 1)
		{
			slot.transform.parent = oneGrid.transform;
			tweenPos.from = new Vector3(11,-150,0);
			oneGrid.GetComponent<UIGrid>().Reposition();
		}else if(SummonItemList.Count > 1)
		{
			slot.transform.parent = tenGrid.transform;
			float offset;
			UIGrid grid = slot.transform.parent.GetComponent<UIGrid>();
			// In the ten-grid, indices below maxPerLine go on row 0 and later ones on row 1. For
			// example, with maxPerLine 5 and cellWidth 100, revealIndex 7 goes to (200, -cellHeight).
			if(revealIndex >= grid.maxPerLine)
			{
				offset = grid.cellHeight;
				tweenPos.to = new Vector3((revealIndex-grid.maxPerLine)*grid.cellWidth, -offset, 0);
			}else{
				offset = 0;
				tweenPos.to = new Vector3(revealIndex*grid.cellWidth, offset, 0);
			}
			tenGrid.GetComponent<UIGrid>().Reposition();
		}
		slot.transform.localScale = new Vector3(1,1,1);
		slot.name = revealIndex.ToString();
		slot.AddComponent<SummonGoods>();
		// Each layer draws one depth above its parent: the slot over this panel, and the detail
		// panel over the slot.
		slot.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;
		
		string GoodsBg = string.Empty;
		string GoodsSprite = string.Empty;
		string GoodsName = string.Empty;
		string discription = string.Empty;
		string SpecialInfoLabel = string.Empty;
		TaskAward taskAward = new TaskAward();
		taskAward.count = SummonItemList[revealIndex].count;
		taskAward.type = SummonItemList[revealIndex].dropType;
		taskAward.heroData = SummonItemList[revealIndex].summonHero;
		taskAward.itemId = SummonItemList[revealIndex].itemId;

		// Each branch adds exactly one itemList entry, which keeps itemList aligned with the slot
		// names.
		if(heroToShard == true)
		{
			PlayerHeroData playerHeroData = Player.getHeroTable().getHeroData(uid);
			GoodsBg = playerHeroData.getQualityBGIconName();
			GoodsSprite = playerHeroData.getIconName();
			GoodsName = playerHeroData.getMobConfig().name;
			discription = playerHeroData.getDescription();
			InitHeroShow(slot.transform, GoodsName, GoodsBg, GoodsSprite, discription, SpecialInfoLabel, revealIndex, Star);
			UITimer.startTimer(200, _=>{
				BSAudio.playUI(Text.getAudioName("summon_hero"));
			});
			slot.GetComponent<SummonGoods>().UpdateUI(GoodsBg, GoodsSprite, GoodsName, SummonItemList[revealIndex].count, Star, taskAward);
		}else{
			ItemConfig item = ItemTable.getItemById(SummonItemList[revealIndex].itemId);
			// An unknown item id gets an empty detail panel, so itemList stays in step with the
			// slot names.
			if(item != null)
			{
				GoodsSprite = UIFunc.getItemIconName(item);
				GoodsBg = string.Empty;
				if(item.itemType == ItemType.CardShard || item.itemType == ItemType.Card)
				{
					GoodsBg = UIFunc.getRareSmallCardFrameName((int)item.itemRare);
				}
				GoodsName = item.name;
				discription = item.discription;
				InitItemShow(slot.transform, item, revealIndex);
				slot.GetComponent<SummonGoods>().UpdateUI(GoodsBg, GoodsSprite, GoodsName, SummonItemList[revealIndex].count, Star, taskAward);
			}
			else
			{
				GameObject blank = new GameObject();
				blank.transform.parent = slot.transform;
				blank.SetActive(false);
				itemList.Add(blank);
			}
			UITimer.startTimer(100, _=>{
				BSAudio.playUI(Text.getAudioName("summon_things"));
			});
		}		
		
		UIEventListener.Get(slot).onPress = OnDropPress;
		
		GoodsList.Add(slot);
		revealIndex++;
	}
	
	/// <summary>
	/// Builds the hidden detail panel for a hero drop. Its have-count label is hidden, its level
	/// reads as 1, and its star count comes from the caller.
	/// </summary>
	private void InitHeroShow(Transform parent, string name, string border, string goodsSprite, string discription, string SpecialInfoLabel, int slotIndex, int star)
	{
		GameObject rePrefab = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.Common,"CommonShowPanel");
		GameObject panel = Instantiate(rePrefab);
		panel.transform.parent = parent;
		panel.transform.localPosition = new Vector3(ItemShowPosX(slotIndex), 0, 0);
		panel.transform.localScale = Vector3.one;
		panel.GetComponent<UIPanel>().depth = parent.transform.GetComponent<UIPanel>().depth + 1;
		UIManager.inst.setSprite(panel.findInChild<UISprite>("CurrentClickObj"), goodsSprite);
		panel.findInChild("GoodsSprite").SetActive(true);
		panel.findInChild<UISprite>("GoodsSprite").spriteName = border;
		panel.findInChild<UILabel>("NameLabel").text = name;
		panel.findInChild<UILabel>("DescriptionLabel").text = discription + SpecialInfoLabel;
		panel.findInChild("HavaCountLabel").SetActive(false);
		panel.findInChild<UILabel>("NeedLvLabel").text = Text.getText("Lv") + "1";

		UIFunc.heroStarShow(panel.findInChild("Grid").transform, star);
		panel.SetActive(false);
		itemList.Add(panel);
	}

	/// <summary>
	/// Adds star stars under parent, repositioning the grid after each; a star of zero or less adds
	/// none.
	/// </summary>
	private void heroStarShow(Transform parent,int star)
	{
		for (int i=0;i<star;i++)
		{
			GameObject rePrefab = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.Common,"StarPrefab");
			GameObject starObj = Instantiate(rePrefab);
			starObj.transform.parent = parent;
			starObj.transform.localScale = new Vector3(1,1,1);
			starObj.transform.localPosition = new Vector3(0,0,0);
			parent.GetComponent<UIGrid>().Reposition();
		}
	}
	
	/// <summary>
	/// Builds the hidden detail panel for an item: icon, rarity frame, rarity-coloured name,
	/// description, owned count and needed level.
	/// </summary>
	private void InitItemShow(Transform parent, ItemConfig itemConfig, int slotIndex)
	{
		GameObject rePrefab = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.Common,"CommonShowPanel");
		GameObject panel = Instantiate(rePrefab);
		panel.transform.parent = parent;
		panel.transform.localPosition = new Vector3(ItemShowPosX(slotIndex),0,0);
		panel.transform.localScale = Vector3.one;
		panel.GetComponent<UIPanel>().depth = parent.transform.GetComponent<UIPanel>().depth + 1;
		UIManager.inst.setSprite(panel.findInChild<UISprite>("CurrentClickObj"), IconTable.getIcon(itemConfig.iconID));
		// Soul stones hide the frame sprite, though its sprite name is still set below.
		if(itemConfig.itemType == ItemType.SoulStone)
		{
			panel.findInChild("GoodsSprite").SetActive(false);
		}
		panel.findInChild<UISprite>("GoodsSprite").spriteName = UIFunc.getRareFrameName((int)itemConfig.itemRare);
		panel.findInChild<UILabel>("NameLabel").text = UIFunc.getItemRareColor(itemConfig.itemRare)+itemConfig.name;
		string discriptionStr =  itemConfig.discription;
		if(itemConfig.itemType == ItemType.Equipment)
		{
			discriptionStr = UIFunc.getItemEffectStr(itemConfig);
		}
		panel.findInChild<UILabel>("DescriptionLabel").text = discriptionStr;
		int haveCount = Player.getbagManager().getCount(itemConfig.Id);
		// The localized strings hold a literal number token, which is replaced by the owned count
		// here and by the item level below.
		panel.findInChild<UILabel>("HavaCountLabel").text = Text.getText("haveCounts").Replace("number",haveCount.ToString());
		panel.findInChild<UILabel>("NeedLvLabel").text = Text.getText("needLevelLabel").Replace("number",itemConfig.itemLevel.ToString());
		panel.SetActive(false);
		
		itemList.Add(panel);
	}
	
	/// <summary>
	/// Slots 3, 4, 8 and 9 place their panel at x -180 in slot space, and all others at 180; a
	/// single drop, slot 0, gets 180.
	/// </summary>
	private int ItemShowPosX( int slotIndex)
	{
		if(slotIndex == 3 || slotIndex == 4 || slotIndex == 8 || slotIndex == 9)
		{
			return -180;
		}
		return 180;
	}
	
	/// <summary>
	/// Parses the slot name back to its index, so a press shows itemList[index] and the release
	/// hides it again; slot "4" maps to itemList[4].
	/// </summary>
	private void OnDropPress(GameObject go, bool pressed)
	{
		int slotIndex = int.Parse(go.name);
		if (pressed)
		{
			itemList[slotIndex].SetActive(true);
		}else
		{
			itemList[slotIndex].SetActive(false);
		}
	}
	
	public void StopHeroPanel(){
		CancelInvoke("SummonHero");
	}
	
	/// <summary>
	/// Cancels its own InvokeRepeating first, so the hero panel opens only once despite the
	/// one-second repeat, and places that panel one depth above this one.
	/// </summary>
	void SummonHero()
	{	
		StopHeroPanel();
		heroPanel.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;
		
		// This object is deactivated, so no reveals continue until the hero panel's OK
		// (SummonHeros) reactivates it and calls Repeating.
		this.gameObject.SetActive(false);
		heroPanel.SetActive(true);
		SummonHeros summonHero = heroPanel.GetComponent<SummonHeros>();
		if(summonHero == null)
			summonHero = heroPanel.AddComponent<SummonHeros>();
		summonHero.summonData = summonData;
		summonHero.UpDateUI(uid, isHave, count, Star);
	}
	
	/// <summary>
	/// Stops pending reveals; drops not yet shown get no slot.
	/// </summary>
	public void OKbtn()
	{	
		CancelInvoke("CountDown");
	}

}

/*
 * Fills one explore-map entry in an NGUI list: its name, the reward icon and count, star progress
 * or a lock overlay for ordinary maps, and a running or finished banner with the assigned hero's
 * icon. UpdateUI is the entry point. It caches the child widgets through getAllPanel before
 * writing to any of them. It then sets bSpecial from the map id, and exploreIng reads that flag to
 * decide whether the reward item stays visible.
 */
using UnityEngine;

//探索信息
public class ExploreEnterInfo : MonoBehaviour {
	UILabel name;
	UILabel odds;
	UILabel going;
	UILabel num;
	GameObject Unlock;
	GameObject Select;
	GameObject item;
	GameObject goingObj;
	UISprite sprite;
	public ExploreInfo info;
	public bool bSpecial;
	//当前选择的地图id
	public int selectMapId;

	/// <summary>
	/// Child widgets are looked up only once; the null check on name turns later calls into no-ops.
	/// </summary>
	void getAllPanel() {
		if (name == null) {
			name = transform.FindChild ("name").GetComponent<UILabel> ();
			odds = transform.FindChild ("odds").GetComponent<UILabel> ();
			going = transform.FindChild ("going").GetComponent<UILabel> ();
			num = transform.FindChild ("item/Label").GetComponent<UILabel> ();
			Unlock = transform.FindChild ("Unlock").gameObject;
			Select = transform.FindChild ("Select").gameObject;
			goingObj = transform.FindChild ("going").gameObject;
			item = transform.FindChild ("item").gameObject;
			border = goingObj.transform.FindChild ("border").GetComponent<UISprite> ();
			icon = goingObj.transform.FindChild ("border/Icon").GetComponent<UISprite> ();
			sprite = transform.FindChild ("item").GetComponent<UISprite> ();
		}
	}
	
	//设置地图信息
	public void UpdateUI(ExploreInfo info,bool show,int selectMapId) {
		this.selectMapId = selectMapId;
		
		// Null when no expedition record exists for this map, which exploreIng handles the same
		// way as an idle map.
		ExploreMapInfo mapInfo = Player.getExploreManager ().getExploreMapInfo (info.mapid);
		

		this.info = info;

		getAllPanel ();
		name.text = info.name;
		
		if (info.award != null) {
			num.text = info.award.count.ToString();
			UIFunc.setItemIconAndBackground(sprite,info.award);
		}
		Unlock.SetActive (false);
		item.SetActive (false);
		// Ids below 100 show star progress and a lock when beyond finalNormalMap (mapid 12 with
		// finalNormalMap 10 is locked). Larger ids are flagged special and show the reward item.
		if (info.mapid < 100) {
			bSpecial = false;
			int stars = Player.getPVEManager ().getMapStars (LevelTypeEnum.IZonesLevelNormal , info.mapid);
			int finalnormalmap = Player.getPVEManager ().finalNormalMap;
			
			if (finalnormalmap < info.mapid) {
				Unlock.SetActive (true);
			}
			// Stars are always shown out of a fixed 18.
			odds.text = Text.getText ("ExploreOdds") + stars + "/18";
		}  else {
			bSpecial = true;
			item.SetActive (true);
			odds.text = string.Empty;
		}
		goingObj.SetActive (false);
		// Must run after bSpecial is set above, because exploreIng reads it to restore the item's
		// visibility.
		exploreIng (mapInfo);
		selcetRefresh (show);
	}


	//探险进行中
	public void exploreIng(ExploreMapInfo mapInfo) {
		if (mapInfo != null) {
			// Running or finished expeditions hide the reward and show the banner. Every other
			// state falls back to bSpecial.
			if (mapInfo.state == ExploreState.Ing || mapInfo.state == ExploreState.Finish) {
				if (mapInfo.state == ExploreState.Ing) {
					going.text = Text.getText ("ExploreIng");
				} else if (mapInfo.state == ExploreState.Finish) {
					going.text = Text.getText ("ExploreEnd");
				}
				item.SetActive (false);
				goingObj.SetActive (true);
				updateExploreHeroIcon (mapInfo.UID);
			} else {
				goingObj.SetActive (false);
				if (bSpecial) {
					item.SetActive (true);
				} else {
					item.SetActive (false);
				}
			}
		} else {
			goingObj.SetActive (false);
			if (bSpecial) {
				item.SetActive (true);
			} else {
				item.SetActive (false);
			}
		}
	}
	
	UISprite border;
	UISprite icon;
	/// <summary>
	/// Sprites change only when the uid resolves to a hero; otherwise the previous icon remains.
	/// </summary>
	void updateExploreHeroIcon (string uid) {
		PlayerHeroData heroData = Player.getHeroTable ().getHeroData (uid);
		if (heroData != null) {
			border.spriteName = HeroDataExtention.getQualityBGIconName(heroData);
			icon.spriteName = HeroDataExtention.getIconName (heroData);
		} 
	}
	
	/// <summary>
	/// UpdateUI passes its show flag here. It can also be called on its own when the selection
	/// moves.
	/// </summary>
	public void selcetRefresh(bool show) {
		Select.SetActive (show);
	}
}

/*
 * Draws one large level node on the map and reacts to clicks on it. Start runs a fixed order: it
 * caches child objects and the star list, hooks the click handler, places the node from level
 * config, and then renders the current state. refreshLevelItem does nothing until initGameObjects
 * has set inited. LevelState picks the plate sprite, path colour and stars, and decides whether
 * the tip effect and hero model are shown. Both of those are created lazily and destroyed on
 * clearing, so repeated refreshes never stack copies.
 */
using UnityEngine;
using System.Collections.Generic;
using gothic.main;

public class BigLevelItem : LevelItem 
{
	const string noPassedLevel = "PVE_Location2_Big";
	const string passedLevel = "PVE_Location1_Big";

	GameObject wayGo;
	GameObject plateGo;
	UISprite plateIcon;
	GameObject decorationGo;
	GameObject checkEffect;

	/// <summary>
	/// Filled once, in starGrid child order; star i is shown when i is below the level's star
	/// count.
	/// </summary>
	List<GameObject> stars = new List<GameObject>();

	UIGrid starGrid;

	GameObject heroModel;
	UILabel occupantNickLabel;

	void Start()
	{
		initGameObjects();
		initEvent ();
		refreshLevelPos();
		refreshLevelItem();
		refreshOccupantNickLabel();
	}

	void initGameObjects()
	{
		wayGo = transform.FindChild("way").gameObject;
		refreshWayGo(wayGo);
		plateGo = transform.FindChild("plate").gameObject;
		plateIcon = transform.FindChild("plate/plateIcon").gameObject.GetComponent<UISprite>();
		decorationGo = transform.FindChild("plate/decoration").gameObject;
		starGrid = transform.FindChild("starGrid").gameObject.GetComponent<UIGrid>();
		occupantNickLabel = transform.FindChild("OccupantNick").GetComponent<UILabel>();
		
		// Counts the children only at init, so stars added to the grid later are never tracked.
		for (int i = 0; i < starGrid.GetChildList().Count; i++) 
		{
			stars.Add(starGrid.GetChild(i).gameObject);
		}
		inited = true;	
	}

	void initEvent()
	{
		UIEventListener.Get (gameObject).onClick = levelItemClick;
	}

	public override void refreshLevelItem()
	{
		if (!inited)
		{
			return;
		}
		refreshLevelStar();
		// Passed and OnTip share the passed sprite and lit path, and only OnTip adds the tip. Any
		// other state leaves the plate and path as they were.
		switch (LevelState) 
		{
		case LevelStateEnum.Passed:
			plateIcon.GetComponent<UISprite>().spriteName = passedLevel;
			wayGo.GetComponent<UISprite>().color = UIFunc.getLevelWayColor(true);
			clearLevelTip();
			break;
		case LevelStateEnum.OnTip:
			plateIcon.GetComponent<UISprite>().spriteName = passedLevel;
			wayGo.GetComponent<UISprite>().color = UIFunc.getLevelWayColor(true);
			showLevelTip();
			break;
		case LevelStateEnum.Locked:
			plateIcon.GetComponent<UISprite>().spriteName = noPassedLevel;
			wayGo.GetComponent<UISprite>().color = UIFunc.getLevelWayColor(false);
			clearLevelTip();
			break;
		default:
			break;
		}
	}

	public override void refreshOccupantNickLabel()
	{
		// The nickname shows only for passed levels that have occupy info, which is looked up
		// twice.
		if(LevelState != LevelStateEnum.Passed)
		{
			occupantNickLabel.gameObject.SetActive(false);
			return;
		}

		if(Player.getOccupyDataManager().getLevelOccupyInfo(levelId) == null)
		{
			occupantNickLabel.gameObject.SetActive(false);
		}
		else
		{
			occupantNickLabel.gameObject.SetActive(true);
			occupantNickLabel.text = Player.getOccupyDataManager().getLevelOccupyInfo(levelId).occupantNick;
		}
		
	}

	public override void showLevelTip()
	{
		// The null check keeps a single effect. The elite flag is read only when the effect is
		// created, so it goes stale until clearLevelTip runs.
		if (checkEffect == null)
		{
			if (BattleUIMgr.instance.isElite)
			{
				checkEffect = EffectTable.instantiatePrefab(EffectTable.UI_Jingyingguanka);
			}
			else
			{
				checkEffect = EffectTable.instantiatePrefab(EffectTable.UI_Putongguanka);
			}
			checkEffect.transform.parent = plateGo.transform;
			UIManager.inst.processUIEffectOrder(checkEffect, plateGo, true);
			// Reset after parenting so the effect sits at the plate centre at unit scale.
			checkEffect.transform.localPosition = Vector3.zero;
			checkEffect.transform.localScale = Vector3.one;
		}
		addHeroModle();
	}

	private void clearLevelTip()
	{
		if (checkEffect != null)
		{ 
			Destroy(checkEffect);
			checkEffect = null;
		}
		if(heroModel != null)
		{
			Destroy(heroModel);
			heroModel = null;
		}
	}

	void addHeroModle()
	{
		// Only one model exists per item; clearLevelTip destroys it.
		if(heroModel != null)
			return;
		MobConfig mobConfig = MobTable.getMobById(LevelTable.getLevelConfig(levelId).coverMob0);
		int jobId = mobConfig.jobId;
		// Falls back to the prefab for job 33 when the mob's job has none.
		if(HeroResource.getHeroPrefeb(jobId) == null)
		{
			heroModel = GameObject.Instantiate(HeroResource.getHeroPrefeb(33));
		}
		else
		{
			heroModel = GameObject.Instantiate(HeroResource.getHeroPrefeb(jobId));
		}
		
		heroModel.transform.parent = plateGo.transform;
		heroModel.transform.localPosition = new Vector3(0,0,-300);
		heroModel.transform.localScale = new Vector3(450,450,450);
		heroModel.transform.localRotation = new Quaternion(0,-180,0,0);
		heroModel.layer=5;

		heroModel.AddComponent<LevelHeroPlay>().levelId = levelId;

		// Drops any CharacterController so the model is only shown on the plate.
		CharacterController cc = heroModel.GetComponent<CharacterController>();
		GameObject.Destroy(cc);
		
		// Only direct children get the layer; deeper descendants keep their own.
		foreach(Transform tf in heroModel.transform)
		{
			tf.gameObject.layer=5;
		}		
	}

	public override void levelItemClick(GameObject go)
	{
		// For example, if the next level id is 105, elite 10105 is rejected and 10104 goes on.
		if (isElite && (levelId - 10000) >= LevelTable.getNextIZoneLevelId(Player.getPVEManager().finalNormalLevel))
		{
			///tips: 先挑战相应的普通世界关卡
            string tipstr = Text.getText("CorrespondingLevel");
            UIManager.inst.getView<CommonTipView>().newTip(tipstr, null, Vector3.zero, 1f, true);
			return;
		}

		// For unopened levels, the tip depends on whether the config needs a higher player level
		// than the current one.
		if(!Player.getPVEManager().islLevelOpen(levelId))
		{
			LevelConfig levelConfig = LevelTable.getLevelConfig(levelId);
			if(levelConfig != null && levelConfig.level > Player.getPlayBaseInfo().lv)
			{
				string tipstr = string.Format(Text.getText("LevelTooLow"), levelConfig.level);
				UIManager.inst.getView<CommonTipView>().newTip(tipstr, null, Vector3.zero, 1f, true);
			}
			else
			{
                string tipstr = Text.getText("CannotForward");
                UIManager.inst.getView<CommonTipView>().newTip(tipstr, null, Vector3.zero, 1f, true);
			}
			return;
		}

		switch (LevelState) 
		{
		case LevelStateEnum.Locked:
			{
				///tips: 前一关卡尚未战胜
				string tipStr = Text.getText("BeForeLevel");
				UIManager.inst.getView<CommonTipView>().newTip(tipStr, null, Vector3.zero, 1f, true);
			}
			break;
		case LevelStateEnum.Passed:
		case LevelStateEnum.OnTip:
			BattleUIMgr.instance.openBattleInfoPanel(levelId);
			break;
		default:
			break;
		}
	}

	void refreshLevelPos()
	{
		// Placed from posLevelId, not levelId. A missing config leaves every position untouched.
		var level = LevelTable.getLevelConfig(posLevelId);
		if(level != null)
		{
			transform.localPosition = level.position;
			// Adds -10 on z after the config position.
			transform.localPosition += new Vector3(0,0,-10);
			plateGo.transform.localPosition = Vector3.zero;
			wayGo.transform.localPosition = level.wayposition;
			// The Vector2 becomes (0,-20,0).
			starGrid.transform.localPosition = Vector2.down*20;
		}
	}

	void refreshLevelStar()
	{
		// OnTip and Locked hide the decoration and all stars and return before any star data is
		// read.
		switch (LevelState) 
		{
		case LevelStateEnum.OnTip:
		case LevelStateEnum.Locked:
			decorationGo.gameObject.SetActive(false);
			for (int i = 0; i < stars.Count; i++) 
			{
				stars[i].SetActive(false);
			}
			return;
		case LevelStateEnum.Passed:
			decorationGo.gameObject.SetActive(true);
			break;
		default:
			break;
		}

		var info = Player.getPVEManager().getLevelInfo(levelId);
		if(info == null)
		{
			return;
		}
		for (int i = 0; i < stars.Count; i++) 
		{
			// For example, with 3 stars and info.star 2, the first two are shown.
			stars[i].SetActive(i < info.star);
		}
		// Lays out the active stars again after the visibility changes.
		starGrid.Reposition();
	}
}

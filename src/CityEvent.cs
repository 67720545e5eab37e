/*
 * Lets a city building react to touches and open its feature screen. Every instance subscribes to
 * the same shared hover, down and up detectors on CityManager.Instance.cityTouch, and each one
 * checks whether the event's Selection is its own GameObject. A press on the building turns on a
 * rim highlight and marks it pressed. A release on the same building plays a sound, unsubscribes,
 * and asks cityTouch to move the camera here. openBuildingUI then opens the matching view and
 * subscribes again. A second finger, covering UI, or hovering elsewhere cancels the press.
 */
using UnityEngine;

public class CityEvent : MonoBehaviour
{
    /// <summary>
    /// Cached CityBuilding from the same GameObject; when it is null, playAudio and openBuildingUI
    /// return early.
    /// </summary>
    CityBuilding building;
    /// <summary>
    /// Guard so the three handlers are added at most once and removed only after being added, which
    /// lets registEvent be called from Start, OnEnable and openBuildingUI without duplicate
    /// subscriptions.
    /// </summary>
    bool bRgistEvent = false;

    void Start()
    {

        building = GetComponent<CityBuilding>();
        isFingerDown = false;
        isHighlight = false;
        // Unity runs OnEnable before Start, so this call normally finds bRgistEvent already true
        // and adds nothing.
        OnEnable();
    }

    private void registEvent()
    {
        if (bRgistEvent == false)
        {
            // The flag is set before the null checks, so a detector that is null now is not
            // subscribed by a later call while the flag stays true.
            bRgistEvent = true;
            if (CityManager.Instance.cityTouch.fingerHoverDetector != null)
                CityManager.Instance.cityTouch.fingerHoverDetector.OnFingerHover += OnFingerHover;
            if (CityManager.Instance.cityTouch.fingerDownDetector != null)
                CityManager.Instance.cityTouch.fingerDownDetector.OnFingerDown += OnFingerDown;
            if (CityManager.Instance.cityTouch.fingerUpDetector != null)
                CityManager.Instance.cityTouch.fingerUpDetector.OnFingerUp += OnFingerUp;
        }
    }
    private void unRegistEvent()
    {
        if (bRgistEvent == true)
        {
            // Clearing the flag first lets a later registEvent, such as the one at the end of
            // openBuildingUI, subscribe again.
            bRgistEvent = false;
            // A null detector is passed over, as in registEvent.
            if (CityManager.Instance != null && CityManager.Instance.cityTouch != null)
            {
                if (CityManager.Instance.cityTouch.fingerHoverDetector != null)
                    CityManager.Instance.cityTouch.fingerHoverDetector.OnFingerHover -= OnFingerHover;
                if (CityManager.Instance.cityTouch.fingerDownDetector != null)
                    CityManager.Instance.cityTouch.fingerDownDetector.OnFingerDown -= OnFingerDown;
                if (CityManager.Instance.cityTouch.fingerUpDetector != null)
                    CityManager.Instance.cityTouch.fingerUpDetector.OnFingerUp -= OnFingerUp;
            }
        }
    }
    void OnEnable()
    {
        registEvent();
    }

    void OnDisable()
    {
        unRegistEvent();
    }

    void OnDestroy()
    {
        // Unity also calls OnDisable before OnDestroy; the bRgistEvent flag makes the second
        // unsubscribe a no-op.
        OnDisable();
    }

    /// <summary>
    /// True only between a press that selected this building and the matching release; hovering
    /// elsewhere, a second touch or a highlight reset clears it, so a click needs both press and
    /// release on this object.
    /// </summary>
    bool isFingerDown;
    /// <summary>
    /// Last applied rim state; the early return in highlightSwitch on an unchanged state also stops
    /// the calls between buildings from bouncing back and forth.
    /// </summary>
    bool isHighlight;

    public Color highlightColor;

    public void highlightSwitch(bool bOn)
    {
        if (isHighlight == bOn)
            return;
        // Linear search of buildingInfoList for the entry whose obj is this GameObject, so the
        // renderers below belong to this building and its children.
        BuildingInfo buildingInfo = null;
        for (int i = 0; i < CityManager.Instance.buildingInfoList.Count; i++)
        {
            if (CityManager.Instance.buildingInfoList[i].obj == gameObject)
            {
                buildingInfo = CityManager.Instance.buildingInfoList[i];
                break;
            }
        }


        if (bOn == true)
        {                      
            // Turning on sets the shader float "_Rim" to 0.6 on every material of every
            // MeshRenderer and SkinnedMeshRenderer under the building; the off branch sets it back
            // to 0.
            MeshRenderer[] meshRenderer = buildingInfo.obj.GetComponentsInChildren<MeshRenderer>();           

            for (int i = 0; i < meshRenderer.Length; i++)
            {               
                for (int j = 0; j < meshRenderer[i].materials.Length; j++)
                {
                    meshRenderer[i].materials[j].SetFloat("_Rim", 0.6f);                  
                }

            }
            SkinnedMeshRenderer[] skinnedMeshRenderer = buildingInfo.obj.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < skinnedMeshRenderer.Length; i++)
            {
                for (int j = 0; j < skinnedMeshRenderer[i].materials.Length; j++)
                {
                    skinnedMeshRenderer[i].materials[j].SetFloat("_Rim", 0.6f);
                }

            }

            // Switches every other listed building that has a CityEvent off, so at most one of
            // them stays highlighted. For example, with A lit, pressing B runs
            // A.highlightSwitch(false), which clears A's rim.
            for (int i = 0; i < CityManager.Instance.buildingInfoList.Count; i++)
            {
                if (CityManager.Instance.buildingInfoList[i].obj != gameObject)
                {
                    CityEvent cityevent = CityManager.Instance.buildingInfoList[i].obj.GetComponent<CityEvent>();
                    if (cityevent != null)
                    {
                        CityManager.Instance.buildingInfoList[i].obj.GetComponent<CityEvent>().highlightSwitch(!bOn);
                        // The layer is reset to Default even for buildings already off, whose
                        // highlightSwitch call returned early.
                        UnityUtil.SetLayerRecursively(CityManager.Instance.buildingInfoList[i].obj, LayerMask.NameToLayer("Default"));
                    }
                }
            }
        }
        else
        {
            MeshRenderer[] meshRenderer = buildingInfo.obj.GetComponentsInChildren<MeshRenderer>();

            for (int i = 0; i < meshRenderer.Length; i++)
            {
                for (int j = 0; j < meshRenderer[i].materials.Length; j++)
                {
                    meshRenderer[i].materials[j].SetFloat("_Rim", 0f);
                }

            }
            SkinnedMeshRenderer[] skinnedMeshRenderer = buildingInfo.obj.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < skinnedMeshRenderer.Length; i++)
            {
                for (int j = 0; j < skinnedMeshRenderer[i].materials.Length; j++)
                {
                    skinnedMeshRenderer[i].materials[j].SetFloat("_Rim", 0f);
                }

            }
            UnityUtil.SetLayerRecursively(gameObject, LayerMask.NameToLayer("Default"));

        }
        isHighlight = bOn;
    }



    /// <summary>
    /// With more than one touch it cancels any highlight and press and returns false so the caller
    /// drops the event; two-finger gestures therefore never click a building.
    /// </summary>
    private bool oneTouchs()
    {
        if (FingerGestures.Touches.Count > 1)
        {
            highlightSwitch(false);
            isFingerDown = false;
            return false;
        }

        return true;
    }

    public void OnFingerHover(FingerHoverEvent e)
    {
        // Pointer over UI, or another view above the main UI, cancels the press and highlight.
        if (UIManager.isOverUI(e.Position) || !UIManager.inst.isMainUITop())
        {
            highlightSwitch(false);
            isFingerDown = false;
            return;
        }

        if (!oneTouchs())
            return;
        // Hovering this building leaves its state unchanged; only hovering another object cancels.
        if (e.Selection == gameObject)
        {

            
        }
        else
        {
            highlightSwitch(false);
            isFingerDown = false;
        }


    }

    public void OnFingerDown(FingerDownEvent e)
    {
        // Unlike hover, a press over UI is ignored without clearing the current state.
        if (UIManager.isOverUI(e.Position) || !UIManager.inst.isMainUITop())
        {
            return;
        }

        if (!oneTouchs())
            return;

        if (e.Selection == gameObject)
        {
            highlightSwitch(true);
            isFingerDown = true;
        }
    }

    public void OnFingerUp(FingerUpEvent e)
    {
        if (UIManager.isOverUI(e.Position) || !UIManager.inst.isMainUITop())
        {
            return;
        }

        if (!oneTouchs())
            return;

        // Requires the earlier press on this building, so a drag that starts elsewhere and ends
        // here does not count as a click.
        if (e.Selection == gameObject && isFingerDown)
        {
            highlightSwitch(false);
            isFingerDown = false;

            clickBuildingUI();
        }



    }

    SpecialFbManager specialFbManager;   



    

    public void clickBuildingUI()
    {
        specialFbManager = Player.getSpecialFbManager();
        // Unsubscribes so this building ignores touches while the camera moves; openBuildingUI
        // subscribes again when it finishes. The sound plays before the camera move starts.
        unRegistEvent();


        playAudio();

        CityManager.Instance.cityTouch.moveCameraToBuilding(this);
        
    }
 
    private void playAudio()
    {
        if(building == null)
        {
            return;
        }
        // Maps the building type to an audio key resolved through Text.getAudioName; TourMall,
        // BlackMall, Guild, Market and unlisted types play nothing, and Pvp and GodsTower share
        // "building_pvp".
        switch (building.BuildingType)
        {
            case BuildingEnum.NormalMall:
                BSAudio.playUI(Text.getAudioName("building_market"));
                break;
            case BuildingEnum.TourMall:                
                break;
            case BuildingEnum.BlackMall:              
                break;
            case BuildingEnum.Gate:
                BSAudio.playUI(Text.getAudioName("building_pve"));
                break;
            case BuildingEnum.Enchant:
                BSAudio.playUI(Text.getAudioName("building_enchant"));
                break;
            case BuildingEnum.BattleTree:
                BSAudio.playUI(Text.getAudioName("building_battletree"));
                break;
            case BuildingEnum.Dungeons:
                BSAudio.playUI(Text.getAudioName("building_dungeons"));
                break;
            case BuildingEnum.HeroTrial:
                BSAudio.playUI(Text.getAudioName("building_trial"));
                break;
            case BuildingEnum.Mail:
                BSAudio.playUI(Text.getAudioName("building_mailbox"));
                break;
            case BuildingEnum.Pvp:
                BSAudio.playUI(Text.getAudioName("building_pvp"));
                break;
            case BuildingEnum.Summon:
                BSAudio.playUI(Text.getAudioName("building_summon"));
                break;
            case BuildingEnum.AlienBattle:
                BSAudio.playUI(Text.getAudioName("building_universe"));
                break;
            case BuildingEnum.GodsTower:
                BSAudio.playUI(Text.getAudioName("building_pvp"));
                break;
            case BuildingEnum.Guild:                
                break;
            case BuildingEnum.Market:
                break;
            default:

                break;
        }
    }
    public bool openBuildingUI()
    {
        if (building == null)
        {
            return false;
        }
        // Stays true unless a locked-module tip or a not-available tip is shown; cases that open
        // nothing, such as TourMall and BlackMall, still return true.
        bool currentViewOpened = true;
        switch (building.BuildingType)
        {
            case BuildingEnum.NormalMall:

                ShopUitl.openShopPanelByType(MallTypeEnum.discountMall);

                break;
            case BuildingEnum.TourMall:


              
                break;
            case BuildingEnum.BlackMall:               
                break;
            case BuildingEnum.Gate:             
                BattleUIMgr.GotoDefault();
                break;
            case BuildingEnum.Enchant:
                // Each gated case follows the same pattern: if PlayerModule.isModuleUnlock fails
                // for the module id, unlockTip is shown for the same id and the result becomes
                // false. NormalMall, Gate and Summon have no such check.
                if (PlayerModule.isModuleUnlock(2009))
                {
                    UIManager.inst.openView<CardUIManager>();
                }
                else
                {
                    currentViewOpened = false;
                    PlayerModule.unlockTip(2009);
                }
                break;
            case BuildingEnum.BattleTree:
                if (PlayerModule.isModuleUnlock(1004))
                {
                    UIManager.inst.openView<AofUIManager>();
                }
                else
                {
                    currentViewOpened = false;
                    PlayerModule.unlockTip(1004);
                }
                break;
            case BuildingEnum.Dungeons:

                if (PlayerModule.isModuleUnlock(1003))
                {
                    UIManager.inst.openView<DungeonUIManager>();
                }
                else
                {
                    currentViewOpened = false;
                    PlayerModule.unlockTip(1003);
                }
              
                break;
            case BuildingEnum.HeroTrial:
                if (PlayerModule.isModuleUnlock(1005))
                {
                    UIManager.inst.openView<HeroTrialUIManager>();
                }
                else
                {
                    currentViewOpened = false;
                    PlayerModule.unlockTip(1005);
                }
                break;
            case BuildingEnum.Mail:
                if (PlayerModule.isModuleUnlock(2003))
                {
                    UIManager.inst.openView<EmailUIManager>();
                }
                else
                {
                    currentViewOpened = false;
                    PlayerModule.unlockTip(2003);
                }
                break;
            case BuildingEnum.Pvp:


                if (!PlayerModule.isModuleUnlock(1007))
                {
                    currentViewOpened = false;
                    PlayerModule.unlockTip(1007);
                }
                else
                {
                    UIManager.inst.openView<PvpData>();
                }
               
              
                break;
            case BuildingEnum.Summon:

                UIManager.inst.openView<SummonData>();

                break;
            case BuildingEnum.AlienBattle:

                if (!PlayerModule.isModuleUnlock(1008))
                {
                    currentViewOpened = false;
                    PlayerModule.unlockTip(1008);
                }
                else
                {
                    UIManager.inst.openView<AstralSpecialData>();
                }


                break;
            case BuildingEnum.GodsTower:
                currentViewOpened = false;
                // GodsTower always shows the CommonTipView tip for text key "commonUnOpened" and
                // reports that no view opened.
                UIManager.inst.getView<CommonTipView>().newTip(Text.getText("commonUnOpened"), 1.0f, true);
                break;
            case BuildingEnum.Guild:

                // guildId is read before the unlock check. With the module unlocked, a value of 0
                // opens AddScriptForGetGuildUI, and any other value opens MyGuildUI.
                int guildId = Player.getPlayBaseInfo().guildId;


                if (!PlayerModule.isModuleUnlock(2001))
                {
                    currentViewOpened = false;
                    PlayerModule.unlockTip(2001);
                }
                else if (guildId==0)
                {
                    UIManager.inst.openView<AddScriptForGetGuildUI>();
                }
                else
                {
                    UIManager.inst.openView<MyGuildUI>();
                }



                break;
            default:

                // Any type without its own case shows a fixed tip text and returns false.
                currentViewOpened = false;
                UIManager.inst.getView<CommonTipView>().newTip("尚未合入", 1.0f, true);
                break;
        }

        // Runs for every building type and restores the handlers removed in clickBuildingUI; the
        // early return when building is null skips it, so they stay removed in that case.
        registEvent();
        return currentViewOpened;

    }   
}

/*
 * Drives the world boss battle overlay: stacked tier health bars for the body, single bars for the
 * left and right arms, a part-switch control, a revive countdown with its cost, and the rank view.
 * Awake caches widgets by child path, sets the static Instance and subscribes gameEventReceive to
 * the game event bus. OnEnable and OnDisable attach and detach the manager's revive, end and kill
 * listeners. Bus events bind targets, whose HPListener callbacks then animate the bars through
 * InvokeRepeating drains. Part selection runs through getWorldBossTargetByPart and ends in a
 * TapTarget input, while prePart, the init flags and the bound target fields are shared state
 * across all of these paths.
 */
using UnityEngine;
using System.Collections.Generic;
public class WorldBossPanel : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; the static showWorldBossHP and the clear methods reach the panel only through
	/// this field, so they assume a single panel that has already woken.
	/// </summary>
	public static WorldBossPanel Instance;
	
	private UISlider worldBoss;
	private UISlider worldBossLeft;
	private UISlider worldBossRight;
	/// <summary>
	/// Bound targets whose HPListener feeds the bars; each is null when no part is bound, and the
	/// clear methods unsubscribe and null it before a new target is stored.
	/// </summary>
	private IBriefTarget worldBossTarget;
	private IBriefTarget worldBossLeftTarget;
	private IBriefTarget worldBossRightTarget;
    //二阶血
    private UISprite    red;
    /// <summary>
    /// One sprite per health tier, red for tier 1 up through purple for tier 5; sprites above the
    /// current tier are hidden so lower colours show beneath.
    /// </summary>
    private UISprite   yellow;
    private UISprite    green;
    private UISprite    blue;
    private UISprite   purple;
	private UISprite worldBossHead;
    /// <summary>
    /// A copy of the current tier sprite drawn one depth below it, made visible during a drain of
    /// the body bar.
    /// </summary>
    private UISprite HealthBottom;

	private UILabel worldBossSwitchBtn;
    private UILabel worldBossBodyHealthNum;
    private GameObject worldBossBodySelect;
	private GameObject worldBossLeftSelect;
	private GameObject worldBossRightSelect;
    private UISprite worldBossLeftBuff;
    private UISprite worldBossRightBuff;

    private GameObject resurgenceObj;
    private UILabel resurgenceDesc;
    private UILabel resurgenceTime;
    private UILabel resurgenceBtnDesc;
    private UILabel resurgenceDiamondNum;

    private WorldBossManager manager;
    private GameObject WorldBossRank; //世界Boss排名

    /// <summary>
    /// Starts at the configured tier count, so the first body update compares against the top tier.
    /// </summary>
    private int preTier = FormulaTable.g_WorldBossHealthTier;

    private bool worldBossResurgenceTimeFlag = false;

    /// <summary>
    /// Seconds left on the revive countdown; Update decreases it only while the flag above is true.
    /// </summary>
    public static float worldBossResurgenceTime = 0;

    /// <summary>
    /// Value at which the running body drain stops.
    /// </summary>
    private float worldBossSliderValue = 0;



    /// <summary>
    /// Cleared on WorldBossTeamDie and sent with every WorldBossResurgence event; nothing in this
    /// class sets it back to true.
    /// </summary>
    public bool bWorldBossBegin = true;

	private GameObject startTipObject;




	private float worldBossLSliderValue = 0;
	private float worldBossRSliderValue = 0;

	/// <summary>
	/// Last part returned by getWorldBossTargetByPart; NONE until the first selection, and
	/// re-tapped after a revive.
	/// </summary>
	private WorldBossPart prePart = WorldBossPart.NONE;

	/// <summary>
	/// Fraction of the current tier still filled, kept in the range above 0 up to 1.
	/// </summary>
	private float worldBossSlider = 1;

	/// <summary>
	/// While true, the next value for that bar is set at once with no drain; SetWorldBossHP sets
	/// all three back to true.
	/// </summary>
	private bool initWorldBossHP = true;
	private bool initWorldBossLHP = true;
	private bool initWorldBossRHP = true;

	/// <summary>
	/// Serves as both the InvokeRepeating period in seconds and, halved, the amount each tick
	/// removes: 0.0025 every 0.005 s, nominally half a bar per second.
	/// </summary>
	private float frameNum = 0.005f;

	/// <summary>
	/// Index of the part the next switch requests; starting at 1 makes the first press request the
	/// part cast from 1.
	/// </summary>
	private int WorldBossSelect = 1; 
	void Awake ()
	{
		Instance = this;

		// Every lookup below uses a fixed path under this object, so renaming a child in the
		// prefab breaks the matching field.
		UIUtil uiutil = new UIUtil (gameObject);
		manager = Player.getWorldBossManager();

		worldBoss = uiutil.getComponent<UISlider> ("WorldBossHp/Body");
		worldBossLeft = uiutil.getComponent<UISlider> ("WorldBossHp/Left");
		worldBossRight = uiutil.getComponent<UISlider> ("WorldBossHp/Right");

		worldBossHead = uiutil.getComponent<UISprite>("WorldBossHp/BossHead");
        worldBossSwitchBtn = uiutil.getComponent<UILabel>("WorldBossHp/switchbutton/Label");

		worldBossBodySelect = uiutil.getGameObject ("WorldBossHp/Body/select");
		worldBossLeftSelect = uiutil.getGameObject ("WorldBossHp/Left/select");
		worldBossRightSelect = uiutil.getGameObject ("WorldBossHp/Right/select");
        worldBossBodyHealthNum = uiutil.getComponent<UILabel>("WorldBossHp/Body/Num");
        worldBossLeftBuff = uiutil.getComponent<UISprite>("WorldBossHp/Left/buff");
        worldBossRightBuff = uiutil.getComponent<UISprite>("WorldBossHp/Right/buff");

        resurgenceObj = uiutil.getGameObject("WorldBoss/LeftTime");
        resurgenceDesc = uiutil.getComponent<UILabel>("WorldBoss/LeftTime/Label");
        resurgenceDesc.text = Text.getText("WorldBossrResurgenceTime");
        resurgenceTime = uiutil.getComponent<UILabel>("WorldBoss/LeftTime/time");
        resurgenceDiamondNum = uiutil.getComponent<UILabel>("WorldBoss/LeftTime/resurgence/num");
        resurgenceBtnDesc = uiutil.getComponent<UILabel>("WorldBoss/LeftTime/resurgence/Label");
        resurgenceBtnDesc.text = Text.getText("WorldBossrResurgence");

        WorldBossRank = uiutil.getGameObject("WorldBossRank");
        // updateBoosDead later reaches this component through WorldBossRankUIManager.Instance.
        WorldBossRank.AddComponent<WorldBossRankUIManager>();


        red = uiutil.getComponent<UISprite>("WorldBossHp/Body/Red");
        yellow = uiutil.getComponent<UISprite>("WorldBossHp/Body/Yellow");
        green = uiutil.getComponent<UISprite>("WorldBossHp/Body/Green");
        blue = uiutil.getComponent<UISprite>("WorldBossHp/Body/Blue");
        purple = uiutil.getComponent<UISprite>("WorldBossHp/Body/Purple");
        HealthBottom = uiutil.getComponent<UISprite>("WorldBossHp/Body/HealthBottom");

		startTipObject = GoUtil.child (gameObject, "StartTip/Common");

        WorldBossRank.SetActive(true);

		// This bus subscription is made once here, unlike the manager listeners, which follow the
		// enabled state.
		PlayerGame.getCurrentGame().getEventBus().eventListener += gameEventReceive;
	}
	void OnEnable() 
    {
        // These subscriptions are mirrored one for one in OnDisable; an unmatched pair would make
        // the callback fire twice after the panel is re-enabled.
        Player.getWorldBossManager().ReviveListener += ResurgenceCallBack; //复活响应回调执行

		Player.getWorldBossManager().WorldBossEndListener += updateBoosDead;
        Player.getWorldBossManager().WorldBossEndListener += WorldBossEnd;

        Player.getWorldBossManager().BossKillListener +=	WorldBossKill;
    }

    void OnDisable()
    {
        Player.getWorldBossManager().ReviveListener -= ResurgenceCallBack; //复活响应回调执行
        Player.getWorldBossManager().WorldBossEndListener -= updateBoosDead;
        Player.getWorldBossManager().WorldBossEndListener -= WorldBossEnd;
		Player.getWorldBossManager().BossKillListener -= WorldBossKill;
        StopAllCoroutines();//停止了所有的协程
    }

	void Update()
	{
        // Counts the revive timer down each frame. Once it reaches zero the flag is cleared first,
        // so the timeout is reported only once; the label shows truncated whole seconds, so 2.7
        // shows "2".
        if (worldBossResurgenceTimeFlag)
        {
            worldBossResurgenceTime -= Time.deltaTime;
            if (worldBossResurgenceTime <= 0)
            {
                worldBossResurgenceTimeFlag = false;
                ResurgenceCallBackTimeOut();
            }
            resurgenceTime.text = ((int)worldBossResurgenceTime).ToString();
        }
 		
	}

    private void setWorldBossHPValue(float vaue)
    {
        // The passed value is ignored; the tier and fraction are recomputed from raw health.
        if (!worldBossTarget.Alive)
        {
            return;
        }

        int health = worldBossTarget.getHealth();
        int maxHealth = worldBossTarget.getMaxHealth();

        int tierCount = FormulaTable.g_WorldBossHealthTier;
        float tierHealth = maxHealth / (float)tierCount;
        // Example: maxHealth 1000 with 5 tiers gives tierHealth 200; health 450 gives 2.25 tiers
        // left, nowTier 3 and a bar fraction of 0.25.
        int nowTier = (int)(health / tierHealth) + 1;
        if (nowTier > tierCount)
        {
            nowTier = tierCount;
        }

        float tiersLeft = health / tierHealth;
        int fullTiers = (int)(health / tierHealth);

        worldBossSlider = tiersLeft - fullTiers;
        // An exact tier boundary leaves a fraction of 0, which is shown as a full bar: at health
        // 1000, nowTier 6 is clamped to 5 and the fraction becomes 1.
        if (worldBossSlider == 0)
        {
            worldBossSlider = 1;
        }else if (worldBossSlider > 1)
        {
            worldBossSlider = 1;
        }

        // In the same tier the bar drains to the new fraction. On a tier change the old tier is
        // drained to 0 instead, and the next HP update, which then compares equal to preTier,
        // refills the lower tier and drains it. Updates that arrive while a drain is running are
        // skipped, but preTier still advances.
        if (initWorldBossHP || preTier == nowTier)
        {
            if (!IsInvoking("worldBossSliderChange"))
            {
                WorldBossHPAction(worldBossSlider, nowTier);
            }
        }
        else
        {
            if (!IsInvoking("worldBossSliderChange"))
            {
                WorldBossHPAction(0, preTier);
            }
        }


        preTier = nowTier;
    }

    private void WorldBossHPAction(float SliderValue, int nowTier)
    {

        // All sprites are enabled first so that the switch below only has to turn off the tiers
        // above the current one.
        red.enabled = true;
        yellow.enabled = true;
        green.enabled = true;
        blue.enabled = true;
        purple.enabled = true;

        worldBossBodyHealthNum.text = Text.getText("X") + nowTier.ToString();
        if (nowTier == 1)
        {
            // At tier 1 the multiplier label is hidden because there is no stacked tier left.
            worldBossBodyHealthNum.enabled = false;
        }else
        {
            worldBossBodyHealthNum.enabled = true;
        }

        UISprite tierSprite;
        switch (nowTier){
            case 1:
                purple.enabled = false;
                blue.enabled = false;
                green.enabled = false;
                yellow.enabled = false;
                worldBoss.foregroundWidget = red;
                tierSprite = red;
                break;
            case 2:
                purple.enabled = false;
                blue.enabled = false;
                green.enabled = false;
                worldBoss.foregroundWidget = yellow;
                tierSprite = yellow;
                break;
            case 3:
                purple.enabled = false;
                blue.enabled = false;
                worldBoss.foregroundWidget = green;
                tierSprite = green;
                break;
            case 4:
                purple.enabled = false;
                worldBoss.foregroundWidget = blue;
                tierSprite = blue;
                break;
            case 5:
                worldBoss.foregroundWidget = purple;
                tierSprite = purple;
                break;
            // Tiers outside 1 to 5 leave every sprite on and the foreground unchanged, using
            // purple only as the bottom reference.
            default:
                tierSprite = purple;
                break;
        }

        // After an old tier has drained to 0, the new lower tier starts full so its drain begins
        // at 1; at tier 1 an empty bar stays empty.
        if (nowTier != 1 && worldBoss.value <= 0)
        {
            worldBoss.value = 1;
        }

        // Animated path: HealthBottom copies the tier sprite and a repeating drain starts at once.
        // Initial path: the value is set directly, the drain overlay stays hidden and the init
        // flag is cleared.
        if (!initWorldBossHP)
        {
            setWorldBossHealthBottom(tierSprite);
            HealthBottom.enabled = true;

            worldBossSliderValue = SliderValue;
            HealthBottom.alpha = 1;
            InvokeRepeating("worldBossSliderChange", 0, frameNum);
        }
        else
        {
            HealthBottom.enabled = false;
            worldBoss.value = SliderValue;
            initWorldBossHP = false;

            setWorldBossHealthBottom(tierSprite);
        }
    }


    private void worldBossSliderChange()
    {
        // The drain only moves the bar down: if the target is above the current value, the first
        // tick already satisfies the check and the bar jumps to the target.
        worldBoss.value -= frameNum / 2;
        HealthBottom.alpha = 0.5f;
        if (worldBoss.value <= worldBossSliderValue)
        {
            worldBoss.value = worldBossSliderValue;
            HealthBottom.alpha = 0;
            CancelInvoke("worldBossSliderChange");
        }
    }


    private void setWorldBossHealthBottom(UISprite sprite)
    {
        // Copying the fill amount and sitting one depth lower keeps the overlay aligned directly
        // beneath the tier sprite.
        HealthBottom.spriteName = sprite.spriteName;
        HealthBottom.fillAmount = sprite.fillAmount;
        HealthBottom.depth = sprite.depth - 1;
    }


	/// <summary>
	/// Same flow as the body bar without tiers: the normalized value is the target, and the first
	/// value after a bind is applied directly.
	/// </summary>
	private void setWorldBossArmLHPValue (float vaue)
	{
		if(!worldBossLeftTarget.Alive)
		{
			return;
		}
		worldBossLSliderValue = vaue;
		if(!initWorldBossLHP)
		{
			InvokeRepeating("worldBossLSliderChange",0,frameNum);
		}
		else
		{
			initWorldBossLHP = false;
			worldBossLeft.value = vaue;
		}
	}
	/// <summary>
	/// Each tick removes frameNum/2, then clamps the bar to the target and cancels itself.
	/// </summary>
	private void worldBossLSliderChange()
	{
		worldBossLeft.value -= frameNum/2;
		if(worldBossLeft.value <= worldBossLSliderValue)
		{
			worldBossLeft.value = worldBossLSliderValue;
			CancelInvoke("worldBossLSliderChange");
		}
	}
	private void setWorldBossArmRHPValue (float vaue)
	{
		if(!worldBossRightTarget.Alive)
		{
			return;
		}
		worldBossRSliderValue = vaue;
		if(!initWorldBossRHP)
		{
			InvokeRepeating("worldBossRSliderChange",0,frameNum);
		}
		else
		{
			initWorldBossRHP = false;
			worldBossRight.value = vaue;
		}
	}
	private void worldBossRSliderChange()
	{
		worldBossRight.value -= frameNum/2;
		if(worldBossRight.value <= worldBossRSliderValue)
		{
			worldBossRight.value = worldBossRSliderValue;
			CancelInvoke("worldBossRSliderChange");
		}
	}


	/// <summary>
	/// The handler is removed through Instance, the same delegate that showWorldBossHP added,
	/// before the field is nulled.
	/// </summary>
	private void clearWorldBossArmLHPTarget ()
	{
		if (worldBossLeftTarget != null) {
			worldBossLeftTarget.HPListener -= Instance.setWorldBossArmLHPValue;
			worldBossLeftTarget = null;
		}
		
	}
	private void clearWorldBossArmRHPTarget ()
	{
		if (worldBossRightTarget != null) {
			worldBossRightTarget.HPListener -= Instance.setWorldBossArmRHPValue;
			worldBossRightTarget = null;
		}
		
	}
	private void clearWorldBossHPTarget ()
	{
		if (worldBossTarget != null) {
			worldBossTarget.HPListener -= Instance.setWorldBossHPValue;
			worldBossTarget = null;
		}
		
	}

    private void setWorldBossHPActive(bool show)
    {
        // An arm with no bound target is shown as an empty bar before the root is toggled.
        if (worldBossRightTarget == null)
        {
            worldBossRight.value = 0;
        }
        if (worldBossLeftTarget == null)
        {
            worldBossLeft.value = 0;
        }

        GoUtil.child(gameObject, "WorldBossHp").SetActive(show);
    }

	public static void showWorldBossHP(IBriefTarget target, WorldBossPart part)
	{
		if (WorldBossPart.BODY == part) {
			// Returns without binding when Awake has not found the slider.
			if (null == Instance.worldBoss) {
				return;
			}
			Instance.clearWorldBossHPTarget ();
			Instance.worldBossTarget = target;
			// Draws the current health once at bind time, because HPListener only reports later
			// changes.
			Instance.setWorldBossHPValue (target.getHealthNormalized ());
			
			target.HPListener += Instance.setWorldBossHPValue;
			
		} else if (part == WorldBossPart.LEFT) {
			if (null == Instance.worldBossLeft) {
				return;
			}
			Instance.clearWorldBossArmLHPTarget ();
			Instance.worldBossLeftTarget = target;
			int health = target.getHealth ();
			int maxHealth = target.getMaxHealth ();
			// The ratio uses float division, so for example 300 of 1200 gives 0.25 rather than 0.
			float healthRatio = health / (float)maxHealth;
			Instance.setWorldBossArmLHPValue (healthRatio);
			target.HPListener += Instance.setWorldBossArmLHPValue;
			// On the arm's death its buff icon is hidden; this handler is added on every bind of
			// the arm.
			target.DeadListener += delegate() {
				Instance.worldBossLeftBuff.enabled = false;
			};
		} else if (part == WorldBossPart.RIGHT) {
			if (null == Instance.worldBossRight) {
				return;
			}
			Instance.clearWorldBossArmRHPTarget ();
			Instance.worldBossRightTarget = target;
			int health = target.getHealth ();
			int maxHealth = target.getMaxHealth ();
			float healthRatio = health / (float)maxHealth;
			Instance.setWorldBossArmRHPValue (healthRatio);
			target.HPListener += Instance.setWorldBossArmRHPValue;
			target.DeadListener += delegate() {
				Instance.worldBossRightBuff.enabled = false;
			};
		}
		

	}

	private void WorldBossEnd ()
	{
		
		clearWorldBossHPTarget ();
		// Runs before the arm targets are cleared, so the arm bars keep their last values while
		// hidden.
		setWorldBossHPActive (false);

		clearWorldBossArmLHPTarget ();
		clearWorldBossArmRHPTarget ();
	}

	public void SwitchWorldBossPart ()
	{
		// Plays the click sound, then advances to the next part.
		BSAudio.playUI (Text.getAudioName ("operate_click"));
        NextWorldBossPart ();
	}

    //下一个部位
	private void NextWorldBossPart ()
	{
		// Wraps the index before use, so starting from 1 the requests go 1, 2, 0, 1 and so on. The
		// counter advances even when getWorldBossTargetByPart resolves to a different part.
		if (WorldBossSelect >= 3) {
			WorldBossSelect = 0;
		}
        //0body 1 left 2 right
		setWorlbBossSelectPart ((WorldBossPart)WorldBossSelect);
		WorldBossSelect ++ ;
	}

	private void setWorlbBossSelectPart (WorldBossPart part)
	{
		// All markers are hidden first because getWorldBossTargetByPart turns on only the one for
		// the part it picks.
		WorlbBossSelectPartInit ();
		IBriefTarget bossTarget = getWorldBossTargetByPart (part);
        GameInputSelectBossPart(bossTarget);
    }

    private void GameInputSelectBossPart(IBriefTarget worldBossTarget)
    {
        // A null target, which means the body is not alive, sends no input.
        if (worldBossTarget != null)
        {
            GameInput.userInput(UserInputEvent.TapTarget, new object[] { worldBossTarget });
        }
    }

	private void WorlbBossSelectPartInit ()
	{
		worldBossBodySelect.SetActive (false);
		worldBossLeftSelect.SetActive (false);
		worldBossRightSelect.SetActive (false);
		
	}

	private void WorldBossKill ()
	{
        if (manager != null)
        {
            // Moves the selection on only when the manager has kill info for the last selected
            // part.
            WorldBossPartKillInfo lastKillInfo = manager.getWorldBossPartKillInfo(prePart);
            if (lastKillInfo != null)
            {
                NextWorldBossPart();
            }
        }
	}

    public void updateResurgenceUI(int leftTime)
    {
        // The revive cost is filled in only when the panel is first shown; later calls just
        // restart the countdown, so leftTime 10 resets the timer to 10 seconds.
        if (!resurgenceObj.activeSelf)
    	{
			resurgenceDiamondNum.text = manager.reviveCost.ToString();
    		resurgenceObj.SetActive(true);
    	}
		resurgenceTime.text = leftTime.ToString();
    	worldBossResurgenceTimeFlag = true;
    	worldBossResurgenceTime = leftTime;
    }

    #region 复活按钮

    public void Resurgence()
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));
        int diamondOwn = Player.getPlayBaseInfo().diamond;
        // A cost equal to the owned diamonds is allowed; only a higher cost shows the tip instead
        // of sending the request.
        if (manager.reviveCost > diamondOwn)
        {
            UIManager.inst.getView<CommonTipView>().newTip(Text.getText("BuyDiamondTitle"), 1.0f, true);
        }
        else
        {
            //复活请求
			ResurgenceTeam ();
        }
    }
    #endregion

	private void ResurgenceTeam ()
	{
		manager.tryReviveReq();
	}



    private void ResurgenceCallBack()
    {
        // Invoked through the manager's ReviveListener, so it reports a paid revive.
        WorldBossTeamResurgence(true);
    }

    private void ResurgenceCallBackTimeOut()
    {
        // Invoked from Update when the countdown runs out, so it reports an unpaid result.
        WorldBossTeamResurgence(false);
    }

    /// <summary>
    /// Spend is true for a revive answer from the manager and false for a countdown timeout. Both
    /// are sent on WorldBossResurgence together with bWorldBossBegin.
    /// </summary>
    private void WorldBossTeamResurgence(bool Spend = true)
    {
        // The countdown is stopped and the panel hidden before publishing, so no timeout can
        // follow an answer.
        worldBossResurgenceTimeFlag = false;
        resurgenceObj.SetActive(false);
		PlayerGame.getCurrentGame().getEventBus().publish((int)GameEventType.WorldBossResurgence, new object[] { bWorldBossBegin, Spend});
    }

    private void updateBoosDead()
    {
        // A boss end also stops any pending revive countdown before the rank view refreshes.
        worldBossResurgenceTimeFlag = false;
        resurgenceObj.SetActive(false);

        WorldBossRankUIManager.Instance.updateBoosRankUI();
    }



    //如果Boss手臂左右两边都有武器
    private void WorldBossArmBuff(List<string> list)
    {
        // Both icons are hidden first; one name goes to the left arm, two go to left and right,
        // and an empty list or more than two names leaves both hidden.
        worldBossLeftBuff.enabled = false;
        worldBossRightBuff.enabled = false;
        switch (list.Count)
        {
            case 1:
                worldBossLeftBuff.enabled = true;
                worldBossLeftBuff.spriteName = list[0];
                break;
            case 2:
                worldBossLeftBuff.enabled = true;
                worldBossLeftBuff.spriteName = list[0];
                worldBossRightBuff.enabled = true;
                worldBossRightBuff.spriteName = list[1];
                break;
            default:

                break;
        }
    }



	/// <summary>
	/// Resolves a requested part to a live target. Choosing the current part again moves on (arm to
	/// body, body to a live arm). A dead arm falls to the other arm, and with neither arm alive (dead or
	/// missing) it falls to the body. Returns null when the body is not alive. As a side effect it sets
	/// prePart, the head sprite, the select marker and the button text.
	/// </summary>
	private IBriefTarget getWorldBossTargetByPart (WorldBossPart part)
	{
		if (part == WorldBossPart.LEFT || part == WorldBossPart.RIGHT) {
			// This check is what keeps LEFT and RIGHT from calling each other without end when
			// both arms are down.
			if ((worldBossLeftTarget == null || !worldBossLeftTarget.Alive) && (worldBossRightTarget == null || !worldBossRightTarget.Alive)) {
				return getWorldBossTargetByPart (WorldBossPart.BODY);
			}
		}

		if (part == WorldBossPart.BODY) {
			if (worldBossTarget != null) {
				if (worldBossTarget.Alive) {
					// Example: with prePart BODY and the left arm alive, asking for BODY again
					// returns LEFT, which accepts because its prePart differs.
					if (prePart == part) { //如果发现是同一个手臂就把剩下一个手臂展示出来
						if (worldBossLeftTarget != null && worldBossLeftTarget.Alive) {
							return getWorldBossTargetByPart (WorldBossPart.LEFT);
						} else if (worldBossRightTarget != null && worldBossRightTarget.Alive) {
							return getWorldBossTargetByPart (WorldBossPart.RIGHT);
						}
					}
					prePart = part;

					worldBossHead.spriteName = "WorldBoss_head";
					worldBossBodySelect.SetActive (true);
					worldBossSwitchBtn.text = Text.getText ("WorldBossrSwitchPartBody");
					return worldBossTarget;
				}
			}
		} else if (part == WorldBossPart.LEFT) {
			if (worldBossLeftTarget != null && worldBossLeftTarget.Alive) {
				// Asking for the arm that is already selected moves the selection to the body; if
				// the body is not alive this returns null.
				if (prePart == part) {
					return getWorldBossTargetByPart (WorldBossPart.BODY);
				}
				prePart = part;

				worldBossHead.spriteName = "WorldBoss_left";
				worldBossLeftSelect.SetActive (true);
				worldBossSwitchBtn.text = Text.getText ("WorldBossrSwitchPartLeft");
				return worldBossLeftTarget;
			} else {
				return getWorldBossTargetByPart (WorldBossPart.RIGHT);
			}
		} else if (part == WorldBossPart.RIGHT) {
			if (worldBossRightTarget != null && worldBossRightTarget.Alive) {
				if (prePart == part) {
					return getWorldBossTargetByPart (WorldBossPart.BODY);
				}
				prePart = part;

				worldBossHead.spriteName = "WorldBoss_right";
				worldBossRightSelect.SetActive (true);
				worldBossSwitchBtn.text = Text.getText ("WorldBossrSwitchPartRight");
				return worldBossRightTarget;
			} else {
				return getWorldBossTargetByPart (WorldBossPart.LEFT);
			}
		}

		// Reached only when the body is missing or not alive, or for a part value other than the
		// three handled.
		return null;

		
	}

	

	private void gameEventReceive (int eventValue, object[] param)
	{
		// Each case expects a fixed parameter layout: WorldBossTeamDie an int of seconds,
		// SetWorldBossHP a target and an int part, and ShowWorldBossBuffSprite a List of sprite
		// names; any other type makes a cast throw.
		GameEventType eventType = (GameEventType)eventValue;

		switch (eventType) {
            case GameEventType.WorldBossTeamDie ://复活
			{
                bWorldBossBegin = false;
                int leftTime = (int)param[0];
				updateResurgenceUI(leftTime);
			}
			break;
		case GameEventType.SetWorldBossHP :
		{
			IBriefTarget target = param[0] as IBriefTarget;
			WorldBossPart part = (WorldBossPart)(int)param[1];

            if (target != null)
            {
                // A freshly bound target should jump to its value rather than drain from the
                // previous boss's bar.
                initWorldBossHP = true;
                initWorldBossLHP = true;
                initWorldBossRHP = true;
                showWorldBossHP(target, part);
            }

		}
			break;
		case GameEventType.ShowWorldBossBuffSprite :
		{
			List<string> buffSprites = (List<string>)param[0];

			WorldBossArmBuff(buffSprites);
		}
			break;
		case GameEventType.ShowWorldBossHP :
		{
            // Selects the body first, which also sets the marker and head sprite, then shows the
            // bar root.
            setWorlbBossSelectPart (WorldBossPart.BODY);
			setWorldBossHPActive (true);
		}
			break;
            case GameEventType.WorldBossResurgenceListen ://发送消息后
            {
                // After a revive the last chosen part is tapped again; the body case may pass
                // null, which GameInputSelectBossPart ignores, and NONE taps nothing.
                switch (prePart)
                {
                    case WorldBossPart.BODY:
                            GameInputSelectBossPart(worldBossTarget);
                        break;
                    case WorldBossPart.LEFT:
                    if (worldBossLeftTarget != null)
                    {
                        GameInputSelectBossPart(worldBossLeftTarget);
                    }
                        break;
                    case WorldBossPart.RIGHT:
                    if (worldBossRightTarget != null)
                    {
                        GameInputSelectBossPart(worldBossRightTarget);
                    }
                        break;
                }
                
            }
			break;
		}
	}

    public bool isBossDead()
    {
        // Delegates the dead state entirely to the manager.
        return manager.getWorldBossDead();
    }

}

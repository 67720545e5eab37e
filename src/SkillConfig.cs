/*
 * Holds one skill's settings and derives per-level numbers from its tree of acts. skillpassivedata
 * walks actList depth-first, giving one value per act that scales with level, and getLevelUpData
 * compares two levels of that output to find the gain per level. While skillfunc still holds its
 * initial attributionExperience, skillpassivedata replaces it with a function chosen by the first
 * act that sets one. So getSkillFunc can return a different value once level data has been
 * computed. Name and description are not stored but looked up from Description by Id.
 */
using System.Collections.Generic;
using System;

public class SkillConfig
{
    public int Id
    {
        set;
        get;
    }
	
	public int iconId
	{
		set;
		get;
	}
	
	
	public int chantTime
	{
		set;
		get;
	}
    //技能名称
    public string name
    {
        // Looked up on every read, so it follows Id if Id changes.
        get { return Description.getSkillName(Id); }
    }

    public string getSkillDescript()
    {
        return Description.getSkillDescript(Id);
    }

    public TargetCampEnum targetNeed = TargetCampEnum.Hostile;
	
    public SkillTargetConfig targetConfig;

    public int duration;

    public float distance;

    public int cdMillisecond;

    public SkillInputConfig inputSet = new SkillInputConfig();

    public bool passiveFlag;

    public List< SkillLevelPassive > passive = new List<SkillLevelPassive>();

    public SkillLevelProperty levelProperty;

    public List<ActConfig> actList = new List<ActConfig>();

	public float attackSpeed;

    /// <summary>
    /// attributionExperience works as the unset marker: skillpassivedata only writes skillfunc
    /// while it still equals this value, so the first qualifying act decides it.
    /// </summary>
    public SkillFunc skillfunc = SkillFunc.attributionExperience;

    /// <summary>
    /// Active skills and passive skills with exactly one act report skillfunc; any other passive
    /// skill reports the function of its first passive entry, which then must exist or the indexing
    /// throws.
    /// </summary>
    public SkillFunc getSkillFunc()
    { 
        SkillFunc func;
        if (passiveFlag == false)
            func = skillfunc;
        else if (passiveFlag == true && actList.Count == 1)
            func = skillfunc;
        else
           func = passive[0].func;

        return func;
    }

    /// <summary>
    /// For an active skill or a one-act passive skill, returns the absolute difference between the
    /// first values at skilllevel - 1 and skilllevel - 2. E.g. one AttackPhysical act with
    /// levelAttack 10 and base 50 at skilllevel 5 gives 90 and 80, so 10. That path needs at least
    /// one act that produces a value, or indexing the first element throws.
    /// </summary>
    public float getLevelUpData(int skilllevel)
    {
        float baselevelData = 0;

        if (passiveFlag == false)
        {
            // Both calls run skillpassivedata, which may set skillfunc as a side effect.
            List<float> lastlevelData = skillpassivedata(actList, skilllevel - 1);
            List<float> nextlevelData = skillpassivedata(actList, skilllevel - 2);
            baselevelData = Math.Abs(lastlevelData[0] - nextlevelData[0]);
        }
        else if (passiveFlag == true && actList.Count == 1)
        {
            List<float> lastlevelData = skillpassivedata(actList, skilllevel - 1);
            List<float> nextlevelData = skillpassivedata(actList, skilllevel - 2);
            baselevelData = Math.Abs(lastlevelData[0] - nextlevelData[0]);
        }
        else if (passive[0].func == SkillFunc.attributionExperience || passive[0].func == SkillFunc.attrPercent)
        {
            baselevelData = passive[0].addValue;
        }
        else if (passive[0].func == SkillFunc.attributionPercent)
        {
            baselevelData = passive[0].baseValue * passive[0].addValue;
        }

        return baselevelData;
    }

    /// <summary>
    /// Returns values in depth-first order, each act's own value before its sub-acts' values. The
    /// actList parameter hides the field of the same name, which lets the recursion pass in sub-act
    /// lists.
    /// </summary>
    public List<float> skillpassivedata(List<ActConfig> actList, int skilllevel)
    {
        List<float> data = new List<float>();
        float passivedata = 0;
        foreach (var actInfo in actList)
        {
            switch (actInfo.actFunc)
            {
                case ActEnum.AttackPhysical:
                    // levelAttack * level plus actParam[0], cut toward zero by the int cast:
                    // levelAttack 2.5 at level 3 with base 10 gives 17.5, stored as 17.
                    // levelProperty must be set.
                    passivedata = (int)(levelProperty.levelAttack * skilllevel + XmlLoad.convertFloat(actInfo.actParam[0]));
                    data.Add(passivedata);

                    if (skillfunc == SkillFunc.attributionExperience)
                    {
                        skillfunc = SkillFunc.attribution;
                    }

                    break;

                case ActEnum.AttackMagic:

                    passivedata = (int)(levelProperty.levelAttack * skilllevel + XmlLoad.convertFloat(actInfo.actParam[0]));
                    data.Add(passivedata);

                    if (skillfunc == SkillFunc.attributionExperience)
                    {
                        skillfunc = SkillFunc.attribution;
                    }

                    break;

                // This and the other empty cases add no value of their own.
                case ActEnum.AttackIgnoreDefense:

                    break;

                case ActEnum.AOE:

                    break;

                case ActEnum.Heal:
                    // Heal uses actParam[1] as the per-level step and actParam[0] as the base,
                    // e.g. step 4 at level 2 with base 30 gives 38; actParam[2] supplies the
                    // function.
                    passivedata = (int)(XmlLoad.convertFloat(actInfo.actParam[1]) * skilllevel + XmlLoad.convertFloat(actInfo.actParam[0]));
                    data.Add(passivedata);

                    if (skillfunc == SkillFunc.attributionExperience)
                    {
                        skillfunc = (SkillFunc)XmlLoad.convertInt(actInfo.actParam[2]);
                    }
                    break;

                case ActEnum.RageAdd:

                    break;

                case ActEnum.RageSub:

                    break;

                case ActEnum.MissileObject:

                    break;

                case ActEnum.JavelinObject:

                    break;

                case ActEnum.ArrowObject:

                    break;

                case ActEnum.BulletObject:

                    break;

                case ActEnum.ChannelObject:

                    break;

                case ActEnum.FollowObject:

                    break;

                case ActEnum.Rocket:

                    break;

                case ActEnum.Flyback:

                    break;

                case ActEnum.Action:

                    break;

                case ActEnum.Mute:

                    break;

                case ActEnum.Stun:

                    break;

                case ActEnum.BeatBack:

                    break;

                case ActEnum.BeatBounce:

                    break;

                case ActEnum.ShowEffect:

                    break;

                case ActEnum.Charge:

                    break;

                case ActEnum.ChargeBack:

                    break;
                case ActEnum.Taunt:

                    break;
                case ActEnum.Charm:

                    break;
                case ActEnum.Color:

                    break;
                case ActEnum.ColorSky:

                    break;

                case ActEnum.Cosplay:

                    break;

                case ActEnum.Scale:

                    break;
                case ActEnum.CommonEffect:


                    break;

                case ActEnum.Buff:
                case ActEnum.Aura:
                    
                    // actParam[4] is the base and actParam[5] the per-level step. A base in [1,2)
                    // gives a truncated value, e.g. base 1.5, step 0.2, level 3 gives 2.1, which
                    // becomes 2. Any other base keeps the fraction.
                    if (XmlLoad.convertFloat(actInfo.actParam[4]) >= 1 && XmlLoad.convertFloat(actInfo.actParam[4]) < 2)
                    {
                        passivedata = (int)(XmlLoad.convertFloat(actInfo.actParam[5]) * skilllevel + XmlLoad.convertFloat(actInfo.actParam[4]));
                    }
                    else
                    {
                        passivedata = XmlLoad.convertFloat(actInfo.actParam[5]) * skilllevel + XmlLoad.convertFloat(actInfo.actParam[4]);
                    }
                    
                    data.Add(passivedata);

                    // An act whose first parameter equals AttackMoveGain sets attrPercent; any
                    // other act takes its function from actParam[3].
                    if (skillfunc == SkillFunc.attributionExperience)
                    {
                        if (XmlLoad.convertInt(actInfo.actParam[0]) == (int)EpsEnum.AttackMoveGain)
                        {
                            skillfunc = SkillFunc.attrPercent;
                        }
                        else
                        {
                            skillfunc = (SkillFunc)XmlLoad.convertInt(actInfo.actParam[3]);
                        }
                    }

                    break;

                case ActEnum.AddTrigger:

                    break;

                case ActEnum.Periodic:

                    break;

                case ActEnum.Dot:
                    // Same as Buff for a base from 1 up to 2 and from 2 upward, but a base below 1
                    // leaves passivedata as it was, so the value added is 0 or whatever an earlier
                    // act set in this call.
                    if (XmlLoad.convertFloat(actInfo.actParam[4]) >= 1 && XmlLoad.convertFloat(actInfo.actParam[4]) < 2)
                    {
                        passivedata = (int)(XmlLoad.convertFloat(actInfo.actParam[5]) * skilllevel + XmlLoad.convertFloat(actInfo.actParam[4]));
                    }
                    else if (XmlLoad.convertFloat(actInfo.actParam[4]) >= 2)
                    {
                        passivedata = XmlLoad.convertFloat(actInfo.actParam[5]) * skilllevel + XmlLoad.convertFloat(actInfo.actParam[4]);
                    }
                    data.Add(passivedata);

                    if (skillfunc == SkillFunc.attributionExperience)
                    {
                        skillfunc = (SkillFunc)XmlLoad.convertInt(actInfo.actParam[3]);
                    }

                    break;

                case ActEnum.Hot:
                    // Follows the Dot rule exactly, including the case of a base below 1.
                    if (XmlLoad.convertFloat(actInfo.actParam[4]) >= 1 && XmlLoad.convertFloat(actInfo.actParam[4]) < 2)
                    {
                        passivedata = (int)(XmlLoad.convertFloat(actInfo.actParam[5]) * skilllevel + XmlLoad.convertFloat(actInfo.actParam[4]));
                    }
                    else if (XmlLoad.convertFloat(actInfo.actParam[4]) >= 2 )
                    {
                        passivedata = XmlLoad.convertFloat(actInfo.actParam[5]) * skilllevel + XmlLoad.convertFloat(actInfo.actParam[4]);
                    }
                    data.Add(passivedata);

                    if (skillfunc == SkillFunc.attributionExperience)
                    {
                        skillfunc = (SkillFunc)XmlLoad.convertInt(actInfo.actParam[3]);
                    }
                    break;

                case ActEnum.Face:

                    break;

                case ActEnum.Batch:

                    break;

                case ActEnum.AddExperince:

                    break;

                case ActEnum.Blink:

                    break;

                case ActEnum.BlinkBack:

                    break;
                case ActEnum.Lightning:

                    break;

                case ActEnum.Sound:

                    break;

                case ActEnum.Probably:

                    break;

                case ActEnum.NONE:

                    break;
            }

            // Sub-acts are processed for every act type, even ones that add nothing, at the same
            // level; subActs must not be null. The recursive call has its own passivedata starting
            // at 0 and may also set skillfunc.
            List<float> subActdata = skillpassivedata(actInfo.subActs, skilllevel);
            for (int i = 0; i < subActdata.Count; i++)
            {
                data.Add(subActdata[i]);
            }

        }

        return data;
    }
}

public class SkillTargetConfig
{
    /// <summary>
    /// 目标阵营
    /// </summary>
    public TargetCampEnum targetCamp;
    /// <summary>
    /// 目标选择
    /// </summary>
    public TargetSelectEnum targetSelect;
    /// <summary>
    /// 目标数量
    /// </summary>
    public int targetCount;
    /// <summary>
    /// 是否可重新选择目标
    /// </summary>
    public TargetRechooseEnum rechoseTarget;
}

/// <summary>
/// 被动技能特效
/// </summary>
public class PassiveSkillEffects
{
    /// <summary>
    /// 初始化特效
    /// </summary>
    public EffectConfig initEffect;

    /// <summary>
    /// 结束特效
    /// </summary>
    public EffectConfig finishEffect;

    /// <summary>
    /// 持续特效
    /// </summary>
    public EffectConfig alongwithEffect;
}

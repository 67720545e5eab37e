/*
 * Reads the skill XML resource and turns each element under the first "skills" element into a
 * SkillConfig, registering it in SkillTable. readSkill converts the flat attributes through
 * XmlLoad helpers. It then delegates: readTargetConfig parses "target", readLevelProperty parses
 * "lv" and readLevelPassive parses "passiveAdd". Each child element becomes an ActConfig through
 * readAct, which recurses into nested elements, and readActName maps the short "func" names to
 * ActEnum. load must run before any SkillTable lookup. Loading twice, or two skills with the same
 * id, throws, because SkillTable.addSkill uses Dictionary.Add.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 技能配置加载器
/// </summary>
class SkillConfigLoad
{
    /// <summary>
    /// loading skill config
    /// </summary>
    public static void load()
    {
        XmlDocument skillXML = XmlLoad.resourceXmlLoad("config/Common/skillconfig");
        XmlNode root = skillXML.GetElementsByTagName("skills")[0];
        // Non-element children such as comments and whitespace are skipped by the null check
        // below.
        foreach (XmlNode skill_node in root)
        {
            XmlElement skill_element = skill_node as XmlElement;
            if (skill_element != null)
            {
                SkillConfig skill = readSkill(skill_element);
                SkillTable.addSkill(skill);
            }
        }
    }

    #region reader

    /// <summary>
    /// 技能
    /// </summary>
    /// <param name="skill"></param>
    /// <returns></returns>
    private static SkillConfig readSkill(XmlElement skill)
    {
        SkillConfig skillconfig = new SkillConfig();
        skillconfig.Id = XmlLoad.convertInt(skill.GetAttribute("id"));
        skillconfig.targetConfig = readTargetConfig(skill);
        skillconfig.distance = XmlLoad.convertFloat(skill.GetAttribute("dis"));
        skillconfig.duration = XmlLoad.convertInt(skill.GetAttribute("dur"));
        skillconfig.cdMillisecond = XmlLoad.convertInt(skill.GetAttribute("cd"));
        skillconfig.chantTime = XmlLoad.convertInt(skill.GetAttribute("chant"));
        skillconfig.attackSpeed = XmlLoad.convertFloat(skill.GetAttribute("speed"));
		skillconfig.levelProperty = readLevelProperty(skill);
		skillconfig.passive = readLevelPassive(skill);
        skillconfig.passiveFlag = XmlLoad.convertBool(skill.GetAttribute("passive"));
        skillconfig.iconId = XmlLoad.convertInt(skill.GetAttribute("icon"));
        // When "need" is absent, targetNeed is not assigned and keeps whatever SkillConfig starts
        // with.
        if(!String.IsNullOrEmpty(skill.GetAttribute("need")))
        {
            skillconfig.targetNeed = (TargetCampEnum)XmlLoad.convertInt(skill.GetAttribute("need"));
        }
        if (!String.IsNullOrEmpty(skill.GetAttribute("input")))
        {
            // The first part is the input type number and the optional second part is a single
            // letter for the parameter. For example, a first part of 2 and a second of "t" gives
            // inputType 2 with inputParam Target.
            String[] inputs = XmlLoad.convertStringArray(skill.GetAttribute("input"));
            SkillInputConfig inputSet = new SkillInputConfig();
            if (inputs.Length >= 1)
            {
                inputSet.inputType = (SkillInputEnum)XmlLoad.convertInt(inputs[0]);
            }
            if (inputs.Length >= 2)
            {
                // Letters other than c, t and d leave inputParam unset, so the nullable field
                // stays null.
                switch (inputs[1])
                {
                    case "c":
                        inputSet.inputParam = SkillInputParam.Caster;
                        break;
                    case "t":
                        inputSet.inputParam = SkillInputParam.Target;
                        break;
                    case "d":
                        inputSet.inputParam = SkillInputParam.Crowd;
                        break;
                }
            }
            skillconfig.inputSet = inputSet;
        }

        // Every child element is read as an act whatever its tag name, and acts keep document
        // order in actList.
        foreach (XmlNode act in skill)
        {
            XmlElement act_element = act as XmlElement;
            if (act_element != null)
            {
                ActConfig actConfig = readAct(act_element);
                skillconfig.actList.Add(actConfig);
            }
        }
        return skillconfig;
    }

    /// <summary>
    /// 读取目标配置
    /// </summary>
    /// <param name="elem"></param>
    /// <returns></returns>
    private static SkillTargetConfig readTargetConfig(XmlElement elem)
    {
        // A missing attribute yields a single split part, so it falls through to the length check
        // and returns null.
        String targetString = elem.GetAttribute("target");
        if (targetString == null)
        {
            return null;
        }
        // The parts are camp, select, count and an optional rechoose value. "1,2,3" gives camp 1,
        // select 2, count 3 and NotRechoose, while "1,2,3,1" takes rechoose from the fourth part.
        String[] target = targetString.Split(',');
        if (target.Length < 3)
        {
            return null;
        }
        SkillTargetConfig targetConfig = new SkillTargetConfig();
        targetConfig.targetCamp = (TargetCampEnum)XmlLoad.convertInt(target[0]);
        targetConfig.targetSelect = (TargetSelectEnum)XmlLoad.convertInt(target[1]);
        targetConfig.targetCount = XmlLoad.convertInt(target[2]);
        if (target.Length >= 4)
        {
            targetConfig.rechoseTarget = (TargetRechooseEnum)XmlLoad.convertInt(target[3]);
        }
        else
        {
            targetConfig.rechoseTarget = TargetRechooseEnum.NotRechoose;
        }
        return targetConfig;
    }

    /// <summary>
    /// 读表现节点
    /// </summary>
    /// <param name="act"></param>
    /// <returns></returns>
    private static ActConfig readAct(XmlElement act)
    {
        ActConfig actConfig = new ActConfig();
        // Attributes are visited in document order. Recognised names fill typed fields, and every
        // other name is kept as a named extra in actParam.
        foreach (XmlAttribute attribute in act.Attributes)
        {
            switch (attribute.Name)
            {
                case "func":
                    actConfig.actFunc = readActName(attribute.Value);
                    break;
                case "time":
                    actConfig.time = XmlLoad.convertInt(attribute.Value);
                    break;
                case "target":
                    // This reads the act element's own "target" attribute, so an act without one
                    // keeps targetConfig null.
                    actConfig.targetConfig = readTargetConfig(act);
                    break;
                case "key":
                    // Only the value 1 turns the flag on; 0, 2 or any other number leaves it
                    // false.
                    if (XmlLoad.convertInt(attribute.Value) == 1)
                    {
                        actConfig.keyAct = true;
                    }
                    else
                    {
                        actConfig.keyAct = false;
                    }
                    break;
                case "warn":
                    if (XmlLoad.convertInt(attribute.Value) == 1)
                    {
						actConfig.warning = true;
					}
					else
					{
						actConfig.warning = false;
					}
                    break;
                case "params":
                    // Values are appended positionally, so "a,b" makes actParam[0] "a" and
                    // actParam[1] "b". Named extras from the default branch live beside these and
                    // are not counted by Count.
                    String[] parameters = attribute.Value.Split(',');
                    foreach (String parameter in parameters)
                    {
                        actConfig.actParam.addParam(parameter);
                    }
                    break;
				case "effect":
					// effectParam is created only here, so acts without an "effect" attribute keep
					// it null.
					actConfig.effectParam = new ActParam();
					parameters = attribute.Value.Split (',');
					foreach (String parameter in parameters) {
						actConfig.effectParam.addParam (parameter);
					}
					break;
                default:
                    // XML forbids repeated attribute names on one element, so this
                    // Dictionary.Add-based setter sees each name once per act.
                    actConfig.actParam[attribute.Name] = attribute.Value;
                    break;
            }
        }
        foreach (XmlNode subAct in act)
        {
            XmlElement subAct_element = subAct as XmlElement;
            if (subAct_element != null)
            {
                // Nested acts recurse without a depth limit and keep their document order.
                actConfig.subActs.Add(readAct(subAct_element));
            }
        }

        return actConfig;
    }

    /// <summary>
    /// 将字符串转化为效果名称
    /// </summary>
    /// <param name="func"></param>
    /// <returns></returns>
    private static ActEnum readActName(String func)
    {
        // Matching is exact and case-sensitive. Any unlisted string, including an empty one,
        // yields ActEnum.NONE.
        switch (func)
        {
            case "act":
                return ActEnum.Action;
            case "stun":
                return ActEnum.Stun;
            case "mute":
                return ActEnum.Mute;
            case "btbk":
                return ActEnum.BeatBack;
            case "bounce":
                return ActEnum.BeatBounce;
            case "atkp":
                return ActEnum.AttackPhysical;
            case "atkm":
                return ActEnum.AttackMagic;
            case "atki":
                return ActEnum.AttackIgnoreDefense;
            case "taunt":
                return ActEnum.Taunt;
            case "charm":
                return ActEnum.Charm;
            case "rage+":
                return ActEnum.RageAdd;
            case "rage-":
                return ActEnum.RageSub;
            case "heal":
                return ActEnum.Heal;
            case "buff":
                return ActEnum.Buff;
            case "missile":
                return ActEnum.MissileObject;
            case "arrow":
                return ActEnum.ArrowObject;
            case "javelin":
                return ActEnum.JavelinObject;
            case "bullet":
                return ActEnum.BulletObject;
            case "channel":
                return ActEnum.ChannelObject;
            case "follow":
                return ActEnum.FollowObject;
            case "rocket":
                return ActEnum.Rocket;
            case "effect":
                return ActEnum.ShowEffect;
            case "charge":
                return ActEnum.Charge;
            case "chargeback":
                return ActEnum.ChargeBack;
            case "colorsky":
                return ActEnum.ColorSky;
            case "batch":
                return ActEnum.Batch;
            case "face":
                return ActEnum.Face;
            case "common":
                return ActEnum.CommonEffect;
            case "aoe":
                return ActEnum.AOE;
            case "snd":
                return ActEnum.Sound;
            case "trig":
                return ActEnum.AddTrigger;
            case "blink":
                return ActEnum.Blink;
            case "blinkback":
                return ActEnum.BlinkBack;
            case "flyback":
                return ActEnum.Flyback;
            case "lightning":
                return ActEnum.Lightning;
            case "dot":
                return ActEnum.Dot;
            case "hot":
                return ActEnum.Hot;
            case "prob":
                return ActEnum.Probably;
            case "aura":
                return ActEnum.Aura;
            case "shake":
                return ActEnum.Shake;
            default:
                return ActEnum.NONE;
        }
    }

    /// <summary>
    /// 读属性等级加成
    /// </summary>
    private static List<SkillLevelPassive> readLevelPassive(XmlElement elem)
    {
        String passiveAdd = elem.GetAttribute("passiveAdd");
        if (passiveAdd == null)
        {
            return null;
        }
        // Each passive takes four parts: attribute, func, base value and per-level add value. Four
        // parts give one entry and eight give two. Any other count, such as six, returns an empty
        // list rather than null.
        String[] attrs = passiveAdd.Split(',');
        List<SkillLevelPassive> passiveList = new List<SkillLevelPassive>();
        if (attrs.Length == 4 || attrs.Length == 8)
        {
            SkillLevelPassive passive = new SkillLevelPassive();
            passive.atrribution = (AttributeEnum)XmlLoad.convertInt(attrs[0]);
            passive.func = (SkillFunc)XmlLoad.convertInt(attrs[1]);
            passive.baseValue = XmlLoad.convertFloat(attrs[2]);
            passive.addValue = XmlLoad.convertFloat(attrs[3]);
            passiveList.Add(passive);
        }
        if (attrs.Length == 8)
        {
            SkillLevelPassive passive = new SkillLevelPassive();
            passive.atrribution = (AttributeEnum)XmlLoad.convertInt(attrs[4]);
            passive.func = (SkillFunc)XmlLoad.convertInt(attrs[5]);
            passive.baseValue = XmlLoad.convertFloat(attrs[6]);
            passive.addValue = XmlLoad.convertFloat(attrs[7]);
            passiveList.Add(passive);
        }
        return passiveList;
    }

	private static SkillLevelProperty readLevelProperty(XmlElement elem)
	{
		String skillLevelProperty = elem.GetAttribute("lv");
		if (skillLevelProperty == null)
		{
			return null;
		}
		// "1.5,2" sets levelAttack to 1.5 and levelAddEnum to 2. A single part sets only
		// levelAttack.
		String[] levelArr = skillLevelProperty.Split(',');
		SkillLevelProperty levelProperty = new SkillLevelProperty();
		if (levelArr.Length >= 1)
		{
			levelProperty.levelAttack = XmlLoad.convertFloat(levelArr[0]);
		}
		if (levelArr.Length >= 2)
		{
            levelProperty.levelAddEnum = XmlLoad.convertInt(levelArr[1]);
		}
		return levelProperty;
	}
    #endregion
}

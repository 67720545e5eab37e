/*
 * Holds the data classes the skill loader fills: per-level passive bonuses, a level property pair,
 * a tree of act settings with optional sub-acts, and input settings. ActParam keeps positional
 * values in a list and named values in a dictionary. Both indexers return null for an index past
 * the end or an unknown name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能确定带来的将要生效的效果
/// </summary>
public class SkillLevelPassive
{
    public SkillFunc func;
    public AttributeEnum atrribution;
    public float baseValue;
    public float addValue;
}

public class SkillLevelProperty
{
	public float levelAttack;
	public int levelAddEnum;
}

/// <summary>
/// 技能表现配置
/// </summary>
public class ActConfig
{
    public ActEnum actFunc { get; set; }
    public bool keyAct { get; set; }
    public bool warning { get; set; }
    public int time { get; set; }
    public ActParam actParam = new ActParam();
    public ActParam effectParam;
    public SkillTargetConfig targetConfig = null;
    public List<ActConfig> subActs = new List<ActConfig>();
}

/// <summary>
/// 技能参数
/// </summary>
public class SkillInputConfig
{
    public SkillInputEnum inputType;
    /// <summary>
    /// Null when the input setting has no second part or its letter is not recognised.
    /// </summary>
    public SkillInputParam? inputParam;
}

public class ActParam
{
    public List<String> parameters = new List<string>();
    private Dictionary<String, String> extraParam = new Dictionary<string, string>();
    public String this[int index]
    {
        get
        {
            // Only the upper bound is checked; a negative index reaches the list and throws
            // ArgumentOutOfRangeException.
            if (index >= parameters.Count)
            {
                return null;
            }
            else
            {
                return parameters[index];
            }
        }
    }

    public String this[String name]
    {
        get
        {
            String value = null;
            if (extraParam.TryGetValue(name, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }
        set
        {
            // Dictionary.Add throws if the name is already present, so a named value cannot be
            // overwritten through this setter.
            extraParam.Add(name, value);
        }
    }

    /// <summary>
    /// Counts only positional parameters; named extras are not included.
    /// </summary>
    public int Count
    {
        get
        {
            return parameters.Count;
        }
    }

    public void addParam(String param)
    {
        parameters.Add(param);
    }
}

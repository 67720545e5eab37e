/*
 * Resolves a character's named bones once, at construction, into Transform slots used to place
 * effects, trying an alternate skeleton prefix where the first bone is missing. getPosition then
 * maps a BodyPositionEnum to one of these slots. Any lookup that finds nothing leaves its slot
 * null, and the caller must handle that.
 */
using UnityEngine;

/// <summary>
/// 特效播放的位置
/// </summary>
public class SkillPosition
{
    /// <summary>
    /// These Bip02 names are tried only for Head and Chest, and only when the matching Bip01 bone
    /// is absent.
    /// </summary>
    const string chestBone2 = "Bip02 Neck"; 
    const string headBone2 = "Bip02 HeadNub";

    const string chestBone = "Bip01 Neck";
    const string headBone = "Bip01 HeadNub";
    const string footBone = "Bip01 R Toe0Nub";

    const string rHandBone = "Bip01 R Finger1";
    const string lHandBone = "Bip01 L Finger1";

    const string weaponBone = "Bip01 R Finger1";

    const string leftWeaponBone = "Weapon_L";
    const string rightWeaponBone = "Weapon_R";

    const string weaponTrailName = "WeaponTrail";

    //伤害特效节点
    const string effectDamlName = "Effect";

	//双眼技能位置
	const string rightEyeName = "Bone32";

	//腰部技能位置
	const string waistName = "Bip01 Spine";

    /// <summary>
    /// Each search covers the whole hierarchy under the given object, and a search that finds
    /// nothing leaves that property null.
    /// </summary>
    public SkillPosition(GameObject gameObject)
	{
        Head = UnityUtil.SearchHierarchyForBone(gameObject.transform, headBone);

        if (Head == null)
        {
            Head = UnityUtil.SearchHierarchyForBone(gameObject.transform, headBone2);
        }

        // Foot, hands, weapons, eye and waist have no fallback name, unlike Head and Chest.
        Foot = UnityUtil.SearchHierarchyForBone(gameObject.transform, footBone);

        Chest = UnityUtil.SearchHierarchyForBone(gameObject.transform, chestBone);

        if(Chest==null)
        {
            Chest = UnityUtil.SearchHierarchyForBone(gameObject.transform, chestBone2);
        }

        LeftHand = UnityUtil.SearchHierarchyForBone(gameObject.transform, lHandBone);

        RightHand = UnityUtil.SearchHierarchyForBone(gameObject.transform, rHandBone);

        WeaponTrail = UnityUtil.SearchHierarchyForBone(gameObject.transform, weaponTrailName);

        LeftWeapon = UnityUtil.SearchHierarchyForBone(gameObject.transform, leftWeaponBone);

        RightWeapon = UnityUtil.SearchHierarchyForBone(gameObject.transform, rightWeaponBone);

        EffectDam = UnityUtil.SearchHierarchyForBone(gameObject.transform, effectDamlName);

		RightEye = UnityUtil.SearchHierarchyForBone (gameObject.transform, rightEyeName);

		Waist = UnityUtil.SearchHierarchyForBone (gameObject.transform, waistName);

        // Weapon prefers the right weapon bone, then the left, then the right-hand finger bone, so
        // a model with only Weapon_L still gets a weapon slot.
        if(RightWeapon!=null)
        {
            Weapon = RightWeapon;
        }
        else if(LeftWeapon!=null)
        {
            Weapon = LeftWeapon;
        }
        else
        {
            Weapon = RightHand;
        }

        // Self is the root passed in. OverHead is not assigned here, so it stays null until a
        // caller sets it.
        Self = gameObject.transform; 
    }

    /// <summary>
    /// 用于从角色头顶发射出去
    /// </summary>
    public Transform OverHead
    {
        get;
        set;
    }

    public Transform Head
    {
        get;
        set;
    }

	public Transform RightEye
	{
		get;
		set;
	}

    public Transform Foot
    {
        get;
        set;
    }

    public Transform Chest
    {
        get;
        set;
    }

    public Transform Weapon
    {
        get;
        set;
    }

    public Transform LeftHand
    {
        get;
        set;
    }

    public Transform RightHand
    {
        get;
        set;
    }

	public Transform Waist
	{
		get;
		set;
	}

    public Transform Self
    {
        get;
        set;
    }

    public Transform WeaponTrail
    {
        get;
        set;
    }

    public Transform LeftWeapon
    {
        get;
        set;
    }

    public Transform RightWeapon
    {
        get;
        set;
    }

    /// <summary>
    /// 伤害特效节点
    /// </summary>
    public Transform EffectDam
    {
        get;
        set;
    }

    /// <summary>
    /// Values without a matching case fall back to Self, so an unhandled position still returns the
    /// root, though a handled slot can return null.
    /// </summary>
    public Transform getPosition(BodyPositionEnum positionEnum)
    {
        switch(positionEnum)
        {
            case BodyPositionEnum.Chest:
                return  Chest;
            case BodyPositionEnum.Foot:
                return  Foot;
            case BodyPositionEnum.Head:
                return  Head;
            case BodyPositionEnum.Weapon:
                return  Weapon;
            case BodyPositionEnum.Self:
                return  Self;
            case BodyPositionEnum.LeftHand:
                return  LeftHand;
            case BodyPositionEnum.RightHand:
                return  RightHand;
            case BodyPositionEnum.EffectDam:
                return  EffectDam;
            case BodyPositionEnum.OverHead:
                return  OverHead;
            case BodyPositionEnum.RightEye:
                return RightEye;
        }

        return Self;
    }
}

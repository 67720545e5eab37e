/*
 * Holds one team slot: its id, input order, 2D formation slot, character logic, hero data, owning
 * team and kind of membership; Alive reads straight from the character logic.
 */
using UnityEngine;

public class TeamMember
{
    public enum MemberType
    { 
        Orig,           //  原始成员
        Cage,           //  笼产生
        Helper          //  帮助者
    }

    public string ID {get;set;}
    public int TeamIndex { get; set; }
    public Vector2 TeamPosion { get; set; }
    public ICharacter HeroLogic { get; set; }
    public HeroData HeroData { get; set; }

    //拥有该成员的Team
    public Team team;

    public MemberType memberType;

    public bool Alive { get { return HeroLogic.Alive; } }

    public bool origMember { get { return memberType == MemberType.Orig; } }

}

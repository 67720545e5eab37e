/// <summary>
/// A world boss part: a hero's battle data whose attributes, when given (by AttributeEnum index),
/// replace the table's; it starts at full health.
/// </summary>
public class WorldBossBattleData : HeroBattleData
{
	public WorldBossBattleData(HeroData heroData, float[] attrs) : base(heroData)
	{
		if (attrs == null)
			return;
		System.Array.Copy(attrs, attribute, System.Math.Min(attrs.Length, attribute.Length));
		attribute[(int)AttributeEnum.ATTRIB_HP] = attribute[(int)AttributeEnum.ATTRIB_HPMAX];
	}
}

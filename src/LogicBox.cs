/// <summary>
/// A box on the road: one hit breaks it and it yields its drop (BoxConfig).
/// </summary>
public class LogicBox : LogicUnit, IBox
{
	public void setBoxConfig(BoxConfig config)
	{
		LevelMob mob = new LevelMob();
		mob.id = 0;
		mob.tag = config.Id;
		mob.level = 1;
		HeroBattleData data = new HeroBattleData(LevelHeroData.createLevelHeroData(mob, "box" + config.Id));
		data[(int)AttributeEnum.ATTRIB_HPMAX] = 1;
		setBattleData(data);
	}

	public override void destroy()
	{
		UnitSpawner.Destroy((IBox)this);
	}
}

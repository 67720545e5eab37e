/// <summary>
/// A tower: it stands, aims at one target at a time and shoots it with its basic attack whenever
/// the attack interval allows. Its TowerAI picks the target.
/// </summary>
public class LogicTower : LogicUnit, ITower
{
	public BuildingType buildingType;
	public string towerID { get; set; }

	private TowerState state = TowerState.Idle;

	public override void destroy()
	{
		UnitSpawner.Destroy((ITower)this);
	}

	public override float getBodyWidth()
	{
		return Values.length(BattleConfig.TowerBodyWidth);
	}

	public void aimTarget(ITarget target)
	{
		changeTarget(target);
		state = TowerState.Aiming;
	}

	public void lostAim()
	{
		battleData.target = null;
		state = TowerState.Idle;
	}

	public TowerState getState()
	{
		return state;
	}

	public void castSkillOnTarget(ITarget target)
	{
		castColumn(SkillColumn.NormalAttack, target);
	}
}

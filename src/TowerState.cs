/// <summary>A tower's state (ITower.getState): idle, or aiming at a target it shoots.</summary>
public enum TowerState
{
	Idle,
	Aiming,
}

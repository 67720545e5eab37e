/// <summary>
/// A box on the road (BoxConfig): one hit breaks it.
/// </summary>
public class LogicBox : LogicUnit, IBox
{
	public void setBoxConfig(BoxConfig config)
	{
		setBreakable("box" + config.Id);
	}

	public override void destroy()
	{
		UnitSpawner.Destroy((IBox)this);
	}
}

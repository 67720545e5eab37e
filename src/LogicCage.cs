using System;

/// <summary>
/// A cage holding a neutral monster: breaking the cage releases it (ReleaseListener) to join
/// whoever broke it. The cage itself is broken by one hit.
/// </summary>
public class LogicCage : LogicUnit, ICage
{
	public event Action<ICharacter> ReleaseListener;

	private ICharacter myChar;

	protected override void Awake()
	{
		base.Awake();
		DeadListener += release;
	}

	public void setCageConfig(CageConfig config)
	{
		setBreakable("cage" + config.Id);
	}

	public void setCharacter(ICharacter myChar)
	{
		this.myChar = myChar;
	}

	private void release()
	{
		if (myChar != null && ReleaseListener != null)
			ReleaseListener(myChar);
	}

	public override void destroy()
	{
		UnitSpawner.Destroy((ICage)this);
	}
}

/// <summary>
/// Named node linked to its father; Behave yields a BTCode, forceBreak interrupts.
/// </summary>
public interface IBtNode
{
	string name
	{
		get;
		set;
	}

	IBtNode father
	{
		get;
		set;
	}

	BTCode Behave();

	void forceBreak();
}

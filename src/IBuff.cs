/// <summary>
/// An over-time effect adding persistence, attribute, delay and per-attribute values.
/// </summary>
public interface IBuff : IOvertime
{
	bool persistFlag
	{
		get;
		set;
	}

	int buffAttribute
	{
		get;
		set;
	}

	float buffDelayTime
	{
		get;
		set;
	}

	float getValue(int attr);

	bool isOnceBuff(int attr);
}

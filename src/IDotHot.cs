/// <summary>
/// Over-time effect with a settable delay, like IBuff but without attributes.
/// </summary>
public interface IDotHot : IOvertime
{
	float buffDelayTime
	{
		get;
		set;
	}
}

/// <summary>
/// Attached service driven by a single update call.
/// </summary>
public interface IService
{
	void update();
}

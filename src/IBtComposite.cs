/// <summary>
/// An IBtNode that can take attached IService objects, each exposing update.
/// </summary>
public interface IBtComposite : IBtNode
{
	void attachService(IService service);
}

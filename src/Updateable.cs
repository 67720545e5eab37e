/// <summary>Something a running skill cast moves on each frame, such as a missile.</summary>
public interface Updateable
{
	void update();
}

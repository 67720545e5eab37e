/// <summary>
/// Something that can board or leave an ICarry and report it.
/// </summary>
public interface IPassenger
{
	bool isCarried();

	ICarry getMyCarry();

	void getOnCarry(ICarry carry);

	void getOffCarry();
}

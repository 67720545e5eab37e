/// <summary>
/// Mall item state: canBuy (0) or soldOut (1).
/// </summary>
public enum MallItemStateEnum
{
	canBuy,
	soldOut
}

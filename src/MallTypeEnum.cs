/// <summary>
/// Ten mall kinds, with mallCount (10) one past the last.
/// </summary>
public enum MallTypeEnum
{
	normalMall,
	tourMall,
	blackMall,
	expeditionMall,
	pvpMall,
	guildMall,
	kofMall,
	soulMall,
	SummonMall,
	discountMall,
	mallCount
}

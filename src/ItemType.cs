/// <summary>
/// Item categories with gaps; Start aliases Equipment (1) and End aliases CardShard (28), bounding
/// all values.
/// </summary>
public enum ItemType
{
	Equipment = 1,
	AdvancedEquipment,
	TreasureBoxAndKey,
	Consumption = 16,
	Shard = 19,
	SoulStone,
	AdEquipmentShard,
	CoinMaterial,
	SweepTickets,
	Scroll,
	ArtifactStrengMaterial,
	ArtifactAdvancMaterial,
	Card,
	CardShard,
	Start = 1,
	End = 28
}

/// <summary>
/// Extra item property: none, physical or magic equipment, 0 to 2.
/// </summary>
public enum ItemPropertyPlus
{
	None,
	PhysicalEquipment,
	MagicEquipment
}

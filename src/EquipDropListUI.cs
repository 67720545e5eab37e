/// <summary>
/// Where an equipment item drops; opened from the equipment detail with the item's id.
/// </summary>
public class EquipDropListUI : UIViewBase
{
}

/// <summary>
/// Merge UI item role: combine slot (0) or scroll list entry (1).
/// </summary>
public enum ItemMergeItemUIType
{
	CombineItem,
	ScrollListItem
}

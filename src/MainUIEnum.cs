/// <summary>
/// Main UI layouts: default, no left part, or menu only.
/// </summary>
public enum MainUIEnum
{
	defaultUI,
	noLeft,
	onlyMenu
}

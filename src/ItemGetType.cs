/*
 * Item sources from Level at 0 to Other at 4; End (5) closes the range.
 */
using ProtoBuf;

public enum ItemGetType
{
	Level,
	Shop,
	Activity,
	Pvp,
	Other,
	End
}

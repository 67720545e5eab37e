/*
 * Item state; Have is 0, so an unset value reads as Have.
 */
using GameCommon;
using ProtoBuf;

public enum ItemStateEnum
{
	Have,
	None,
	Lock,
	NotExist
}

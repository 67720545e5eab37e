/// <summary>
/// Six mall kinds with count 6; MALL_NEED_ACTIVE shares value 2 with MALL_TYPE_2.
/// </summary>
internal enum MALL_TYPE
{
	MALL_TYPE_0,
	MALL_TYPE_1,
	MALL_TYPE_2,
	MALL_TYPE_3,
	MALL_TYPE_4,
	MALL_TYPE_5,
	MALL_TYPE_COUNT,
	MALL_NEED_ACTIVE = 2
}

/*
 * Kind of JSON value held; None (0) means no kind set.
 */
using System;

public enum JsonType
{
	None,
	Object,
	Array,
	String,
	Int,
	Long,
	Double,
	Boolean
}

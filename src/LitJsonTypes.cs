/*
 * Condition enum and exporter delegates that write an object through a LitJson JsonWriter.
 */
using LitJson;
enum Condition {
	InArray,
	InObject,
	NotAProperty,
	Property,
	Value,
}

delegate void ExporterFunc(object obj, JsonWriter writer);

public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

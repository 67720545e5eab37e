/*
 * Dynamic JSON value that can act as array, object or scalar, with type checks, typed getters and
 * setters, and output to a string or a LitJson JsonWriter.
 */
using LitJson;
using System.Collections;
using System.Collections.Specialized;

/// <summary>
/// Implements both IList and IOrderedDictionary, so arrays and objects share one type.
/// </summary>
public interface IJsonWrapper : IEnumerable, IDictionary, IList, ICollection, IOrderedDictionary
{
	bool IsArray
	{
		get;
	}

	bool IsBoolean
	{
		get;
	}

	bool IsDouble
	{
		get;
	}

	bool IsInt
	{
		get;
	}

	bool IsLong
	{
		get;
	}

	bool IsObject
	{
		get;
	}

	bool IsString
	{
		get;
	}

	bool GetBoolean();

	double GetDouble();

	int GetInt();

	JsonType GetJsonType();

	long GetLong();

	string GetString();

	void SetBoolean(bool val);

	void SetDouble(double val);

	void SetInt(int val);

	void SetJsonType(JsonType type);

	void SetLong(long val);

	void SetString(string val);

	string ToJson();

	void ToJson(JsonWriter writer);
}

/// <summary>
/// Untyped and generic importer delegates, and an id-count item pair.
/// </summary>
internal delegate object ImporterFunc(object input);
public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
public struct ItemConbineData
{
	public int id;
	public int count;
}

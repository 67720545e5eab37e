/// <summary>
/// One of the other players shown walking in the city (CityManagerData.virtualPlayerDataList).
/// </summary>
public class VirtualPlayerData
{
}

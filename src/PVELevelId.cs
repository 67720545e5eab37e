/// <summary>
/// A campaign level id taken apart: id / 10000 is the kind (1 normal, 2 elite), the hundreds
/// are the map and the last two digits the stage within it. 10205 is normal map 2, stage 5.
/// </summary>
public class PVELevelId
{
    public int mapId;
    public int indexInMap;
    public LevelTypeEnum levelType;

    public static PVELevelId parse(int levelId)
    {
        PVELevelId id = new PVELevelId();
        switch (levelId / 10000)
        {
            case 1:
                id.levelType = LevelTypeEnum.IZonesLevelNormal;
                break;
            case 2:
                id.levelType = LevelTypeEnum.IZonesLevelElite;
                break;
            default:
                id.levelType = LevelTypeEnum.NONE;
                break;
        }
        id.mapId = levelId / 100 % 100;
        id.indexInMap = levelId % 100;
        return id;
    }
}

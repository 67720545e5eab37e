/// <summary>
/// One hero's appearance, a row of config/Common/prefabs (read by HeroResource).
/// </summary>
public class HeroPrefab
{
    public int id;
    public string prefab;
    public string namePic;
    public string exweapon;
    public string deadSound;
    public string showSound;
    public string bossShowClip;
    public int bossShowMilisec;
    public float modelBig;
}

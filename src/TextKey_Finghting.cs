/// <summary>
/// Holds string keys as public constants with no state or methods; each value matches its
/// identifier letter for letter, and since they are const, the text is baked into callers at
/// compile time, so changing a value needs those callers rebuilt.
/// </summary>
public class TextKey_Finghting
{
	public const string AoeWarnSemiCircle= "AoeWarnSemiCircle";
	public const string GateStone_log = "GateStone_log";
	public const string IceTowerBroken = "IceTowerBroken";
	public const string FleeExit = "FleeExit";
	public const string GateStone_short = "GateStone_short";
	public const string AlertCircle = "AlertCircle";
	public const string BCrush = "BCrush";
	public const string PhysicalTowerBroken = "PhysicalTowerBroken";
	public const string CMoveTip = "CMoveTip";
	public const string RunAway = "RunAway";
	public const string AoeWarnRectHead = "AoeWarnRectHead";
	public const string FingerGestures = "FingerGestures";
	public const string GateBroken = "GateBroken";
    /// <summary>
    /// Gate2 is a separate key from Gate below; the two strings differ only by the trailing digit.
    /// </summary>
    public const string Gate2 = "Gate2";
    public const string MatCap_Toon4R = "MatCap_Toon4R";
    public const string LeaderScopeCircle = "LeaderScopeCircle";
    public const string Gate = "Gate";
    public const string AoeWarnCircle = "AoeWarnCircle";
    public const string AoeWarnSector = "AoeWarnSector";
    public const string Flee_Exit_Flush = "Flee_Exit_Flush";
    public const string AoeWarnRect = "AoeWarnRect";
    public const string HUDText = "HUDText";
    public const string GoldCoin = "GoldCoin";
    public const string LightningTowerBroken = "LightningTowerBroken";
    public const string Lightning = "Lightning";
    public const string Line = "Line";
    public const string BattleFlag = "BattleFlag";
    /// <summary>
    /// A new entry here keeps the pattern of every other one by making its value equal to its
    /// identifier.
    /// </summary>
    public const string BigTreasureBoxClose = "BigTreasureBoxClose";

}

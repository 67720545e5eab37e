using UnityEngine;

/// <summary>
/// Scene-wide battle state and models: the freeze a cut scene puts on the fight, and the leader
/// mark's model.
/// </summary>
public static class SceneHelper
{
	/// <summary>The host plays no cut scenes, so the fight never stands frozen.</summary>
	public static bool isFreeze()
	{
		return false;
	}

	public static GameObject getLeaderMarkPrefab()
	{
		return EffectTable.prefab("effects/Common_Skill/Fight_LeaderMark");
	}
}

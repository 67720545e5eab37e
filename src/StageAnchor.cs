using UnityEngine;

/// <summary>
/// A point of the level's road: stage i of the level file ("s" + i) happens here, and the road
/// runs through the anchors in index order.
/// </summary>
public class StageAnchor : MonoBehaviour
{
	public int stageIndex;
}

using System.Collections.Generic;

/// <summary>
/// The stages of a level: its anchors by name ("s" + stage index), the triggers made from the
/// stage configs, and the teams that share a group and alert each other.
/// </summary>
public class MobaStage
{
	public Dictionary<string, StageAnchor> roadAnchors = new Dictionary<string, StageAnchor>();
	public List<IStageTrigger> stageTriggers = new List<IStageTrigger>();
	public List<Team> groupedTeam = new List<Team>();

	/// <summary>The anchor of that name, or null.</summary>
	public StageAnchor getAnchor(string name)
	{
		StageAnchor anchor;
		if (name != null && roadAnchors.TryGetValue(name, out anchor))
			return anchor;
		return null;
	}
}

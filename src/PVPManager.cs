using System.Collections.Generic;

/// <summary>
/// The player's arena side: the heroes of the arena team and the order in which they cast
/// their ultimates (positions in the team).
/// </summary>
public class PVPManager
{
	public List<int> teamJobs = new List<int>();
	public List<int> skillPositions = new List<int>();

	/// <summary>The ultimate order as job ids.</summary>
	public List<int> convertSkillPosToJobList()
	{
		List<int> jobs = new List<int>();
		foreach (int position in skillPositions)
		{
			if (position >= 0 && position < teamJobs.Count)
				jobs.Add(teamJobs[position]);
		}
		return jobs;
	}
}

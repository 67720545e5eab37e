using System.Collections.Generic;

/// <summary>
/// Auras by camp: an aura's buff counts for every unit of the camp it was given to, until it
/// finishes.
/// </summary>
public static class AuraPool
{
	private static Dictionary<CampEnum, List<IBuff>> auras = new Dictionary<CampEnum, List<IBuff>>();

	/// <summary>The camp's auras, or null when it has none.</summary>
	public static List<IBuff> getAuraList(CampEnum camp)
	{
		List<IBuff> list;
		auras.TryGetValue(camp, out list);
		return list;
	}

	public static void addAura(CampEnum camp, IBuff aura)
	{
		List<IBuff> list = getAuraList(camp);
		if (list == null)
		{
			list = new List<IBuff>();
			auras.Add(camp, list);
		}
		list.Add(aura);
		aura.OnFinish += delegate()
		{
			list.Remove(aura);
		};
	}

	public static void clear()
	{
		auras.Clear();
	}
}

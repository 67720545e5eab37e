/// <summary>How two camps stand to each other (CampManager.calcRelation).</summary>
public enum Relation
{
	Friendly,
	Hostile,
	Neutral,
}

/// <summary>The kinds of input a skill actor feeds to an act (SkillPerform.pushFeed).</summary>
public enum PrimitiveType
{
	FeedActTargets,
	FeedActPosition,
	FeedActTargetStep,
	FeedArbitration,
	FeedFinish,
}

/// <summary>
/// Tests whether the given character collides, true on collision.
/// </summary>
internal interface ICollideTester
{
	bool collideTest(ICharacter target);
}

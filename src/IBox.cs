/// <summary>
/// A box a level places; breaking it yields its drop.
/// </summary>
public interface IBox : ITarget
{
}

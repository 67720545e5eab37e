/*
 * Attacker that also supplies a BoxDrop through getBufferDrop.
 */
using Eternity.FlatBuffer;

public interface IBuffer : IAttacker, ITarget
{
	BoxDrop getBufferDrop();
}

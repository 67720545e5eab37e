/*
 * Target holding an ICharacter; ReleaseListener passes that character out.
 */
using Eternity.FlatBuffer;
using System;
using UnityEngine;

public interface ICage : ITarget
{
	event Action<ICharacter> ReleaseListener;

	void setCharacter(ICharacter myChar);
}

/*
 * Resolves skill outcomes: instant attack and heal, applying auras, buffs, heals and damage over
 * time, and settling each tick of an existing over-time effect.
 */
using Eternity.FlatBuffer;

public interface IArbiterPrimitive
{
	void dealAttack(IAttacker caster, ITarget target, ActPerform act, SkillColumn skillColumn);

	/// <summary>
	/// Takes only the over-time object, which carries its own caster and target through IOvertime.
	/// </summary>
	void dealDotDamage(IDotHot dot);

	void dealHeal(IAttacker caster, ITarget target, ActPerform act, SkillColumn skillColumn);

	void dealHotCure(IDotHot hot);

	void dealAura(IAttacker caster, ISkillAct act, SkillColumn skillColumn);

	void dealBuff(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn);

	void dealHot(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn);

	void dealDot(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn);
}

/*
 * A combat unit that can also be hit, adding targeting, attack animation, chanting, missile
 * origin, damage tallies and rage.
 */
using UnityEngine;

public interface IAttacker : ITarget
{
	void attackTarget(ITarget target);

	ITarget getTarget();

	void faceTarget();

	void attackAnimation(SkillColumn skillColumn, float maxAnimationLength);

	void chant();

	Transform getDefaultMissilePosition();

	void onBringDamage(int damage);

	int getDamageCount();

	int getRage();

	float getRageNormalized();

	void addRage(int rage);
}

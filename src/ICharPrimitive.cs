/*
 * Low-level character actions and states: knockback, bounce, charge, idles, death, timed status
 * effects, appearance, cheering, blinking, moving and attacking.
 */
using UnityEngine;

public interface ICharPrimitive
{
	void beatBack(Vector3 direction);

	/// <summary>
	/// Both parameters default, so beatBounce() uses time 0 and hitGround false.
	/// </summary>
	void beatBounce(float time = 0f, bool hitGround = false);

	void charge(Vector3 position, float chargeSpeed);

	void idle();

	void fightIdle();

	void dead();

	void poisonEffect(float time);

	void angryEffect(float time, float scale = 1.2f);

	void stoned(float time);

	void stun(float stunTime);

	void sleep(float time);

	void showUp();

	void cheer();

	void frozen(float time);

	void banish(float time);

	void blink(Vector3 position, Vector3 lookat);

	void startMove();

	void attack(int skillColumn, float maxAnimationLength);
}

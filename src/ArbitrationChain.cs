using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One outcome of an arbitration and its arguments in the order the arbiter added them, e.g.
/// (PhysicalDamage: caster, target, damage, element, health left), (AddRage: who, rage, rage now),
/// (Dead: target).
/// </summary>
public class Arbitration
{
	public ArbitrateResult result;
	public object[] args;

	public T get<T>(int index)
	{
		return (T)args[index];
	}

	public ITarget getTarget(int index)
	{
		return args[index] as ITarget;
	}
}

/// <summary>
/// The outcomes of one arbitration, in the order they happened; the acts read them to show and
/// apply each one.
/// </summary>
public class ArbitrationChain : IEnumerable<Arbitration>
{
	private List<Arbitration> arbitrations = new List<Arbitration>();

	public static ArbitrationChain createNew()
	{
		return new ArbitrationChain();
	}

	public ArbitrationChain add(ArbitrateResult result, params object[] args)
	{
		Arbitration arbitration = new Arbitration();
		arbitration.result = result;
		arbitration.args = args;
		arbitrations.Add(arbitration);
		return this;
	}

	/// <summary>
	/// Tells the units what was settled (the arbiter has changed health and rage already): damage
	/// to the hurt unit's listeners and the dealer's count, healing, death, the rage a unit gained
	/// to its team; and fires the passives of the units each outcome concerns.
	/// </summary>
	public void apply(SkillColumn column)
	{
		foreach (Arbitration arbit in arbitrations)
		{
			switch (arbit.result)
			{
				case ArbitrateResult.PhysicalDamage:
				case ArbitrateResult.MagicDamage:
				case ArbitrateResult.CriticalDamage:
				case ArbitrateResult.DamageReflect:
				case ArbitrateResult.DotDamage:
					IAttacker attacker = arbit.args[0] as IAttacker;
					arbit.getTarget(1).onDamage(attacker, column, arbit.get<int>(2));
					arbit.getTarget(1).triggerPassive(PassiveTriggerEvent.Hurt);
					if (attacker != null)
					{
						attacker.onBringDamage(arbit.get<int>(2));
						attacker.triggerPassive(PassiveTriggerEvent.Attack);
					}
					break;
				case ArbitrateResult.Heal:
				case ArbitrateResult.HotHeal:
					arbit.getTarget(1).onHealed(arbit.get<int>(2));
					arbit.getTarget(1).triggerPassive(PassiveTriggerEvent.Healed);
					break;
				case ArbitrateResult.Dead:
					arbit.getTarget(0).triggerPassive(PassiveTriggerEvent.Dead);
					arbit.getTarget(0).dead();
					break;
				case ArbitrateResult.Kill:
					arbit.getTarget(0).triggerPassive(PassiveTriggerEvent.Kill);
					break;
				case ArbitrateResult.AddRage:
					ICharacter raged = arbit.getTarget(0) as ICharacter;
					if (raged != null && raged.MyTeam != null)
						raged.MyTeam.addTeamRage(arbit.get<int>(1));
					break;
			}
		}
	}

	public IEnumerator<Arbitration> GetEnumerator()
	{
		return arbitrations.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}

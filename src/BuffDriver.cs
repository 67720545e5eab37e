using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps every running buff, dot and hot: makes them from an arbitration's AddBuff, AddDot and
/// AddHot outcomes, runs their clocks by each frame's time, and applies what a dot or hot tick
/// settles before passing it on to its listeners.
/// </summary>
public class BuffDriver : MonoBehaviour
{
	private static BuffDriver instance;

	public static BuffDriver Instance
	{
		get
		{
			if (instance == null)
				instance = new GameObject("BuffDriver").AddComponent<BuffDriver>();
			return instance;
		}
	}

	private List<IOvertime> overtimes = new List<IOvertime>();

	/// <summary>Raised with each settled tick and the id of the dot or hot.</summary>
	public event Action<ArbitrationChain, int> OverTimeFeedbackListener;

	/// <summary>
	/// Gives out what the act's arbitration added: a buff goes to its target's BuffPool, or to
	/// the AuraPool of the target's camp when the act is an aura (lasting while the fight does
	/// when given for time 0); dots and hots tick on the arbiter given.
	/// </summary>
	public void addOvertimes(IArbiterPrimitive arbiter, IAttacker caster, ISkillAct act, SkillColumn column, ArbitrationChain chain)
	{
		BuffParam param = new BuffParam(act.actPerform.getConfig().actParam);
		foreach (Arbitration arbit in chain)
		{
			switch (arbit.result)
			{
				case ArbitrateResult.AddBuff:
					Buff buff = new Buff(caster, arbit.getTarget(0), act, column, param, arbit.get<int>(1), arbit.get<int>(2), arbit.get<float>(3));
					if (act.ActType == ActEnum.Aura)
					{
						buff.persistFlag = buff.keepTime == 0;
						AuraPool.addAura(buff.target.camp, buff);
					}
					else
					{
						buff.target.getBattleData().getBuffPool().addBuff(buff);
					}
					addOvertime(buff);
					break;
				case ArbitrateResult.AddDot:
					addOvertime(new Dot(arbiter, caster, arbit.getTarget(0), act, column, param, arbit.get<int>(1), arbit.get<float>(2)));
					break;
				case ArbitrateResult.AddHot:
					addOvertime(new Hot(arbiter, caster, arbit.getTarget(0), act, column, param, arbit.get<int>(1), arbit.get<float>(2)));
					break;
			}
		}
	}

	public void addOvertime(IOvertime overtime)
	{
		overtimes.Add(overtime);
		overtime.OnFinish += delegate()
		{
			overtimes.Remove(overtime);
		};
	}

	void Update()
	{
		foreach (IOvertime overtime in overtimes.ToArray())
			overtime.timeElapse(Time.deltaTime);
	}

	/// <summary>Applies a settled tick to the units and passes it on.</summary>
	public void publishOverTimeFeedback(ArbitrationChain chain, int otid)
	{
		IOvertime overtime = overtimes.Find(o => o.OTID == otid);
		chain.apply(overtime != null ? overtime.skillColumn : SkillColumn.NormalAttack);
		if (OverTimeFeedbackListener != null)
			OverTimeFeedbackListener(chain, otid);
	}

	/// <summary>Ends every running effect, as when a fight is over.</summary>
	public void clear()
	{
		foreach (IOvertime overtime in overtimes.ToArray())
			overtime.finish();
		overtimes.Clear();
	}
}

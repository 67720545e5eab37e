/// <summary>
/// Resolves combat actions locally. Each deal method builds an ArbitrationChain and hands it back:
/// to the skill actor through feedArbitration with the act's id or, for damage and healing over
/// time, to BuffDriver with the effect's OTID. The calc and make methods change battle data as they
/// go (health, shield, rage, alive state) and append matching entries, so the chain records changes
/// already applied. nextOverTimeId is one counter shared by buff, hot and dot results, starting at
/// 1.
/// </summary>
public class LocalArbiter : IArbiterPrimitive
{
    private int nextOverTimeId = 1;

    public LocalArbiter()
    {
    }

    public void dealAttack(IAttacker caster, ITarget target, ActPerform act, SkillColumn skillColumn)
    {
        var abChain = calcDamage(caster, target, act, skillColumn);
        act.skillPerform.getSkillActor().feedArbitration(act.skillPerform, act.actRandId, abChain);
    }

    public void dealDotDamage(IDotHot dot)
    {
        var abChain = ArbitrationChain.createNew();
        // Over-time damage skips the hit roll, crit, shield and element steps and is never flagged
        // crit or reflect, so its entry kind comes from the action's ActType.
        makeDamage((int)dot.value, dot.caster, dot.target, dot.action, false, false, ElementType.None, abChain);
        BuffDriver.Instance.publishOverTimeFeedback(abChain, dot.OTID);
    }

    public void dealHeal(IAttacker caster, ITarget target, ActPerform act, SkillColumn skillColumn)
    {
        var abChain = calcHeal(caster, target, act, skillColumn);
        var skillPerform = act.skillPerform;
        skillPerform.getSkillActor().feedArbitration(skillPerform, act.actRandId, abChain);
    }

    public void dealHotCure(IDotHot hot)
    {
        var abChain = makeHealing((int)hot.value, hot.target, hot.caster, hot.action);
        BuffDriver.Instance.publishOverTimeFeedback(abChain, hot.OTID);
    }

    public void dealAura(IAttacker caster, ISkillAct act, SkillColumn skillColumn)
    {
        // An aura is applied by the caster to itself, so caster is passed as both source and
        // target.
        var abChain = calcBuff(caster, caster, act, skillColumn);
        var skillPerform = act.actPerform.skillPerform;
        skillPerform.getSkillActor().feedArbitration(skillPerform, act.actId, abChain);
    }

    public void dealBuff(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn)
    {
        var abChain = calcBuff(caster, target, act, skillColumn);
        var skillPerform = act.actPerform.skillPerform;
        skillPerform.getSkillActor().feedArbitration(skillPerform, act.actId, abChain);
    }

    public void dealHot(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn)
    {
        var abChain = calcHot(caster, target, act, skillColumn);
        var skillPerform = act.actPerform.skillPerform;
        skillPerform.getSkillActor().feedArbitration(skillPerform, act.actId, abChain);
    }

    public void dealDot(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn)
    {
        var abChain = calcDot(caster, target, act, skillColumn);
        var skillPerform = act.actPerform.skillPerform;
        skillPerform.getSkillActor().feedArbitration(skillPerform, act.actId, abChain);
    }

    public ArbitrationChain calcDamage(IAttacker caster, ITarget target, ActPerform act, SkillColumn skillColumn)
    {
        // A target that is already dead yields an empty chain and no state change.
        if (!target.Alive)
        {
            return ArbitrationChain.createNew();
        }
        HeroBattleData targetBd = target.getBattleData();
        ActConfig config = act.getConfig();
        HeroBattleData casterBd = caster.getBattleData();
        if (target.isTrivialTarget())
        {
            // A trivial target dies to any hit. Its health is forced to zero and a fixed 10
            // physical damage entry plus a death entry are returned, skipping all formulas.
            targetBd.nowHealth = 0;
            target.Alive = false;
            return ArbitrationChain.createNew().add(ArbitrateResult.PhysicalDamage, caster, target, 10).add(ArbitrateResult.Dead, target);
        }
        int skillLevel = casterBd.getSkillLevel(skillColumn);
        int casterLevel = casterBd.getLevel();
        int targetLevel = targetBd.getLevel();

		SkillData data = new SkillData(casterBd, act.skillConfig, skillLevel);
		// actParam[0] is a flat amount later passed to getAttackCure, and actParam[1] is a
		// percentage of the caster's attack power.
		float flatDamage = XmlLoad.convertFloat(config.actParam[0]);
		float attackPercent = XmlLoad.convertFloat(config.actParam[1]);
		ICharacter targetChar = target as ICharacter;
		/// 免疫
		if (targetBd.hasAttribute((int)HeroAttribute.Invincible))
		{
			// Invincible is checked before the physical and magic immunities, so an invincible
			// target always reports Invincible. Each of these returns before any roll or damage.
			return ArbitrationChain.createNew().add(ArbitrateResult.Invincible, target);
		}
		else if (act.ActType == ActEnum.AttackPhysical && targetBd.hasAttribute((int)HeroAttribute.ImmPhysic))
		{
			return ArbitrationChain.createNew().add(ArbitrateResult.ImmPhysic, target);
		}
		else if (act.ActType == ActEnum.AttackMagic && targetBd.hasAttribute((int)HeroAttribute.ImmMagic))
		{
			return ArbitrationChain.createNew().add(ArbitrateResult.ImmMagic, target);
		}

		// AttackIgnoreDefense acts skip both the hit roll and the dodge roll.
		if (act.ActType != ActEnum.AttackIgnoreDefense)
		{
			/// 命中判断
			float hitParam1 = FormulaTable.g_BattleSkillParameter1;
			float hitParam2 = FormulaTable.g_BattleSkillParameter2;
			float hitParam3 = FormulaTable.g_BattleSkillParameter3;
			if (skillColumn != SkillColumn.capture)
			{
				var addLv = skillLevel;
				if (skillColumn == SkillColumn.SkillB || skillColumn == SkillColumn.SkillC)
				{
					// Pet columns B and C add a base level from g_nPetSkillInitLv, indexed by the
					// column value minus one.
					addLv += FormulaTable.g_nPetSkillInitLv[(int)(skillColumn - 1)];
				}
				// Hit chance times 1000 is compared with a roll, and a roll above it misses. With
				// hitInt 800, rolls up to 800 hit. A hitInt of zero or below disables the miss
				// check.
				float hit = (100.0f / (hitParam1 * ((float)targetLevel + hitParam2 - System.Math.Max(hitParam3, (float)addLv))));
				int hitInt = (int)(hit * 1000);
				if (hitInt > 0 && BSRandom.random(1000) > hitInt)
				{
					return ArbitrationChain.createNew().add(ArbitrateResult.Missing, caster);
				}
			}
			else
			{
				/// 闪避判断
				float dodge = targetBd[(int)HeroAttribute.Dodge];
				// The capture column uses the target's Dodge instead: with Dodge 0.25 the
				// threshold is 750, and a roll above it is a dodge.
				float noDodge = 1.0f - dodge;
				int noDodgeInt = (int)(noDodge * 1000);
				if (BSRandom.random(1000) > noDodgeInt)
				{
					return ArbitrationChain.createNew().add(ArbitrateResult.Dodge, target);
				}
			}
		}

		/// 伤害计算
		float globalPA = FormulaTable.g_BattleParameter1;
		float globalTA = FormulaTable.g_BattleParameter2;
		float globalMA = FormulaTable.g_BattleParameter3;

		float defense = targetBd[(int)HeroAttribute.PhysicalDefense];
		float penetrateRate = casterBd[(int)HeroAttribute.PenetrateRate];
		float penetrate = casterBd[(int)HeroAttribute.PhysicalPenetrate];
		float attackDamage = casterBd[(int)HeroAttribute.PhysicalAttackPower];
		if (act.ActType == ActEnum.AttackMagic)
		{
			defense = targetBd[(int)HeroAttribute.MagicDefense];
			penetrateRate = casterBd[(int)HeroAttribute.MagicPenetrateRate];
			penetrate = casterBd[(int)HeroAttribute.MagicPenetrate];
			attackDamage = casterBd[(int)HeroAttribute.MagicAttackPower];
		}
		// attackPercent is a percentage: 200 attack power at 150 gives 300, truncated to int.
		attackDamage = (int)(attackDamage * attackPercent / 100.0f);
		// The defense factor is never below 1. With defense 100, globalTA minus penetrateRate
		// equal to 1 and no flat penetration, it is 2, so 300 becomes 150 when globalPA is 1.
		float defenseFactor = System.Math.Max((defense * (globalTA - penetrateRate) - penetrate * globalMA) / 100.0f, 0.0f) + 1.0f;
		attackDamage = (int)(attackDamage * globalPA / defenseFactor);
		attackDamage += (int)data.getAttackCure(target, flatDamage);

		/// 暴击概率
		float part = (1.0f - targetBd[(int)HeroAttribute.DamageReduction]) * (1.0f - targetBd[(int)HeroAttribute.DamagePhysicalReduction]);
		// part is the product of the general and the type-specific reduction: 0.2 and 0.1 leave
		// 0.8 times 0.9 = 0.72 of the damage. Magic attacks use the magical reduction.
		if (act.ActType == ActEnum.AttackMagic)
		{
			part = (1.0f - targetBd[(int)HeroAttribute.DamageReduction]) * (1.0f - targetBd[(int)HeroAttribute.DamageMagicalReduction]);
		}

		float crit = 0.0f;
		float critChance = casterBd[(int)HeroAttribute.CriticalDamageChance];
		float critResist = targetBd[(int)HeroAttribute.CriticalDamageReduceChance];
		// The net chance is critChance minus critResist, and a crit's bonus is that same net
		// chance times the ratio above 1. For example, 0.3 minus 0.1 with ratio 2 gives crit 0.2,
		// so part grows by 1.2.
		int critInt = (int)((critChance - critResist) * 1000);
		if (critInt > 0 && BSRandom.random(1000) < critInt)
		{
			crit = (critChance - critResist) * (casterBd[(int)HeroAttribute.CriticalDamageRatio] - 1.0f);
		}
		bool isCrit = false;
		if (crit > 0)
		{
			isCrit = true;
			part *= crit + 1;
		}
		///随机伤害波动
		int luck = BSRandom.random(10);
		// Each unit of luck moves part by 1 percent around 5: luck 7 multiplies it by 1.02, and
		// luck 3 by 0.98.
		part *= 1.0f + (luck - 5) * 0.01f;

		///元素克制计算
		ElementType targetElement = targetBd.heroData.getElementType();
		ElementType casterElement = casterBd.heroData.getElementType();
		ElementType triggerElement = ElementType.None;
		float addtion = 1.0f;
		// An elemental caster against an element-less target gets g_BattleElementNone. Otherwise
		// only the four-way cycle below adds g_BattleElementRestrain. triggerElement records which
		// element applied.
		if (targetElement == ElementType.None && casterElement != ElementType.None)
		{
			addtion += FormulaTable.g_BattleElementNone;
			triggerElement = casterElement;
		}
		else if (
			(casterElement == ElementType.Wind && targetElement == ElementType.Earth) || // 风土
			(casterElement == ElementType.Earth && targetElement == ElementType.Water) || // 土水
			(casterElement == ElementType.Water && targetElement == ElementType.Fire) ||  // 水火
			(casterElement == ElementType.Fire && targetElement == ElementType.Wind)    // 火风
			)
		{
			addtion += FormulaTable.g_BattleElementRestrain;
			triggerElement = casterElement;
		}

		ArbitrationChain abChain = ArbitrationChain.createNew();
		// Damage after all multipliers is floored at 1 before shields.
		int damage = (int)(attackDamage * part * addtion < 1 ? 1 : attackDamage * part * addtion);

		int shieldReduction = (int)(targetBd[(int)HeroAttribute.DamageShield]);
		if (shieldReduction > 0)
		{
			// The shield absorbs up to the whole hit and is drawn down by the amount used. Only a
			// fully absorbed hit returns an Absorb entry; a partial absorb just lowers the damage.
			int toReduc = shieldReduction < damage ? shieldReduction : damage;
			targetBd.addAttribute((int)HeroAttribute.DamageShield, -toReduc);
			damage -= toReduc;
			if (damage == 0)
			{
				return abChain.add(ArbitrateResult.Absorb, target, toReduc);
			}
		}
		if (!target.Alive)
		{
			return abChain;
		}

		// TotalDamage is read before this hit is applied, and it later caps the base of the
		// reflection.
		int maxDamage = (int)targetBd[(int)HeroAttribute.TotalDamage];

		makeDamage(damage, caster, target, act.action, isCrit, false, triggerElement, abChain);

		if (damage > 0)
		{
			float reduceHP = casterBd[(int)HeroAttribute.AttackReduceCureRatio];
			if (act.ActType == ActEnum.AttackMagic)
			{
				reduceHP = casterBd[(int)HeroAttribute.MagicReduceCureRatio];
			}
			if (reduceHP > 0)
			{
				// Leech returns damage times the ratio to the caster, capped at the caster's
				// Health attribute: 200 damage at 0.1 heals 20. The caster must still be alive.
				int reduce = (int)(+damage * reduceHP);
				if (reduce > casterBd[(int)HeroAttribute.Health])
				{
					reduce = (int)casterBd[(int)HeroAttribute.Health];
				}
				if (caster.Alive)
				{
					casterBd.changeHealth(reduce);
					abChain.add(ArbitrateResult.LeechHp, caster, reduce);
				}
			}
		}

		float reflectRate = targetBd[(int)HeroAttribute.DamageReflectRate];
		if (damage > 0 && reflectRate > 0.0f)
		{
			int reflectDamage = System.Math.Min(maxDamage, damage);
			// reflectRate is a percentage of the capped damage: 200 damage with a cap of 500 and
			// rate 10 reflects 20. A result that truncates to 0 ends the calculation.
			int reflectedDamage = (int)(reflectDamage * reflectRate / 100.0f);
			if (reflectedDamage <= 0)
			{
				return abChain;
			}
			// These entries record the caster's immunities. The reflected hit below is applied
			// whenever the caster is alive and the target is an IAttacker.
			if (casterBd.hasAttribute((int)HeroAttribute.Invincible))
			{
				abChain.add(ArbitrateResult.Invincible, caster);
			}
			if (act.ActType == ActEnum.AttackPhysical && casterBd.hasAttribute((int)HeroAttribute.ImmPhysic))
			{
				abChain.add(ArbitrateResult.ImmPhysic, caster);
			}
			if (act.ActType == ActEnum.AttackMagic && casterBd.hasAttribute((int)HeroAttribute.ImmMagic))
			{
				abChain.add(ArbitrateResult.ImmMagic, caster);
			}
			if (!caster.Alive)
			{
				return abChain;
			}
			IAttacker attacker = target as IAttacker;
			if (attacker != null)
			{
				// The reflected hit runs through makeDamage with the roles swapped, so it also
				// grants rage and can kill the caster.
				makeDamage(reflectedDamage, attacker, caster, null, false, true, ElementType.None, abChain);
			}
		}

		return abChain;
	}

	public void makeDamage(int damage, IAttacker caster, ITarget target, ISkillAct act, bool fatal, bool reflect, ElementType elementType, ArbitrationChain abChain)
	{
		HeroBattleData targetBd = target.getBattleData();
		HeroBattleData casterBd = caster.getBattleData();
		// Health changes before the entry is added, so each entry carries the health left after
		// this hit.
		targetBd.changeHealth(-damage);
		// fatal and reflect are checked before act.ActType, which lets reflection pass a null act.
		// Crit takes precedence over the damage kind.
		if (fatal)// 暴击
		{
			abChain.add(ArbitrateResult.CriticalDamage,
			caster, target, damage, elementType, targetBd.nowHealth);
		}
		else if (reflect) // 反射
		{
			abChain.add(ArbitrateResult.DamageReflect,
				caster, target, damage, elementType, targetBd.nowHealth);
		}
		else if (act.ActType == ActEnum.AttackMagic)
		{
			abChain.add(ArbitrateResult.MagicDamage,
				caster, target, damage, elementType, targetBd.nowHealth);
		}
		else if (act.ActType == ActEnum.Dot)
		{
			abChain.add(ArbitrateResult.DotDamage,
				caster, target, damage, elementType, targetBd.nowHealth);
		}
		else
		{
			abChain.add(ArbitrateResult.PhysicalDamage,
				caster, target, damage, elementType, targetBd.nowHealth);
		}
		// A target at zero health survives while its Invincible attribute is nonzero.
		if (target.getHealth() == 0 && target.getBattleData()[(int)HeroAttribute.Invincible] == 0.0f)
		{
			target.Alive = false;
			abChain.add(ArbitrateResult.Dead, target);
		}
		// This branch also runs for a target that was already dead, granting the caster kill rage
		// and a Kill entry.
		if (!target.Alive)
		{
			// 击杀回怒
			int rage = (int)(FormulaTable.g_fPetSkillGenRage[(int)SkillGenRageType.SkillDeadAdd]);
			casterBd.changeRage(rage);
			abChain.add(ArbitrateResult.AddRage, caster, rage, casterBd.nowRage);
			abChain.add(ArbitrateResult.Kill, caster, target, rage);
		}
		else
		{
			// 被击回怒

			int rage = (int)(0.5f + (FormulaTable.g_fPetSkillGenRage[(int)SkillGenRageType.SkillHurtAdd] *
				100.0f * (float)damage / targetBd[(int)HeroAttribute.Health]));
			// The hurt rage above is rounded to the nearest integer: a factor of 0.5 with 100
			// damage and Health 1000 gives 0.5 + 5 = 5.5, truncated to 5. It is granted only when
			// the target is an IAttacker.
			IAttacker attacker = target as IAttacker;
			if (attacker != null)
			{
				targetBd.changeRage(rage);
				abChain.add(ArbitrateResult.AddRage, target, rage, targetBd.nowRage);
			}
		}
	}

	public ArbitrationChain calcHeal(IAttacker caster, ITarget target, ActPerform act, SkillColumn skillColumn)
	{
		HeroBattleData targetBd = target.getBattleData();
		ActConfig config = act.getConfig();
		HeroBattleData casterBd = caster.getBattleData();

		int skillLevel = casterBd.getSkillLevel(skillColumn);
		int casterLevel = casterBd.getLevel();
		int targetLevel = targetBd.getLevel();
		SkillData data = new SkillData(casterBd, act.skillConfig, skillLevel);

		float baseValue = XmlLoad.convertFloat(config.actParam[0]);
		float levelStep = XmlLoad.convertFloat(config.actParam[1]);
		float type = XmlLoad.convertFloat(config.actParam[2]);
		float ratio = XmlLoad.convertFloat(config.actParam[3]);

		float casterMagicPower = casterBd[(int)HeroAttribute.MagicAttackPower];
		// Every heal starts from ratio percent of the caster's magic attack. The switch then adds
		// a flat, magic-scaled or max-health-scaled amount, and other types add nothing.
		int cure = (int)(ratio * casterBd[(int)HeroAttribute.MagicAttackPower] / 100.0f);
		/// 不同计算公式
		switch ((int)type)
		{
			case 0:
			  cure += (int)(baseValue + levelStep * skillLevel);
			  break;
			case 1:
			  cure += (int)(casterMagicPower * (baseValue / 100.0f + levelStep / 100.0f * skillLevel));
			  break;
			case 2:
			  // For example, base 10, step 1, level 5 and max health 2000 add 2000 times (0.10 +
			  // 0.05) = 300.
			  cure += (int)(target.getMaxHealth() * (baseValue / 100.0f + levelStep / 100.0f * skillLevel));
			  break;
		}

        return makeHealing(cure, target, caster, act.action);
    }

    public ArbitrationChain makeHealing(int cure, ITarget target, IAttacker caster, ISkillAct act)
    {
        HeroBattleData targetBd = target.getBattleData();
        // TreatmentRatio is a percentage bonus on the target: 100 at 20 becomes 120. Any result of
        // zero or below is raised to 1.
        cure = (int)(cure * (1f + (targetBd[(int)HeroAttribute.TreatmentRatio]) / 100.0f));
        if (cure <= 0)
        {
            cure = 1;
        }
        targetBd.changeHealth(cure);
        var abChain = ArbitrationChain.createNew();
        // Health is raised for every act type, but only Heal and Hot acts add an entry; others
        // return an empty chain.
        if (act.ActType == ActEnum.Heal)
        {
            abChain.add(ArbitrateResult.Heal, caster, target, cure, targetBd.nowHealth);
        }
        else if (act.ActType == ActEnum.Hot)
        {
            abChain.add(ArbitrateResult.HotHeal, caster, target, cure, targetBd.nowHealth);
        }
        return abChain;
    }

	public ArbitrationChain calcBuff(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn)
	{
		BuffParam buff = new BuffParam(act.actPerform.getConfig().actParam);
		float value = buff.getValue();
		// A zero value yields an empty chain. A negative value is also dropped when the target has
		// Invincible.
		if (value == 0.0f)
		{
			return ArbitrationChain.createNew();
		}
		if (value < 0 && target.getBattleData()[(int)HeroAttribute.Invincible] > 0)
		{
			return ArbitrationChain.createNew();
		}
		int level = caster.getBattleData().getSkillLevel(skillColumn);
		int time;
		if (buff.getBuffTime() == 0)
		{
			time = 0;
		}
		else
		{
			time = buff.getBuffTime();
		}
		int attribute = buff.getBuffAttribute();
		float levelvalue = buff.getLevelValue();
		int delaytime = buff.getBuffDelayTime();
		int group = buff.getBuffGroup();
		int grouppattern = buff.getBuffGroupPattern();
		int valueType = buff.getEnum();
		float scaledValue = 0.0f;
		// Type 0 is the value plus level growth, for example 5 + 0.5 times 4 = 7. Types 1 and 2
		// divide that same sum by 100, and any other type gives 0.
		switch (valueType)
		{
			case 0:
			  scaledValue = value + levelvalue * level;
			  break;
			case 1:
			  scaledValue = value / 100.0f + levelvalue * level / 100.0f;
			  break;
			case 2:
			  scaledValue = value / 100.0f + levelvalue * level / 100.0f;
			  break;
		}

		return ArbitrationChain.createNew().add(ArbitrateResult.AddBuff, target, nextOverTimeId++, attribute, scaledValue);
	}

	public ArbitrationChain calcHot(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn)
	{
		BuffParam buff = new BuffParam(act.actPerform.getConfig().actParam);
		float value = buff.getValue();
		if (value == 0.0f)
		{
			return ArbitrationChain.createNew();
		}

		int level = caster.getBattleData().getSkillLevel(skillColumn);
		int time;
		if (buff.getBuffTime() == 0)
		{
			time = 0;
		}
		else
		{
			time = buff.getBuffTime();
		}
		int attribute = buff.getBuffAttribute();
		float levelvalue = buff.getLevelValue();
		int delaytime = buff.getBuffDelayTime();
		int group = buff.getBuffGroup();
		int grouppattern = buff.getBuffGroupPattern();
		int valueType = buff.getEnum();
		float scaledValue = 0.0f;
		switch (valueType)
		{
			case 0:
			  scaledValue = value + levelvalue * level;
			  break;
			case 1:
			  scaledValue = value / 100.0f + levelvalue * level / 100.0f;
			  break;
			case 2:
			  // Type 2 takes a truncated share of the target's max health: 1000 times (5/100 +
			  // 1/100 times 2) = 70.
			  scaledValue = (int)(target.getMaxHealth() * (value / 100.0f + levelvalue / 100.0f * level));
			  break;
		}

		return ArbitrationChain.createNew().add(ArbitrateResult.AddHot, target, nextOverTimeId++, scaledValue);
	}
	public ArbitrationChain calcDot(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn)
	{
		BuffParam buff = new BuffParam(act.actPerform.getConfig().actParam);
		float value = buff.getValue();
		if (value == 0.0f)
		{
			return ArbitrationChain.createNew();
		}

		int level = caster.getBattleData().getSkillLevel(skillColumn);
		int time;
		if (buff.getBuffTime() == 0)
		{
			time = 0;
		}
		else
		{
			time = buff.getBuffTime();
		}
		int attribute = buff.getBuffAttribute();
		float levelvalue = buff.getLevelValue();
		int delaytime = buff.getBuffDelayTime();
		int valueType = buff.getEnum();
		float scaledValue = 0.0f;
		switch (valueType)
		{
			case 0:
			  scaledValue = value + levelvalue * level;
			  break;
			case 1:
			  scaledValue = value / 100.0f + levelvalue * level / 100.0f;
			  break;
			case 2:
			  // As in calcHot, type 2 truncates a share of max health, while types 0 and 1 keep
			  // fractional values.
			  scaledValue = (int)(target.getMaxHealth() * (value / 100.0f + levelvalue / 100.0f * level));
			  break;
		}
		return ArbitrationChain.createNew().add(ArbitrateResult.AddDot, target, nextOverTimeId++, scaledValue);
	}

}

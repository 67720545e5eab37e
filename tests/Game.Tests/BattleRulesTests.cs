/*
 * Runs the battle rules the way a fight does, with shared state reset around every test. Each test
 * builds units with unit(), which wraps a hero record in HeroBattleData. It then either calls
 * LocalArbiter directly on an act made by act(), or casts a skill and moves time forward with
 * EngineLoop.Frame(). Outcomes are read from the returned ArbitrationChain through find, and their
 * numbered fields are checked against the unit's health and attributes: field 2 carries the
 * amount, and field 4 the health left after a hit. Frame counts assume 30 frames a second, as
 * healthEachSecond does. The constructor resets the static tables, random seed, spawner, aura pool
 * and current game, and Dispose clears the buff driver and engine loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The battle's rules as a fight uses them: LocalArbiter settles hits, heals and effects between
/// units built from the shipped mob and skill rows, BattleData and its pools hold the result.
/// </summary>
public class BattleRulesTests : IDisposable
{
    // Jobs and skills of the shipped tables: the knight (no element) and the mage (fire) hit with
    // skills 100 and 200, the archer is wind; skills 500 to 507 heal, buff, hurt and heal over
    // time, and raise an aura.
    const int Knight = 1, Mage = 2, Archer = 3, Swordsman = 4, Priestess = 5;
    /// <summary>
    /// One arbiter per test, since xUnit builds a new instance for each test; act() binds every
    /// cast it makes to this arbiter.
    /// </summary>
    readonly LocalArbiter arbiter = new LocalArbiter();

    /// <summary>
    /// Runs before every test. The fixed seed makes the luck and dodge rolls repeat from run to
    /// run, so the ranged asserts below see the same draws each time.
    /// </summary>
    public BattleRulesTests()
    {
        TableLoader.loadAll();
        BSRandom.seed(7);
        UnitSpawner.init();
        AuraPool.clear();
        PlayerGame.setCurrentGame(new MOBAControl(new Team(), null, 0), null);
    }

    /// <summary>
    /// Clears the buffs BuffDriver still drives and resets the loop, so an overtime effect from one
    /// test cannot tick in the next.
    /// </summary>
    public void Dispose()
    {
        BuffDriver.Instance.clear();
        EngineLoop.Reset();
        PlayerGame.setCurrentGame(null, null);
    }

    /// <summary>
    /// Each unit gets its own GameObject. The default level 5 is the level the worked numbers in
    /// the damage tests assume, and the camp decides which units are friends for heals and auras.
    /// </summary>
    static LogicCharacter unit(int jobId, CampEnum camp, int level = 5)
    {
        LogicCharacter u = new GameObject("unit").AddComponent<LogicCharacter>();
        u.camp = camp;
        u.setBattleData(new HeroBattleData(UnitTests.hero(jobId, level)));
        return u;
    }

    // The first act of the skill (a projectile's hit), as the caster's cast of it creates it (the
    // cast still chanting).
    ActPerform act(LogicCharacter caster, int skillId, SkillColumn column = SkillColumn.NormalAttack)
    {
        SkillPerform cast = new GameObject("cast").AddComponent<SkillPerform>();
        // Binds the cast to this test's arbiter, so hits made through the act are settled by the
        // same LocalArbiter the test calls.
        cast.setPrimitive(null, arbiter);
        SkillConfig skill = SkillTable.getSkill(skillId);
        cast.initSkill(caster, skill, column, new SkillInput(), 60);
        ActConfig first = skill.actList[0];
        // When the first act splits into sub-acts, the first sub-act is used; otherwise the act
        // itself is used.
        ActPerform ap = new ActPerform(cast, null, first.subActs.Count > 0 ? first.subActs[0] : first, null);
        // The action is set after construction because SkillAct is built from the ActPerform it
        // belongs to.
        ap.action = new SkillAct(ap);
        return ap;
    }

    /// <summary>
    /// Reads go through the battle data indexer, which returns the value with buffs applied;
    /// ABuffChangesTheValueReadAndNotTheOneStored relies on this.
    /// </summary>
    static float attr(LogicCharacter u, HeroAttribute a) { return u.getBattleData()[(int)a]; }
    static void set(LogicCharacter u, HeroAttribute a, float v) { u.getBattleData()[(int)a] = v; }

    // Crit chance equal to the target's resistance: no crit roll.
    static void noCrit(LogicCharacter caster, LogicCharacter target)
    {
        set(caster, HeroAttribute.CriticalDamageChance, attr(target, HeroAttribute.CriticalDamageReduceChance));
    }

    /// <summary>
    /// Each row hits the same target twice. The first hit checks the damage range, that health
    /// drops by exactly the damage, and that field 4 reports the health left. The second hit comes
    /// after the penetration attribute is set.
    /// </summary>
    [Theory]
    // Knight level 5: attack 90 + 4×6 = 114 on the mage's defence 25 + 4×1 = 29: 114 / 1.29 = 88,
    // + 5 for skill level 1 = 93, luck −5%..+4%; ignoring all defence (rate 1): 114 + 5 = 119.
    [InlineData(Knight, Mage, 100, HeroAttribute.PenetrateRate, 1f, ArbitrateResult.PhysicalDamage, 88, 96, 113, 123)]
    // Mage level 5: 110 + 4×8 = 142 on the knight's magic defence 30 + 4×1 = 34: 142 / 1.34 =
    // 105, + 5 = 110; 34 flat penetration cancels the defence: 147.
    [InlineData(Mage, Knight, 200, HeroAttribute.MagicPenetrate, 34f, ArbitrateResult.MagicDamage, 104, 114, 139, 152)]
    public void HitIsCutByDefenceAndRaisedByPenetration(int casterJob, int targetJob, int skill, HeroAttribute penetration, float value,
        ArbitrateResult kind, int min, int max, int penMin, int penMax)
    {
        LogicCharacter caster = unit(casterJob, CampEnum.CampBlue), target = unit(targetJob, CampEnum.CampRed);
        noCrit(caster, target);
        int health = target.getHealth();

        // find returns null when the chain lacks that kind, so a wrong result kind fails here
        // rather than at the asserts.
        Arbitration hit = arbiter.calcDamage(caster, target, act(caster, skill), SkillColumn.NormalAttack).find(kind);
        int damage = hit.get<int>(2);
        Assert.InRange(damage, min, max);
        Assert.Equal(health - damage, target.getHealth());
        Assert.Equal(target.getHealth(), hit.get<int>(4));

        set(caster, penetration, value);
        // The target is already hurt by the first hit; the expected range assumes the damage does
        // not depend on the health left.
        damage = arbiter.calcDamage(caster, target, act(caster, skill), SkillColumn.NormalAttack).find(kind).get<int>(2);
        Assert.InRange(damage, penMin, penMax);
    }

    [Fact]
    public void ACastHurtsItsTargetThroughItsActAndTheArbiterThenEnds()
    {
        LogicCharacter caster = unit(Knight, CampEnum.CampBlue), target = unit(Mage, CampEnum.CampRed);
        int health = target.getHealth(), hurt = 0;
        target.DamageListener += (attacker, column, damage) => hurt += damage;
        SkillInput input = new SkillInput();
        input.inputTarget = target;
        bool ended = false;

        // Goes through LocalSkillActor rather than the arbiter, so the cast's timing, its act and
        // the end event all run on EngineLoop frames.
        SkillPerform cast = new LocalSkillActor(caster).SpawnSkillPerform(SkillTable.getSkill(100), SkillColumn.NormalAttack, input, 0);
        cast.OnFinish += () => ended = true;
        // Its one act starts 300 ms into the cast.
        for (int f = 0; f < 12; f++)
            EngineLoop.Frame();

        Assert.True(ended);
        Assert.InRange(hurt, 88, 110);
        Assert.Equal(health - hurt, target.getHealth());
        Assert.Equal(hurt, caster.getDamageCount());
    }

    [Fact]
    public void AnUppercutHoldsItsTargetForItsSecond()
    {
        LogicCharacter swordsman = unit(Swordsman, CampEnum.CampBlue), mage = unit(Mage, CampEnum.CampRed);
        // One frame is run before the first check, so the mage is seen free to act only after the
        // loop has started.
        EngineLoop.Frame();
        Assert.True(mage.isSkillCastable(SkillColumn.NormalAttack));

        // Chant 300 ms, the throw 400 ms later, held 1000 ms.
        swordsman.castSkillOnTarget(SkillColumn.SkillB, mage);
        // At 30 frames a second, 45 frames are 1.5 s: the hold runs from 0.7 s (300 + 400 ms) to
        // 1.7 s, so the mage is still held. Another 15 frames reach 2 s, past the hold.
        for (int f = 0; f < 45; f++)
            EngineLoop.Frame();
        Assert.False(mage.isSkillCastable(SkillColumn.NormalAttack));
        for (int f = 0; f < 15; f++)
            EngineLoop.Frame();
        Assert.True(mage.isSkillCastable(SkillColumn.NormalAttack));
    }

    [Fact]
    public void AFireboltHurtsWhenItArrivesAfterItsFlight()
    {
        LogicCharacter mage = unit(Mage, CampEnum.CampBlue), knight = unit(Knight, CampEnum.CampRed);
        knight.transform.position = new Vector3(9, 0, 0);
        // The start frame is taken before the cast, so hurtFrame counts frames from the cast.
        int hurtFrame = 0, start = Time.frameCount;
        knight.DamageListener += (attacker, column, damage) => hurtFrame = Time.frameCount - start;

        mage.castSkillOnTarget(SkillColumn.NormalAttack, knight);
        for (int f = 0; f < 60; f++)
            EngineLoop.Frame();

        // Thrown 400 ms into the cast, 9 units at 15 a second: 1 s, the 30th frame.
        Assert.InRange(hurtFrame, 29, 31);
        Assert.True(knight.getHealth() < knight.getMaxHealth());
    }

    [Fact]
    public void AFlybackArrivesWhenALongFrameCarriesItPastItsStart()
    {
        // The first call, move(0.5f), covers 5 units, which is half a second at speed 10.
        FlybackMove move = new FlybackMove(new GameObject("start").transform, Vector3.forward, 10, 4);
        bool arrived = false;
        move.OnArrive += () => arrived = true;

        // Out 5 and turned; back 10 in one long frame, 5 past the start.
        move.move(0.5f);
        // The return leg covers 10 units in one call, passing the start by 5; arrival must still
        // fire even though no frame lands exactly on the start.
        move.move(1f);
        Assert.True(arrived);
        // Once arrived, later calls keep reporting arrival.
        Assert.True(move.move(0.1f));
    }

    [Fact]
    public void AChargeCarriesTheKnightToItsTargetAndThrowsItBackUnlessTheHitMissed()
    {
        // Level 5 takes the hit; at level 50000 the hit misses, as in
        // AHitMissesATargetFarAboveTheSkillLevel, so the throw is skipped.
        foreach (int level in new[] { 5, 50000 })
        {
            LogicCharacter knight = unit(Knight, CampEnum.CampBlue), mage = unit(Mage, CampEnum.CampRed, level);
            mage.transform.position = new Vector3(6, 0, 0);
            SkillInput input = new SkillInput();
            input.inputTarget = mage;

            // Skill 103 is cast in column SkillC on the mage 6 units away; the 45 frames that
            // follow are 1.5 s.
            new LocalSkillActor(knight).SpawnSkillPerform(SkillTable.getSkill(103), SkillColumn.SkillC, input, 0);
            for (int f = 0; f < 45; f++)
                EngineLoop.Frame();

            // The knight stops within reach of the target rather than on its spot.
            Assert.InRange(knight.getPosition().x, 4, 6);
            // Thrown back one unit by the hit; a miss (the level far above) throws nothing.
            Assert.Equal(level == 5 ? 7 : 6, mage.getPosition().x, 3);
        }
    }

    [Fact]
    public void StandingFirmAPriestessGainsDefenceWhenSheIsHurt()
    {
        LogicCharacter priestess = unit(Priestess, CampEnum.CampBlue), knight = unit(Knight, CampEnum.CampRed);
        float defence = attr(priestess, HeroAttribute.PhysicalDefense);
        // Five frames with no hit must leave the defence as it was, which shows the +20 comes from
        // being hurt and not from time passing.
        for (int f = 0; f < 5; f++)
            EngineLoop.Frame();
        Assert.Equal(defence, attr(priestess, HeroAttribute.PhysicalDefense));

        knight.castSkillOnTarget(SkillColumn.NormalAttack, priestess);
        for (int f = 0; f < 15; f++)
            EngineLoop.Frame();

        Assert.True(priestess.getHealth() < priestess.getMaxHealth());
        Assert.Equal(defence + 20, attr(priestess, HeroAttribute.PhysicalDefense));
    }

    [Fact]
    public void AHitMissesATargetFarAboveTheSkillLevel()
    {
        // Level 500 on a level 1 skill puts the target far enough above to miss. The chain then
        // holds the miss alone, and health is untouched.
        LogicCharacter caster = unit(Knight, CampEnum.CampBlue), target = unit(Mage, CampEnum.CampRed, level: 500);
        int health = target.getHealth();

        ArbitrationChain chain = arbiter.calcDamage(caster, target, act(caster, 100), SkillColumn.NormalAttack);

        Assert.Equal(ArbitrateResult.Missing, Assert.Single(chain).result);
        Assert.Equal(health, target.getHealth());
    }

    [Fact]
    public void ACaptureHitIsDodgedByDodgeChance()
    {
        LogicCharacter caster = unit(Knight, CampEnum.CampBlue), target = unit(Mage, CampEnum.CampRed);
        set(target, HeroAttribute.Dodge, 0.999f);

        // The act and the arbitration both use the capture column, the column the dodge roll is
        // checked in. A dodge chance of 0.999 makes a dodge near certain.
        ArbitrationChain chain = arbiter.calcDamage(caster, target, act(caster, 100, SkillColumn.capture), SkillColumn.capture);

        Assert.Equal(ArbitrateResult.Dodge, chain.First().result);
        Assert.Same(target, chain.First().getTarget(0));
    }

    [Theory]
    [InlineData(HeroAttribute.Invincible, 100, ArbitrateResult.Invincible)]
    [InlineData(HeroAttribute.ImmPhysic, 100, ArbitrateResult.ImmPhysic)]
    [InlineData(HeroAttribute.ImmMagic, 200, ArbitrateResult.ImmMagic)]
    public void AnImmunityStopsItsKindOfHit(HeroAttribute immunity, int skill, ArbitrateResult result)
    {
        // Skill 200 needs a magic caster and 100 a physical one; the target is a knight either
        // way. Each immunity must end the chain at a single outcome.
        LogicCharacter caster = unit(skill == 200 ? Mage : Knight, CampEnum.CampBlue), target = unit(Knight, CampEnum.CampRed);
        set(target, immunity, 1);
        int health = target.getHealth();

        ArbitrationChain chain = arbiter.calcDamage(caster, target, act(caster, skill), SkillColumn.NormalAttack);

        Assert.Equal(result, Assert.Single(chain).result);
        Assert.Equal(health, target.getHealth());
    }

    [Fact]
    public void ACritRaisesTheHitByNetChanceTimesRatio()
    {
        // Chance 1 minus resistance 0 gives a net chance of 1, so the crit is certain and the full
        // ratio applies.
        LogicCharacter caster = unit(Knight, CampEnum.CampBlue), target = unit(Mage, CampEnum.CampRed);
        set(caster, HeroAttribute.CriticalDamageChance, 1);
        set(target, HeroAttribute.CriticalDamageReduceChance, 0);

        Arbitration crit = arbiter.calcDamage(caster, target, act(caster, 100), SkillColumn.NormalAttack).find(ArbitrateResult.CriticalDamage);

        // 93 × (1 + 1 × (1.5 − 1)) = 139.5, luck −5%..+4%.
        Assert.InRange(crit.get<int>(2), 132, 145);
    }

    [Fact]
    public void AShieldAbsorbsAWholeHitAndIsDrainedByIt()
    {
        LogicCharacter caster = unit(Knight, CampEnum.CampBlue), target = unit(Mage, CampEnum.CampRed);
        noCrit(caster, target);
        set(target, HeroAttribute.DamageShield, 500);
        int health = target.getHealth();

        ArbitrationChain chain = arbiter.calcDamage(caster, target, act(caster, 100), SkillColumn.NormalAttack);

        Arbitration absorb = Assert.Single(chain);
        Assert.Equal(ArbitrateResult.Absorb, absorb.result);
        Assert.Equal(health, target.getHealth());
        Assert.Equal(500 - absorb.get<int>(1), attr(target, HeroAttribute.DamageShield));
    }

    [Fact]
    public void LeechHealsTheCasterAndReflectHurtsIt()
    {
        LogicCharacter caster = unit(Knight, CampEnum.CampBlue), target = unit(Mage, CampEnum.CampRed);
        noCrit(caster, target);
        set(caster, HeroAttribute.AttackReduceCureRatio, 0.5f);
        set(target, HeroAttribute.DamageReflectRate, 20);
        caster.getBattleData().changeHealth(-300);
        int health = caster.getHealth();

        ArbitrationChain chain = arbiter.calcDamage(caster, target, act(caster, 100), SkillColumn.NormalAttack);

        int damage = chain.find(ArbitrateResult.PhysicalDamage).get<int>(2);
        Arbitration leech = chain.find(ArbitrateResult.LeechHp);
        Arbitration reflect = chain.find(ArbitrateResult.DamageReflect);
        // Leech uses integer halving: a 93-point hit heals 46. Reflect treats 20 as a percent: 93
        // × 20 / 100 gives 18, so the caster ends 28 above where it started.
        Assert.Equal(damage / 2, leech.get<int>(1));
        Assert.Same(caster, reflect.getTarget(1));
        Assert.Equal(damage * 20 / 100, reflect.get<int>(2));
        Assert.Equal(health + damage / 2 - damage * 20 / 100, caster.getHealth());
    }

    [Fact]
    public void FireRestrainsWindByTheRestraintBonus()
    {
        // The archer is wind, so the fire mage's hit takes the restraint bonus; field 3 reports
        // the element used.
        LogicCharacter caster = unit(Mage, CampEnum.CampBlue), target = unit(Archer, CampEnum.CampRed);
        noCrit(caster, target);

        Arbitration hit = arbiter.calcDamage(caster, target, act(caster, 200), SkillColumn.NormalAttack).find(ArbitrateResult.MagicDamage);

        // 142 on magic defence 30 + 4×2 = 38: 142 / 1.38 = 102, + 5 = 107, × 1.25, luck −5%..+4%.
        Assert.Equal(ElementType.Fire, hit.get<ElementType>(3));
        Assert.InRange(hit.get<int>(2), 127, 139);
    }

    [Fact]
    public void AKillingHitYieldsDeadAndKillRage()
    {
        LogicCharacter caster = unit(Knight, CampEnum.CampBlue), target = unit(Mage, CampEnum.CampRed);
        // With 10 health, any hit kills. The chain then carries both the Dead and Kill outcomes,
        // and the 50 kill rage goes to the caster.
        target.getBattleData().nowHealth = 10;

        ArbitrationChain chain = arbiter.calcDamage(caster, target, act(caster, 100), SkillColumn.NormalAttack);

        Assert.Same(target, chain.find(ArbitrateResult.Dead).getTarget(0));
        Assert.False(target.Alive);
        Assert.Equal(0, target.getHealth());
        Assert.Equal(50, chain.find(ArbitrateResult.Kill).get<int>(2));
        Assert.Equal(50, caster.getRage());
    }

    [Fact]
    public void AHealStopsAtMaxHealth()
    {
        LogicCharacter healer = unit(Mage, CampEnum.CampBlue), target = unit(Knight, CampEnum.CampBlue);
        // Only 30 is missing, yet field 2 reports the full 100 of the heal; health stops at max,
        // and field 3 carries the health after.
        target.getBattleData().changeHealth(-30);

        Arbitration heal = arbiter.calcHeal(healer, target, act(healer, 500), SkillColumn.NormalAttack).find(ArbitrateResult.Heal);

        Assert.Equal(100, heal.get<int>(2));
        Assert.Equal(target.getMaxHealth(), target.getHealth());
        Assert.Equal(target.getMaxHealth(), heal.get<int>(3));
    }

    /// <summary>
    /// Aura acts are settled on the caster itself, so the target is ignored for them. The chain is
    /// then handed to BuffDriver so timed buffs expire on later frames.
    /// </summary>
    void give(LogicCharacter caster, LogicCharacter target, int skill)
    {
        ActPerform ap = act(caster, skill);
        ArbitrationChain chain = ap.getConfig().actFunc == ActEnum.Aura
            ? arbiter.calcBuff(caster, caster, ap.action, SkillColumn.NormalAttack)
            : arbiter.calcBuff(caster, target, ap.action, SkillColumn.NormalAttack);
        BuffDriver.Instance.addOvertimes(arbiter, caster, ap.action, SkillColumn.NormalAttack, chain);
    }

    [Fact]
    public void ABuffChangesItsAttributeAndStacksByItsGroupPattern()
    {
        LogicCharacter caster = unit(Mage, CampEnum.CampBlue), target = unit(Knight, CampEnum.CampBlue);
        // Skills 501 to 504 all add physical attack in the same group. Each give below therefore
        // follows the group's stacking rule instead of simply adding.
        float attack = attr(target, HeroAttribute.PhysicalAttackPower);

        give(caster, target, 501);
        Assert.Equal(attack + 20, attr(target, HeroAttribute.PhysicalAttackPower));
        // Group 1, keep the larger: +30 replaces +20.
        give(caster, target, 502);
        Assert.Equal(attack + 30, attr(target, HeroAttribute.PhysicalAttackPower));
        // Keep the old one: +10 is dropped.
        give(caster, target, 503);
        Assert.Equal(attack + 30, attr(target, HeroAttribute.PhysicalAttackPower));
        // The new one replaces: +10 takes the place of +30.
        give(caster, target, 504);
        Assert.Equal(attack + 10, attr(target, HeroAttribute.PhysicalAttackPower));
        // It lasts its 5 seconds.
        for (int f = 0; f < 155; f++)
            EngineLoop.Frame();
        // 155 frames are about 5.2 s, just past the last buff's 5 seconds.
        Assert.Equal(attack, attr(target, HeroAttribute.PhysicalAttackPower));
    }

    [Fact]
    public void ABuffChangesTheValueReadAndNotTheOneStored()
    {
        LogicCharacter caster = unit(Mage, CampEnum.CampBlue), other = unit(Archer, CampEnum.CampBlue), target = unit(Knight, CampEnum.CampBlue);
        BuffPool pool = target.getBattleData().getBuffPool();
        ActPerform timed = act(caster, 501), once = act(caster, 507), otherOnce = act(other, 507);
        // Builds buffs directly, bypassing the arbiter, with the parameters taken from each act's
        // config. This lets the pool be tested on its own.
        Func<LogicCharacter, ActPerform, int, float, Buff> buff = (by, ap, attribute, value) => new Buff(by, target, ap.action,
            SkillColumn.NormalAttack, new BuffParam(ap.getConfig().actParam), 0, attribute, value);
        float defence = attr(target, HeroAttribute.PhysicalDefense);
        int health = target.getHealth();

        // A cut larger than the defence reads as 0 while it lasts; the defence is back after it.
        Buff cut = buff(caster, timed, (int)AttributeEnum.ATTRIB_DEFP, -1000);
        pool.addBuff(cut);
        // A cut of 1000 on the defence reads as 0, not as a negative value.
        Assert.Equal(0, attr(target, HeroAttribute.PhysicalDefense));
        cut.finish();
        Assert.Equal(defence, attr(target, HeroAttribute.PhysicalDefense));

        // Hits taken under a health buff come off the health itself, not off the buffed value.
        Buff boost = buff(caster, timed, (int)AttributeEnum.ATTRIB_HP, 100);
        pool.addBuff(boost);
        target.getBattleData().changeHealth(-10);
        target.getBattleData().changeHealth(-10);
        // Two 10-point hits under the +100 boost read as +80. Once the boost ends, health is 20
        // below its start, so the hits came off the stored value.
        Assert.Equal(health + 80, target.getHealth());
        boost.finish();
        Assert.Equal(health - 20, target.getHealth());

        // Two once-buffs count for one reading, then both are gone.
        pool.addBuff(buff(caster, once, (int)AttributeEnum.ATTRIB_DEFP, 15));
        pool.addBuff(buff(other, otherOnce, (int)AttributeEnum.ATTRIB_DEFP, 15));
        // Two once-buffs from different casters both count for a single read (+30); the next read
        // is back to the base defence.
        Assert.Equal(defence + 30, attr(target, HeroAttribute.PhysicalDefense));
        Assert.Equal(defence, attr(target, HeroAttribute.PhysicalDefense));
    }

    [Fact]
    public void AnAuraCountsForEveryUnitOfTheCasterCampOnly()
    {
        LogicCharacter caster = unit(Mage, CampEnum.CampBlue), friend = unit(Knight, CampEnum.CampBlue), enemy = unit(Knight, CampEnum.CampRed);
        float defence = attr(friend, HeroAttribute.PhysicalDefense);

        // A null target works here because 507 takes the aura branch of give, which settles the
        // buff on the caster.
        give(caster, null, 507);

        Assert.Equal(defence + 15, attr(friend, HeroAttribute.PhysicalDefense));
        Assert.Equal(defence, attr(enemy, HeroAttribute.PhysicalDefense));
    }

    /// <summary>
    /// Takes one sample after every 30 frames, so seen[s] is the health at the end of second s + 1.
    /// </summary>
    static List<int> healthEachSecond(LogicCharacter target, int seconds)
    {
        List<int> health = new List<int>();
        for (int s = 0; s < seconds; s++)
        {
            for (int f = 0; f < 30; f++)
                EngineLoop.Frame();
            health.Add(target.getHealth());
        }
        return health;
    }

    [Fact]
    public void ADotTicksEachSecondThroughBuffDriverUntilItExpires()
    {
        LogicCharacter caster = unit(Mage, CampEnum.CampBlue), target = unit(Knight, CampEnum.CampRed);
        int health = target.getHealth();
        ActPerform ap = act(caster, 505);
        int hurt = 0;
        target.DamageListener += (attacker, column, damage) => hurt += damage;

        // The chain from calcDot goes to BuffDriver, which applies the ticks on later frames.
        BuffDriver.Instance.addOvertimes(arbiter, caster, ap.action, SkillColumn.NormalAttack,
            arbiter.calcDot(caster, target, ap.action, SkillColumn.NormalAttack));

        // 40 a second for 3 seconds; the last whole frame of a second may carry a tick over.
        List<int> seen = healthEachSecond(target, 5);
        Assert.Equal(health - 120, seen[4]);
        Assert.Equal(health - 120, seen[3]);
        // The first tick may land just past the first second, so either the first or the second
        // sample shows it.
        Assert.True(seen[0] >= health - 40 && seen[1] <= health - 40);
        Assert.Equal(120, hurt);
    }

    [Fact]
    public void AHotWaitsItsDelayThenHealsEachSecondUntilItExpires()
    {
        LogicCharacter caster = unit(Mage, CampEnum.CampBlue), target = unit(Knight, CampEnum.CampBlue);
        // Dropping 500 leaves room for the full +120, so no heal is capped by max health.
        target.getBattleData().changeHealth(-500);
        int health = target.getHealth();
        ActPerform ap = act(caster, 506);

        BuffDriver.Instance.addOvertimes(arbiter, caster, ap.action, SkillColumn.NormalAttack,
            arbiter.calcHot(caster, target, ap.action, SkillColumn.NormalAttack));

        // 1 second delay, then 40 a second for 3 seconds.
        List<int> seen = healthEachSecond(target, 6);
        // One second of delay means the first sample still shows no heal.
        Assert.True(seen[0] == health);
        Assert.Equal(health + 120, seen[5]);
        Assert.Equal(health + 120, seen[4]);
    }

    [Fact]
    public void SkillCooldownsRunOnlyWhileBothCampsFight()
    {
        LogicCharacter blue = unit(Knight, CampEnum.CampBlue), red = unit(Mage, CampEnum.CampRed);
        HeroBattleData data = blue.getBattleData();
        // A recorded cast starts the SkillB cooldown. The first 150 frames (5 s) run with no camp
        // in BattleChain and must leave the cooldown where it was.
        data.recordCastSkill((int)SkillColumn.SkillB);

        for (int f = 0; f < 150; f++)
            EngineLoop.Frame();
        Assert.False(data.getBattleSkills().isSkillReady((int)SkillColumn.SkillB));

        // Once both units join BattleChain, the same 150 frames let the cooldown finish.
        BattleChain.addTarget(blue);
        BattleChain.addTarget(red);
        for (int f = 0; f < 150; f++)
            EngineLoop.Frame();
        Assert.True(data.getBattleSkills().isSkillReady((int)SkillColumn.SkillB));
    }
}

/// <summary>
/// The extension lets tests pick one outcome kind out of a chain that can hold several, such as a
/// hit with its leech, reflect or kill.
/// </summary>
static class ArbitrationChainLookup
{
    // The first outcome of that kind in the chain, or null.
    public static Arbitration find(this ArbitrationChain chain, ArbitrateResult result)
    {
        // Scans in chain order, so with duplicate kinds the earliest wins. On no match it returns
        // null, which callers dereference at once, so the test fails at the call.
        foreach (Arbitration a in chain)
            if (a.result == result)
                return a;
        return null;
    }
}

/*
 * Checks battle bookkeeping that needs no units. A PassiveTriggerPool has one trigger removed
 * during its own event. An EffectState stun counts down through elapse() after each EngineLoop
 * frame. CombatParams rows are looked up inside and outside their bounds.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The battle's bookkeeping that runs without units.</summary>
public class BattleTests
{
    [Fact]
    public void APassiveRemovedWhileTheEventFiresFinishesAtOnceAndTheRestStillFire()
    {
        PassiveTriggerPool pool = new PassiveTriggerPool();
        List<string> fired = new List<string>();
        PassiveTrigger shield = null;
        // The handler removes its own trigger while the pool is firing Hurt. The variable is
        // declared null first so the lambda can capture it.
        shield = new PassiveTrigger(PassiveTriggerEvent.Hurt, _ => { fired.Add("shield"); pool.removeTrigger(shield); });
        bool shieldFinished = false;
        shield.OnFinish += () => shieldFinished = true;
        pool.addTrigger(shield);
        pool.addTrigger(new PassiveTrigger(PassiveTriggerEvent.Hurt, _ => fired.Add("thorns")));
        pool.addTrigger(new PassiveTrigger(PassiveTriggerEvent.Kill, _ => fired.Add("bloodlust")));

        // Thorns must still fire in this same Hurt event, and Bloodlust must not, since it waits
        // for Kill.
        pool.trigger(PassiveTriggerEvent.Hurt);
        Assert.True(shieldFinished);
        // The second Hurt reaches thorns alone, showing the removed trigger has left the pool.
        pool.trigger(PassiveTriggerEvent.Hurt);

        Assert.Equal(new[] { "shield", "thorns", "thorns" }, fired);
    }

    [Fact]
    public void AStunHoldsAUnitFrameByFrameUntilItsTimeRunsOut()
    {
        EffectState state = new EffectState();
        // A 1 s stun at 30 frames a second ends between frames 29 and 31. elapse() runs after each
        // frame, so it reads that frame's time.
        state.stun.start(1f);

        for (int f = 0; f < 29; f++)
        {
            EngineLoop.Frame();
            state.elapse();
        }
        Assert.False(state.isFreeToAct());
        for (int f = 0; f < 2; f++)
        {
            EngineLoop.Frame();
            state.elapse();
        }
        Assert.True(state.isFreeToAct());
        Assert.False(state.stun.Valid);
    }

    [Fact]
    public void CombatRowsAreFoundByMobTypeAndAttributeTypeWithinTheirBounds()
    {
        TableLoader.loadAll();

        Assert.Equal(1f, CombatParams.getCombatAttribParam(0, 1)[4]);
        // ATTRIB_COUNT is one past the last attribute, and mob type 3 lies outside the table, so
        // both lookups give null rather than a row.
        Assert.Null(CombatParams.getCombatAttribParam(0, (int)AttributeEnum.ATTRIB_COUNT));
        Assert.Null(CombatParams.getCombatAttribParam(3, 1));
        Assert.Equal(100f, CombatParams.getFightParamByFightFlag(FIGHTPARDATA_FLAG.FIGHTPARDATA_FLAG_BATTLETYPE)[0]);
    }
}

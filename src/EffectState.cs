/// <summary>
/// Holds a unit's status effects as flags and combines them into checks on what the unit may do.
/// Seven effects are TimeFlag and seven are NormalFlag, and elapse calls update on all fourteen.
/// Frozen, banish and stoned form the freeze group, stun and sleep the sleep group, and charge,
/// beatBack and beatBounce the transform group.
/// </summary>
class EffectState
{
    public TimeFlag stun = new TimeFlag();
    public TimeFlag sleep = new TimeFlag();
    public TimeFlag frozen = new TimeFlag();
    public TimeFlag banish = new TimeFlag();
    public TimeFlag stoned = new TimeFlag();
    public TimeFlag angry = new TimeFlag();
    public TimeFlag poison = new TimeFlag();
    public NormalFlag charge = new NormalFlag();
    public NormalFlag beatBack = new NormalFlag();
    public NormalFlag beatBounce = new NormalFlag();
    public NormalFlag drop = new NormalFlag();
    public NormalFlag focused = new NormalFlag();
    public NormalFlag animation = new NormalFlag();
    public NormalFlag bossShow = new NormalFlag();

    public void elapse()
    {
        stun.update();
        frozen.update();
        banish.update();
        stoned.update();
        sleep.update();
        angry.update();
        poison.update();
        charge.update();
        beatBack.update();
        beatBounce.update();
        drop.update();
        focused.update();
        animation.update();
        bossShow.update();
    }

    public bool isFreezeGroup()
    {
        return frozen.Valid || banish.Valid || stoned.Valid;
    }

    public bool isSleepGroup()
    {
        return stun.Valid || sleep.Valid;
    }

    public bool isTransformGroup()
    {
        return charge.Valid || beatBack.Valid || beatBounce.Valid;
    }

    /// <summary>
    /// A unit can act only when none of the eight flags in the three groups is valid; angry,
    /// poison, drop, focused, animation and bossShow don't block it.
    /// </summary>
    public bool isFreeToAct()
    {
        return !isSleepGroup() && !isFreezeGroup() && !isTransformGroup();
    }

    public bool hitRecoverAble()
    {
        // Differs from isFreeToAct only in leaving out beatBounce, so a unit can recover from a
        // hit while bouncing.
        return !isSleepGroup() && !isFreezeGroup() && !(charge.Valid || beatBack.Valid);
    }
}

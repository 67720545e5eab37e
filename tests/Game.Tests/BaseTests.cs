using System;
using System.Collections.Generic;
using BehaviorLibrary.Components.Decorators;
using Xunit;

public class BehaviorTreeTests
{
    [Fact]
    public void TreeTicksThroughSelectorSequenceCounterAndCoroutine()
    {
        bool enemyNear = false;
        int hits = 0, patrols = 0;
        Func<IEnumerator<BTCode>> attack = () => Swing(() => hits++);
        var tree = new Behavior(Selector.of(
            Sequence.of(Conditional.of(() => enemyNear), CoroutineAction.of(attack)),
            new Counter(1, StateAction.of(() => { patrols++; return BTCode.Success; }))));

        // No enemy: the counter waits one tick, then patrols; the selector resumes at it.
        Assert.Equal(BTCode.Running, tree.Behave());
        Assert.Equal(BTCode.Success, tree.Behave());
        Assert.Equal(1, patrols);
        // An enemy starts the attack; the sequence resumes at the running swing, not the test.
        enemyNear = true;
        Assert.Equal(BTCode.Running, tree.Behave());
        enemyNear = false;
        Assert.Equal(BTCode.Success, tree.Behave());
        Assert.Equal(1, hits);
        Assert.Equal(BTCode.Running, tree.Behave());
        Assert.Equal(1, patrols);
    }

    static IEnumerator<BTCode> Swing(Action hit)
    {
        yield return BTCode.Running;
        hit();
        yield return BTCode.Success;
    }

    [Fact]
    public void ErrorsAndRunningFollowTheirCompositeRules()
    {
        int fallbacks = 0;
        Func<BTCode> fallback = () => { fallbacks++; return BTCode.Success; };
        var throwing = new Behavior(Selector.of(
            BehaviorAction.of(() => throw new InvalidOperationException("broken")),
            BehaviorAction.of(fallback)));
        Assert.Equal(BTCode.Success, throwing.Behave());
        Assert.Equal(1, fallbacks);

        // Error is passed up by the selector without trying the rest; the root reports it as Running.
        var erring = new Behavior(Selector.of(BehaviorAction.of(() => BTCode.Error), BehaviorAction.of(fallback)));
        Assert.Equal(BTCode.Running, erring.Behave());
        Assert.Equal(1, fallbacks);
        // A condition over Not and And: a running child counts as failure in And.
        Assert.Equal(BTCode.Success, Not.of(And.of(Conditional.of(() => true), StateAction.of(() => BTCode.Running))).Behave());
    }
}

// Replacement for GoKit's GoTweenChain: plays its steps one after another; iterations and loop type
// apply to the whole chain (a ping-pong pass runs the steps backwards, last first).
using System;
using System.Collections.Generic;

public class GoTweenChain : AbstractGoTween
{
    readonly List<AbstractGoTween> _steps = new List<AbstractGoTween>();

    public GoTweenChain(GoTweenCollectionConfig config)
    {
        iterations = config.iterations;
        loopType = config.loopType;
        Go.addTween(this);
    }

    // The chain takes the step over: it leaves the manager and only the chain drives it.
    public GoTweenChain append(AbstractGoTween tween)
    {
        Go.removeTween(tween);
        tween.owner = this;
        _steps.Add(tween);
        duration += tween.totalDuration;
        return this;
    }

    protected override void apply(float t, bool reversed)
    {
        float start = 0;
        var starts = new float[_steps.Count];
        for (int i = 0; i < _steps.Count; i++)
        {
            starts[i] = start;
            start += _steps[i].totalDuration;
        }
        // Steps already passed are set to their end (forward) or start (backward), then the current one.
        if (!reversed)
        {
            for (int i = 0; i < _steps.Count && t >= starts[i]; i++)
                _steps[i].goTo(Math.Min(t - starts[i], _steps[i].totalDuration));
        }
        else
        {
            for (int i = _steps.Count - 1; i >= 0; i--)
            {
                if (t <= starts[i] + _steps[i].totalDuration)
                    _steps[i].goTo(Math.Max(t - starts[i], 0));
            }
        }
    }

    protected override void onDestroy()
    {
        foreach (var step in _steps)
            step.destroy();
    }

    internal override bool hasDeadTarget()
    {
        return _steps.Exists(step => step.hasDeadTarget());
    }

    internal override bool matchesTarget(object target)
    {
        return _steps.Exists(step => step.matchesTarget(target));
    }
}

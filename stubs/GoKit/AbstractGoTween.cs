// Replacement for GoKit's AbstractGoTween: the timeline shared by GoTween and GoTweenChain (delay once
// before the start, iterations with -1 for endless, restart or ping-pong loops, state and handlers).
using System;

public enum GoTweenState
{
    Running,
    Paused,
    Complete,
    Destroyed
}

public abstract class AbstractGoTween
{
    public GoTweenState state { get; private set; } = GoTweenState.Paused;
    public float duration { get; protected set; }   // one pass
    public float delay { get; protected set; }
    public int iterations { get; protected set; } = 1;
    public GoLoopType loopType { get; protected set; }
    public bool isFrom { get; protected set; }
    public bool autoRemoveOnComplete { get; set; }

    internal AbstractGoTween owner;   // the chain this tween is a step of
    float _elapsed;
    bool _removed;
    Action<AbstractGoTween> _onComplete;
    Action<AbstractGoTween> _onRemoved;

    public void setOnCompleteHandler(Action<AbstractGoTween> onComplete)
    {
        _onComplete = onComplete;
    }

    // Runs once, when the tween leaves the manager (auto-removed, destroyed, killed, or its target died).
    public void setOnRemovedHandler(Action<AbstractGoTween> onRemoved)
    {
        _onRemoved = onRemoved;
    }

    // Delay plus every pass; endless for negative iterations.
    internal float totalDuration
    {
        get { return iterations < 0 ? float.PositiveInfinity : delay + Math.Max(iterations, 1) * duration; }
    }

    public void play()
    {
        if (_removed || owner != null)
            return;
        if (state == GoTweenState.Complete)
            _elapsed = 0;
        state = GoTweenState.Running;
        Go.addTween(this);
    }

    public void pause()
    {
        if (state == GoTweenState.Running)
            state = GoTweenState.Paused;
    }

    public void destroy()
    {
        if (_removed)
            return;
        _removed = true;
        state = GoTweenState.Destroyed;
        Go.removeTween(this);
        onDestroy();
        if (_onRemoved != null)
            _onRemoved(this);
    }

    internal void update(float deltaTime)
    {
        if (state != GoTweenState.Running)
            return;
        _elapsed += deltaTime;
        goTo(_elapsed);
        if (_elapsed < totalDuration)
            return;

        state = GoTweenState.Complete;
        try
        {
            if (_onComplete != null)
                _onComplete(this);
        }
        finally
        {
            if (autoRemoveOnComplete)
                destroy();
        }
    }

    // Puts the tween at time t of its whole timeline (delay included).
    internal void goTo(float t)
    {
        if (t < delay)
        {
            onDelay();
            return;
        }
        float local = t - delay;
        int last = iterations < 0 ? int.MaxValue : Math.Max(iterations, 1) - 1;
        double passes = duration > 0 ? Math.Floor(local / duration) : 0;
        int pass;
        float within;
        if (passes > last)
        {
            pass = last;
            within = duration;
        }
        else
        {
            pass = (int)passes;
            within = Math.Min(local - pass * duration, duration);
        }
        bool reversed = loopType == GoLoopType.PingPong && pass % 2 == 1;
        apply(reversed ? duration - within : within, reversed);
    }

    protected virtual void onDelay()
    {
    }

    protected virtual void onDestroy()
    {
    }

    // Sets the values for position t (0..duration) of one pass.
    protected abstract void apply(float t, bool reversed);

    internal abstract bool hasDeadTarget();

    internal abstract bool matchesTarget(object target);
}

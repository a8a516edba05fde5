// Replacement for GoKit's GoTween: drives the config's tween properties on one target.
using System.Collections.Generic;
using UnityEngine;

public class GoTween : AbstractGoTween
{
    public object target { get; private set; }
    public GoEaseType easeType { get; private set; }

    readonly List<AbstractTweenProperty> _properties = new List<AbstractTweenProperty>();
    bool _prepared;

    internal GoTween(object target, float duration, GoTweenConfig config, bool isFrom)
    {
        this.target = target;
        this.duration = duration;
        this.isFrom = isFrom;
        delay = config.delay;
        iterations = config.iterations;
        loopType = config.loopType;
        easeType = config.easeType;

        // A property the target cannot take is dropped; the tween still runs its time.
        foreach (var property in config.tweenProperties)
        {
            property.init(this);
            if (target != null && property.validateTarget(target))
                _properties.Add(property);
            else if (target != null)
                Debug.Log("GoKit: " + target.GetType().Name + " cannot take " + property.GetType().Name);
        }
    }

    protected override void apply(float t, bool reversed)
    {
        // Start values are read when the tween first moves (after its delay), not when it is built.
        if (!_prepared)
        {
            foreach (var property in _properties)
                property.prepareForUse();
            _prepared = true;
        }
        foreach (var property in _properties)
            property.tick(t);
    }

    protected override void onDelay()
    {
        if (_prepared)
            apply(0, false);
    }

    internal override bool hasDeadTarget()
    {
        var unityObject = target as Object;
        return target == null || (unityObject is not null && unityObject == null);
    }

    internal override bool matchesTarget(object other)
    {
        if (other == target)
            return true;
        var gameObject = other as GameObject;
        var component = target as Component;
        return gameObject != null && component != null && component.gameObject == gameObject;
    }
}

// Replacement for GoKit's Go: the tween manager. A hidden singleton MonoBehaviour (made on first use,
// kept across level loads) whose Update ticks every registered tween with Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour
{
    static Go _instance;
    readonly List<AbstractGoTween> _tweens = new List<AbstractGoTween>();

    static Go instance
    {
        get
        {
            if (_instance == null)
            {
                var holder = new GameObject("[GoKit]");
                DontDestroyOnLoad(holder);
                _instance = holder.AddComponent<Go>();
            }
            return _instance;
        }
    }

    // The tween is registered paused; it runs after play().
    public static GoTween to(object target, float duration, GoTweenConfig config)
    {
        var tween = new GoTween(target, duration, config, false);
        addTween(tween);
        return tween;
    }

    // Like to(), but runs from the config's values back to the target's current ones.
    public static GoTween from(object target, float duration, GoTweenConfig config)
    {
        var tween = new GoTween(target, duration, config, true);
        addTween(tween);
        return tween;
    }

    // Destroys every tween (or chain holding a step) on target. A GameObject also matches
    // tweens on its components (its Transform, UIRect, Rigidbody2D...).
    public static void killAllTweensWithTarget(object target)
    {
        if (target == null || _instance == null)
            return;
        foreach (var tween in _instance._tweens.ToArray())
        {
            if (tween.matchesTarget(target))
                tween.destroy();
        }
    }

    internal static void addTween(AbstractGoTween tween)
    {
        var list = instance._tweens;
        if (!list.Contains(tween))
            list.Add(tween);
    }

    internal static void removeTween(AbstractGoTween tween)
    {
        if (_instance != null)
            _instance._tweens.Remove(tween);
    }

    void Update()
    {
        float deltaTime = Time.deltaTime;
        foreach (var tween in _tweens.ToArray())
        {
            if (tween.state == GoTweenState.Destroyed)
                continue;
            try
            {
                // A tween whose target is gone (null or a destroyed Unity object) stops here.
                if (tween.hasDeadTarget())
                    tween.destroy();
                else
                    tween.update(deltaTime);
            }
            catch (Exception e)
            {
                Debug.Log("GoKit: tween failed: " + e);
            }
        }
    }
}

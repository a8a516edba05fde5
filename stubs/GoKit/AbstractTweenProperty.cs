// Replacement for GoKit's AbstractTweenProperty (the base KTween.MaterialFloatTweenProperty extends)
// and the two property kinds the configs make: a named member tweened by value, and a member moved
// along a GoSpline. Members are public fields or properties found by reflection.
using System;
using System.Reflection;
using UnityEngine;

public abstract class AbstractTweenProperty
{
    protected bool _isRelative;
    protected GoTween _ownerTween;
    protected Func<float, float, float, float, float> _easeFunction;

    protected AbstractTweenProperty(bool isRelative)
    {
        _isRelative = isRelative;
    }

    internal void init(GoTween owner)
    {
        _ownerTween = owner;
        _easeFunction = GoEase.function(owner.easeType);
    }

    public virtual bool validateTarget(object target)
    {
        return true;
    }

    public abstract void prepareForUse();

    public abstract void tick(float totalElapsedTime);
}

// Tweens a float, int, double, Vector2/3/4 or Color member toward a value; end = start + value when
// relative. Components the value lacks (a Vector2 on a Vector3 member) keep their start.
class GoValueProperty : AbstractTweenProperty
{
    readonly string _name;
    readonly float[] _value;
    GoMember _member;
    float[] _start;
    float[] _diff;

    public GoValueProperty(string name, object value, bool isRelative) : base(isRelative)
    {
        _name = name;
        _value = GoMember.pack(value);
    }

    public override bool validateTarget(object target)
    {
        _member = GoMember.find(target, _name);
        return _member != null;
    }

    public override void prepareForUse()
    {
        var current = GoMember.pack(_member.get());
        var end = (float[])current.Clone();
        for (int i = 0; i < Math.Min(end.Length, _value.Length); i++)
            end[i] = _isRelative ? current[i] + _value[i] : _value[i];
        _start = _ownerTween.isFrom ? end : current;
        var finish = _ownerTween.isFrom ? current : end;
        _diff = new float[_start.Length];
        for (int i = 0; i < _diff.Length; i++)
            _diff[i] = finish[i] - _start[i];
    }

    public override void tick(float totalElapsedTime)
    {
        var value = new float[_start.Length];
        for (int i = 0; i < value.Length; i++)
            value[i] = _easeFunction(totalElapsedTime, _start[i], _diff[i], _ownerTween.duration);
        _member.set(GoMember.unpack(_member.type, value));
    }
}

// Moves a Vector3 member (position or localScale) along a spline. Relative: the path is shifted so
// its first node sits at the member's start value.
class GoSplineProperty : AbstractTweenProperty
{
    readonly string _name;
    readonly GoSpline _spline;
    GoMember _member;
    Vector3 _offset;

    public GoSplineProperty(string name, GoSpline spline, bool isRelative) : base(isRelative)
    {
        _name = name;
        _spline = spline;
    }

    public override bool validateTarget(object target)
    {
        _member = GoMember.find(target, _name);
        return _member != null && _member.type == typeof(Vector3);
    }

    public override void prepareForUse()
    {
        // Relative here moves the whole path so that its first node lands on the member's start
        // value. GoKit instead adds the start value to each point of the path, so the two agree
        // only when the first node is at the origin.
        _offset = _isRelative ? (Vector3)_member.get() - _spline.getPointOnPath(0) : Vector3.zero;
    }

    public override void tick(float totalElapsedTime)
    {
        float p = _easeFunction(totalElapsedTime, 0, 1, _ownerTween.duration);
        if (_ownerTween.isFrom)
            p = 1 - p;
        _member.set(_spline.getPointOnPath(p) + _offset);
    }
}

// A readable and writable public field or property of a supported type on one object.
sealed class GoMember
{
    readonly object _target;
    readonly PropertyInfo _property;
    readonly FieldInfo _field;
    public readonly Type type;

    GoMember(object target, PropertyInfo property, FieldInfo field)
    {
        _target = target;
        _property = property;
        _field = field;
        type = property != null ? property.PropertyType : field.FieldType;
    }

    public static GoMember find(object target, string name)
    {
        if (target == null || name == null)
            return null;
        const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        for (var t = target.GetType(); t != null; t = t.BaseType)
        {
            var property = t.GetProperty(name, flags);
            if (property != null && property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                return supported(property.PropertyType) ? new GoMember(target, property, null) : null;
            var field = t.GetField(name, flags);
            if (field != null && !field.IsInitOnly)
                return supported(field.FieldType) ? new GoMember(target, null, field) : null;
        }
        return null;
    }

    static bool supported(Type t)
    {
        return t == typeof(float) || t == typeof(double) || t == typeof(int) || t == typeof(Vector2) ||
               t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Color);
    }

    public object get()
    {
        return _property != null ? _property.GetValue(_target) : _field.GetValue(_target);
    }

    public void set(object value)
    {
        if (_property != null)
            _property.SetValue(_target, value);
        else
            _field.SetValue(_target, value);
    }

    public static float[] pack(object value)
    {
        switch (value)
        {
            case float f: return new[] { f };
            case double d: return new[] { (float)d };
            case int i: return new float[] { i };
            case Vector2 v: return new[] { v.x, v.y };
            case Vector3 v: return new[] { v.x, v.y, v.z };
            case Vector4 v: return new[] { v.x, v.y, v.z, v.w };
            case Color c: return new[] { c.r, c.g, c.b, c.a };
            default: return new float[0];
        }
    }

    public static object unpack(Type type, float[] a)
    {
        if (type == typeof(float))
            return a[0];
        if (type == typeof(double))
            return (double)a[0];
        if (type == typeof(int))
            return (int)Math.Round(a[0]);
        if (type == typeof(Vector2))
            return new Vector2(a[0], a[1]);
        if (type == typeof(Vector3))
            return new Vector3(a[0], a[1], a[2]);
        if (type == typeof(Vector4))
            return new Vector4(a[0], a[1], a[2], a[3]);
        return new Color(a[0], a[1], a[2], a[3]);
    }
}

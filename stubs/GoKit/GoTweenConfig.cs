// Replacement for GoKit's GoTweenConfig and GoTweenCollectionConfig: fluent settings and the
// properties a tween drives. Transform properties and named members are set through reflection.
using System.Collections.Generic;
using UnityEngine;

public class GoTweenConfig
{
    internal readonly List<AbstractTweenProperty> tweenProperties = new List<AbstractTweenProperty>();
    internal float delay;
    internal int iterations = 1;
    internal GoLoopType loopType;
    internal GoEaseType easeType;

    public GoTweenConfig setDelay(float seconds)
    {
        delay = seconds;
        return this;
    }

    public GoTweenConfig setIterations(int count)
    {
        iterations = count;
        return this;
    }

    public GoTweenConfig setIterations(int count, GoLoopType type)
    {
        iterations = count;
        loopType = type;
        return this;
    }

    public GoTweenConfig setEaseType(GoEaseType type)
    {
        easeType = type;
        return this;
    }

    public GoTweenConfig addTweenProperty(AbstractTweenProperty property)
    {
        tweenProperties.Add(property);
        return this;
    }

    public GoTweenConfig position(Vector3 end, bool isRelative)
    {
        // In this stub, position works on any target with a public read-write position member of a
        // supported type, which can be a Vector2 or a Color. GoKit's position tween accepts only a
        // Transform.
        return addTweenProperty(new GoValueProperty("position", end, isRelative));
    }

    public GoTweenConfig localPosition(Vector3 end, bool isRelative)
    {
        return addTweenProperty(new GoValueProperty("localPosition", end, isRelative));
    }

    public GoTweenConfig scale(Vector3 end, bool isRelative)
    {
        return addTweenProperty(new GoValueProperty("localScale", end, isRelative));
    }

    public GoTweenConfig eulerAngles(Vector3 end, bool isRelative)
    {
        return addTweenProperty(new GoValueProperty("eulerAngles", end, isRelative));
    }

    public GoTweenConfig localEulerAngles(Vector3 end, bool isRelative)
    {
        return addTweenProperty(new GoValueProperty("localEulerAngles", end, isRelative));
    }

    public GoTweenConfig floatProp(string propertyName, float end, bool isRelative)
    {
        return addTweenProperty(new GoValueProperty(propertyName, end, isRelative));
    }

    public GoTweenConfig vector2Prop(string propertyName, Vector2 end, bool isRelative)
    {
        return addTweenProperty(new GoValueProperty(propertyName, end, isRelative));
    }

    public GoTweenConfig vector3Prop(string propertyName, Vector3 end, bool isRelative)
    {
        return addTweenProperty(new GoValueProperty(propertyName, end, isRelative));
    }

    public GoTweenConfig vector4Prop(string propertyName, Vector4 end, bool isRelative)
    {
        return addTweenProperty(new GoValueProperty(propertyName, end, isRelative));
    }

    public GoTweenConfig positionPath(GoSpline path, bool isRelative)
    {
        return addTweenProperty(new GoSplineProperty("position", path, isRelative));
    }

    public GoTweenConfig scalePath(GoSpline path, bool isRelative)
    {
        return addTweenProperty(new GoSplineProperty("localScale", path, isRelative));
    }
}

public class GoTweenCollectionConfig
{
    internal int iterations = 1;
    public GoLoopType loopType;

    public GoTweenCollectionConfig setIterations(int count)
    {
        iterations = count;
        return this;
    }
}

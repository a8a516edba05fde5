// Replacement for GoKit's GoEaseType and GoLoopType enums and its easing functions. The enum
// positions are the numbers KTween casts (ease 0..31; loop 0 restart, 1 ping-pong, -1 no loop).
using System;

public enum GoLoopType
{
    RestartFromBeginning,
    PingPong
}

public enum GoEaseType
{
    Linear,
    SineIn, SineOut, SineInOut,
    QuadIn, QuadOut, QuadInOut,
    CubicIn, CubicOut, CubicInOut,
    QuartIn, QuartOut, QuartInOut,
    QuintIn, QuintOut, QuintInOut,
    ExpoIn, ExpoOut, ExpoInOut,
    CircIn, CircOut, CircInOut,
    ElasticIn, ElasticOut, ElasticInOut,
    Punch,
    BackIn, BackOut, BackInOut,
    BounceIn, BounceOut, BounceInOut
}

static class GoEase
{
    // (elapsed, start, change, duration) -> value
    internal static Func<float, float, float, float, float> function(GoEaseType type)
    {
        return (t, start, change, duration) => start + change * (float)progress(type, duration > 0 ? t / duration : 1);
    }

    // Fraction of the change reached at p (0..1 of the pass).
    static double progress(GoEaseType type, double p)
    {
        int code = (int)type;
        if (code <= 0 || code > (int)GoEaseType.BounceInOut)
            return p;
        if (type == GoEaseType.Punch)
            return p <= 0 || p >= 1 ? 0 : (1 - p) * Math.Sin(p * 4 * Math.PI);
        // Families of In / Out / InOut: Sine..Elastic are 0..7 from code 1, Back and Bounce 8..9 from 26.
        int index = code < (int)GoEaseType.Punch ? code - 1 : code - 2;
        int family = index / 3;
        switch (index % 3)
        {
            case 0: return easeIn(family, p);
            case 1: return 1 - easeIn(family, 1 - p);
            default: return p < 0.5 ? easeIn(family, 2 * p) / 2 : 1 - easeIn(family, 2 - 2 * p) / 2;
        }
    }

    static double easeIn(int family, double p)
    {
        switch (family)
        {
            case 0: return 1 - Math.Cos(p * Math.PI / 2);
            case 1: case 2: case 3: case 4: return Math.Pow(p, family + 1);
            case 5: return p <= 0 ? 0 : Math.Pow(2, 10 * (p - 1));
            case 6: return 1 - Math.Sqrt(Math.Max(0, 1 - p * p));
            case 7: return p <= 0 || p >= 1 ? p : -Math.Pow(2, 10 * (p - 1)) * Math.Sin((p - 1.075) * 2 * Math.PI / 0.3);
            case 8: return p * p * (2.70158 * p - 1.70158);
            default: return 1 - bounceOut(1 - p);
        }
    }

    static double bounceOut(double p)
    {
        const double k = 7.5625;
        if (p < 1 / 2.75)
            return k * p * p;
        if (p < 2 / 2.75)
            return k * (p -= 1.5 / 2.75) * p + 0.75;
        if (p < 2.5 / 2.75)
            return k * (p -= 2.25 / 2.75) * p + 0.9375;
        return k * (p -= 2.625 / 2.75) * p + 0.984375;
    }
}

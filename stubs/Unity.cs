// Stand-in for Unity: the colour and log the mod uses.
namespace UnityEngine;

using System;

public struct Color(float r, float g, float b)
{
    public float r = r, g = g, b = b, a = 1f;

    public static Color Lerp(Color a, Color b, float t)
    {
        t = Math.Max(0f, Math.Min(1f, t));
        return new(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t) { a = a.a + (b.a - a.a) * t };
    }

    public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
}

/// <summary>
/// Writes to standard error rather than to Unity's log.
/// </summary>
public static class Debug { public static void LogException(Exception exception) => Console.Error.WriteLine(exception); }

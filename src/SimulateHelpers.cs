using System;

/// <summary>
/// Right(s, n): the rightmost n characters; the whole string when n is at least its length, and ""
/// for an empty string or a negative n.
/// </summary>
public static class SimulateRight
{
    public static string Right(string s, int n)
    {
        if (s == null || n <= 0) return "";
        if (n >= s.Length) return s;
        return s.Substring(s.Length - n);
    }
}

/// <summary>
/// IsNumeric(s): true when the whole string reads as a number.
/// </summary>
public static class SimulateIsNumeric
{
    public static bool IsNumeric(string s)
    {
        double d;
        return double.TryParse(s, out d);
    }
}

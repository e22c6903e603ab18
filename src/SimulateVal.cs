using System;
using System.Linq;

/// <summary>
/// Lenient numeric conversion helpers. Each overload returns 0 instead of throwing when nothing can
/// be read.
/// </summary>
public static class SimulateVal
{
    public static double Val(string expression)
    {
        if (expression == null) return 0; // null string, return 0
        // loop from the whole string to only the first character.
        for (int i = expression.Length; i > 0; i--)
        {
            double result;

            // try to parse a certain portion of string to double.
            if (Double.TryParse(expression.Substring(0, i), out result))
                return result;
        }
        return 0;
    }

    public static double Val(object expression)
    {
        if (expression == null) return 0;

        double result;

        // try to parse object's string representation to double.
        if (Double.TryParse(expression.ToString(), out result))
            return result;

        // Only reached when the text is not a number. "True" maps to -1 and "False" to 0.
        bool booleanResult;
        if (Boolean.TryParse(expression.ToString(), out booleanResult))
            return booleanResult ? -1 : 0;

        // A date string yields its day of month. For example, a date on the 17th returns 17, not a
        // serial value.
        DateTime dateResult;
        if (DateTime.TryParse(expression.ToString(), out dateResult))
            return dateResult.Day;

        return 0;
    }

    /// <summary>
    /// Only a single digit '0' to '9' parses. Any other character, including a sign, returns 0.
    /// </summary>
    public static int Val(char expression)
    {
        int result;
        if(int.TryParse(expression.ToString(), out result))
            return result;
        return 0;
    }
}

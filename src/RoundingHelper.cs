using System;

internal static class RoundingHelper
{
    /// <summary>
    /// Rounds up to the given number of decimals: 10.01 to 0 decimals is 11, -10.01 is -10.
    /// </summary>
    public static decimal RoundUp(decimal value, int decimals)
    {
        decimal scale = Scale(decimals);
        return Math.Ceiling(value * scale) / scale;
    }

    /// <summary>
    /// Rounds down to the given number of decimals: 10.99 to 0 decimals is 10, -10.99 is -11.
    /// </summary>
    public static decimal RoundDown(decimal value, int decimals)
    {
        decimal scale = Scale(decimals);
        return Math.Floor(value * scale) / scale;
    }

    private static decimal Scale(int decimals)
    {
        decimal scale = 1m;
        for (int i = 0; i < decimals; i++)
        {
            scale *= 10m;
        }
        return scale;
    }
}

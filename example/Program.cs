// Usage: Example.exe name=value ... (numbers are doubles, the rest strings)
using MainFormWithIterface;
using System.Collections.Generic;
using System.Globalization;

class Program
{
    static void Main(string[] args)
    {
        IDrawMethod method = new DrawMethod_FBT_ZT_CT_N.DrawMethod_FBT_ZT_CT_N();
        var s = new Dictionary<string, string>();
        var d = new Dictionary<string, double>();
        foreach (string arg in args)
        {
            // Splitting into at most two parts keeps any later '=' in the value, so "name=a=b"
            // stores "a=b".
            string[] pair = arg.Split(new[] { '=' }, 2);
            // Invariant culture reads "0.5" the same on any locale; text that fails to parse, such
            // as "color=#00FF80", goes to the string dictionary instead.
            if (double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            {
                d[pair[0]] = number;
            }
            else
            {
                s[pair[0]] = pair[1];
            }
        }
        // Only the drawing action runs; the signature list in Item1 is not used.
        method.DrawMethod().Item2(s, d, new List<ulong>());
    }
}

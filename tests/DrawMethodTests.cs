/*
 * Runs the plug-in's drawing action on host-style dictionaries, captures the console lines the
 * stub prints for each call, and checks the signature list and fragments of those lines.
 */
using MainFormWithIterface;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class DrawMethodTests
{
    [Fact]
    public void DrawsTheBracketFromTheHostsDictionaries()
    {
        IDrawMethod method = new DrawMethod_FBT_ZT_CT_N.DrawMethod_FBT_ZT_CT_N();
        var (signatures, draw) = method.DrawMethod();
        var output = new StringWriter();
        // This must come before draw runs, since the stub writes each call straight to Console.
        Console.SetOut(output);
        draw(new Dictionary<string, string> { { "color", "#00FF80" } },
            new Dictionary<string, double>
            {
                { "a", 60 }, { "CTH1", 100 }, { "CTH2", 50 }, { "CTL1", 200 }, { "CTL2", 500 }, { "CTW1", 60 },
                { "CTW2", 40 }, { "北偏角", 0.5 }, { "x", 1000 }, { "y", 2000 }, { "z", 10 }
            },
            new List<ulong>());
        string text = output.ToString();

        Assert.Equal(new[] { "FBT_ZT_CT_N" }, signatures);
        // Points appear as the stub formats them, with invariant culture and at most three
        // decimals.
        Assert.Contains("(103.923, 300, -100) (103.923, 300, -150) (150.111, 300, -150) (150.111, 300, -100)", text);
        Assert.Contains("(-184.752, -200, -100) (-184.752, -200, -150) (-138.564, -200, -150) (-138.564, -200, -100)", text);
        Assert.Contains("angle=-0.024", text);
        // The move target is expected to be the x, y and z doubles passed in.
        Assert.Contains("to (1000, 2000, 10)", text);
        // The hex color "#00FF80" is expected as bytes 0x00, 0xFF and 0x80, that is 0, 255 and
        // 128.
        Assert.Contains("rgb=0,255,128", text);
    }
}

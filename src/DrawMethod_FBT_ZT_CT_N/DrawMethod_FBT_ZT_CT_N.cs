/*
 * Supplies the drawing routine for the FBT_ZT_CT_N signature, which builds a slanted block from
 * the parameters in d. Two closed four-point profiles are lofted into a solid and then deleted.
 * The solid is rotated about Z and moved to the x/y/z offset. Every entry of both dictionaries is
 * attached to it as extended data, and it is coloured from s["color"].
 */
using MainFormWithIterface;
using Calveren.Plugin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI.WebControls;

namespace DrawMethod_FBT_ZT_CT_N
{
    public class DrawMethod_FBT_ZT_CT_N : IDrawMethod
    {
        public (string[] adspSignatures,
                Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            // The tuple pairs the handled signatures with the callback. Any key read below that is
            // missing from d or s throws KeyNotFoundException.
            return (new string[] { "FBT_ZT_CT_N" },
                (s, d, tempIds) =>
            {
                double CTH1, CTH2, CTL1, CTL2, CTW1, CTW2, a, L1, L2;
                CTH1 = d["CTH1"];
                CTH2 = d["CTH2"];
                CTL1 = d["CTL1"];
                CTL2 = d["CTL2"];
                CTW1 = d["CTW1"];
                CTW2 = d["CTW2"];

                // a arrives in degrees. L1 and L2 are widths measured across a line at angle a,
                // and the x values shift each profile by cot(a) times its y distance. For a = 90,
                // sin is 1 and tan(0) is 0, so L1 = CTW1 and x11 = x21 = L1.
                a = d["a"] * Math.PI / 180;
                L1 = CTW1 / Math.Sin(a);
                L2 = CTW2 / Math.Sin(a);
                double x11 = L1 + CTL1 * Math.Tan(Math.PI / 2 - a);
                double x21 = L1 - (CTL2 - CTL1) * Math.Tan(Math.PI / 2 - a);

                double OFFSET_X = d["x"];
                double OFFSET_Y = d["y"];
                double OFFSET_Z = d["z"];
                // The 北偏角 entry is used without degree conversion, unlike a, and the solid is
                // turned by it plus a minus a right angle.
                double rotateZAngle = d["北偏角"] + a - Math.PI / 2;

                /* 绘制支架 */
                Point[] points1 = new Point[]
                {
                    new Point(    -x21,    CTL2 - CTL1,   -CTH1          ), 
                    new Point(    -x21,    CTL2 - CTL1,   -(CTH1+CTH2)   ), 
                    new Point(-(x21-L2),   CTL2 - CTL1,   -(CTH1+CTH2)   ), 
                    new Point(-(x21-L2),   CTL2 - CTL1,   -CTH1          ) 
                };
                // Both profiles span L2 in x and CTH2 in depth below -CTH1. They differ only in y
                // position and x shift, which gives the loft its slant.
                Point[] points2 = new Point[]
                {
                    new Point(    -x11,        -CTL1,   -CTH1          ), 
                    new Point(    -x11,        -CTL1,   -(CTH1+CTH2)   ), 
                    new Point(-(x11-L2),       -CTL1,   -(CTH1+CTH2)   ), 
                    new Point(-(x11-L2),       -CTL1,   -CTH1          ) 
                };
                ulong plineID1 = CCreateObject.CreatePline(ref points1[0], points1.Length, true);
                ulong plineID2 = CCreateObject.CreatePline(ref points2[0], points2.Length, true);
                ulong[] ids = { plineID1, plineID2 };
                ulong solidID = CCreateObject.LoftSolid(ref ids[0], ids.Length);
                // The profiles are deleted only after the loft has used them, leaving just the
                // solid.
                CCreateObject.ObjectDelete(plineID1);
                CCreateObject.ObjectDelete(plineID2);
                // Rotating before the move makes the turn happen about the origin rather than the
                // final location.
                CCreateObject.ObjectTransform_Z(solidID, rotateZAngle);
                CCreateObject.ObjectMove(solidID, new Point(0, 0, 0), new Point(OFFSET_X, OFFSET_Y, OFFSET_Z));

                foreach (KeyValuePair<string, string> item in s)
                {
                    Tools.AddXData(solidID, item.Key, item.Value);
                }
                foreach (KeyValuePair<string, double> item in d)
                {
                    Tools.AddXData(solidID, item.Key, item.Value.ToString());
                }

                // WebColorConverter accepts colour names or #RRGGBB text.
                Color color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
                Tools.SetObjectColor(solidID, color.R, color.G, color.B);
            });
        }
    }
}

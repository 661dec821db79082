// Stand-in for the Calveren CAD API: it draws nothing and prints one line for each call.
using System;

public struct Point
{
    public double X, Y, Z;

    public Point(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public override string ToString()
    {
        return FormattableString.Invariant($"({X:0.###}, {Y:0.###}, {Z:0.###})");
    }
}

namespace Calveren.Plugin
{
    public static class CCreateObject
    {
        static ulong lastId;

        static unsafe string Join<T>(ref T first, int count) where T : unmanaged
        {
            string text = "";
            fixed (T* p = &first)
            {
                for (int i = 0; i < count; i++)
                {
                    text += " " + p[i];
                }
            }
            return text;
        }

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            Console.WriteLine($"CreatePline {++lastId} closed={closed}:{Join(ref first, count)}");
            return lastId;
        }

        public static ulong LoftSolid(ref ulong firstId, int count)
        {
            Console.WriteLine($"LoftSolid {++lastId} through:{Join(ref firstId, count)}");
            return lastId;
        }

        public static void ObjectDelete(ulong id)
        {
            Console.WriteLine($"ObjectDelete {id}");
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            Console.WriteLine(FormattableString.Invariant($"ObjectTransform_Z {id} angle={angle:0.###}"));
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Console.WriteLine($"ObjectMove {id} from {from} to {to}");
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value)
        {
            Console.WriteLine($"AddXData {id} {key}={value}");
        }

        public static void SetObjectColor(ulong id, byte r, byte g, byte b)
        {
            Console.WriteLine($"SetObjectColor {id} rgb={r},{g},{b}");
        }
    }
}

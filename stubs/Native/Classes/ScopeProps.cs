// Stand-in for the native PlotLab library's scope painter: reading the values that the wrappers
// wrote into the native objects (flags, colours, fonts, enum values), with the wrappers' defaults
// for what was never written.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vcl.Native.Classes
{
    public static class ScopeProps
    {
        /// <summary>An integer flag (nonzero is true); def when it was never written.</summary>
        public static bool Flag(NativeObject o, string name, bool def)
        {
            object v;
            if (!o.Props.TryGetValue(name, out v) || v == null)
                return def;
            return Convert.ToInt64(v) != 0;
        }

        /// <summary>A colour: a System.Drawing.Color (fonts, pens, brushes) or a VCL int 0x00BBGGRR.</summary>
        public static Color ColorOf(NativeObject o, string name, Color def)
        {
            object v;
            if (!o.Props.TryGetValue(name, out v) || v == null)
                return def;
            if (v is Color)
                return (Color)v;
            return Access.GetFromColorVCL(unchecked((int)Convert.ToInt64(v)));
        }

        /// <summary>The font kept in a VclFont's native object ("Name", "Size", "Style").</summary>
        public static Font FontOf(NativeObject font)
        {
            var style = System.Drawing.FontStyle.Regular;
            object s;
            if (font.Props.TryGetValue("Style", out s) && s is FontStyles)
            {
                if (((FontStyles)s).Contains(FontStyle.Bold)) style |= System.Drawing.FontStyle.Bold;
                if (((FontStyles)s).Contains(FontStyle.Italic)) style |= System.Drawing.FontStyle.Italic;
            }
            return new Font(font.Get<string>("Name", "Arial"), Math.Max(1, font.Get<int>("Size", 8)), style, GraphicsUnit.Point);
        }

        /// <summary>
        /// The name of an enum value that a wrapper wrote as an int; def when never written. The name is
        /// read from the library's enum type (Ixvotix.PlotLab or Ixvotix.SignalLab), so the painter does
        /// not depend on the order of its members.
        /// </summary>
        public static string EnumName(NativeObject o, string name, string enumType, string def)
        {
            object v;
            if (!o.Props.TryGetValue(name, out v) || v == null)
                return def;
            int i = unchecked((int)Convert.ToInt64(v));
            return Enum.GetName(FindEnum(enumType), i) ?? "";
        }

        static readonly Dictionary<string, Type> s_Enums = new Dictionary<string, Type>();

        static Type FindEnum(string name)
        {
            Type t;
            if (!s_Enums.TryGetValue(name, out t))
            {
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                    foreach (var ns in new[] { "Ixvotix.PlotLab.", "Ixvotix.SignalLab." })
                        if (t == null)
                            t = a.GetType(ns + name, false);
                if (t != null && !t.IsEnum)
                    t = null;
                s_Enums[name] = t;
            }
            return t;
        }
    }
}

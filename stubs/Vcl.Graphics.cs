// Stand-in for the VCL bridge runtime's graphic wrappers: font, pen and brush, whose values live
// in the native object of their owner's property, or in the wrapper while it stands alone.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Vcl
{
    /// <summary>
    /// Defines the enums and the one-bit-per-FontStyle set used by the font, pen and brush
    /// wrappers; each wrapper property reads its named value through GetValue with the fallback
    /// given here (an 8-point black Arial font, a solid black pen of width 1 in copy mode, a solid
    /// white brush) and writes through SetValue, while the value constructors only assign
    /// properties, dropping their charset and scaled arguments.
    /// </summary>
    public enum FontCharset { DEFAULT_CHARSET = 1 }
    public enum FontPitch { fpDefault, fpVariable, fpFixed, Default = fpDefault }
    public enum FontStyle { Bold, Italic, Underline, StrikeOut }
    public enum PenStyle { psSolid, psDash, psDot, psDashDot, psDashDotDot, psClear, Solid = psSolid, Dot = psDot }
    public enum PenMode { pmBlack, pmWhite, pmNop, pmNot, pmCopy, CopyPen = pmCopy, Copy = pmCopy }
    public enum BrushStyle { bsSolid, bsClear, Solid = bsSolid }
    public enum MouseButton { mbLeft, mbRight, mbMiddle }

    /// <summary>A set of FontStyle, one bit each.</summary>
    public struct FontStyles
    {
        public readonly uint Bits;
        public FontStyles(uint bits) { Bits = bits; }
        public FontStyles(int bits) { Bits = (uint)bits; }
        public static readonly FontStyles None = new FontStyles(0);
        public static readonly FontStyles Bold = new FontStyles(1 << (int)FontStyle.Bold);
        public bool Contains(FontStyle style) { return (Bits & (1u << (int)style)) != 0; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VclFont : VclProperty
    {
        public VclFont() { }
        public VclFont(IVclContainer container, string property_name) : base(container, property_name) { }
        public VclFont(IVclContainer container, string property_name, VclFont other) : base(container, property_name, other) { }
        public VclFont(Color color, string name, FontCharset charset, FontPitch pitch, bool scaled, int size, FontStyles style)
        {
            Color = color; Name = name; Pitch = pitch; Size = size; Style = style;
        }
        public VclFont(Color color, string name, FontStyle charset, FontPitch pitch, bool scaled, int size, uint style)
            : this(color, name, FontCharset.DEFAULT_CHARSET, pitch, scaled, size, new FontStyles(style)) { }

        public Color Color { get { return GetValue("Color", Color.Black); } set { SetValue("Color", value); } }
        public string Name { get { return GetValue("Name", "Arial"); } set { SetValue("Name", value); } }
        public int Size { get { return GetValue("Size", 8); } set { SetValue("Size", value); } }
        public FontPitch Pitch { get { return GetValue("Pitch", FontPitch.fpDefault); } set { SetValue("Pitch", value); } }
        public FontStyles Style { get { return GetValue("Style", FontStyles.None); } set { SetValue("Style", value); } }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VclPen : VclProperty
    {
        public VclPen() { }
        public VclPen(IVclContainer container, string property_name) : base(container, property_name) { }
        public VclPen(IVclContainer container, string property_name, VclPen other) : base(container, property_name, other) { }
        public VclPen(Color color, PenMode mode, PenStyle style, uint width) { Color = color; Mode = mode; Style = style; Width = width; }
        public VclPen(Color color, PenMode mode, PenStyle style, int width) : this(color, mode, style, (uint)width) { }

        public Color Color { get { return GetValue("Color", Color.Black); } set { SetValue("Color", value); } }
        public PenMode Mode { get { return GetValue("Mode", PenMode.pmCopy); } set { SetValue("Mode", value); } }
        public PenStyle Style { get { return GetValue("Style", PenStyle.psSolid); } set { SetValue("Style", value); } }
        public uint Width { get { return GetValue("Width", 1u); } set { SetValue("Width", value); } }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VclBrush : VclProperty
    {
        public VclBrush() { }
        public VclBrush(IVclContainer container, string property_name) : base(container, property_name) { }
        public VclBrush(IVclContainer container, string property_name, VclBrush other) : base(container, property_name, other) { }
        public VclBrush(Color color, BrushStyle style) { Color = color; Style = style; }

        public Color Color { get { return GetValue("Color", Color.White); } set { SetValue("Color", value); } }
        public BrushStyle Style { get { return GetValue("Style", BrushStyle.bsSolid); } set { SetValue("Style", value); } }
    }
}

// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): palette objects. They only keep
// the colours, fonts and options the program sets and reads; the buttons and header groups of the
// stand-in paint with the colours and fonts, the rest is kept and not used.

using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Two colours of a background (or of a border).
    /// </summary>
    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }

    public class PaletteBorder : PaletteBack
    {
        public int Rounding { get; set; }
        public int Width { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteContentText
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public Font Font { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
    }

    public class PaletteContentImage
    {
        public Color ImageColorMap { get; set; }
        public Color ImageColorTo { get; set; }
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
    }

    public class PaletteContent
    {
        readonly PaletteContentText shortText = new PaletteContentText();
        readonly PaletteContentImage image = new PaletteContentImage();

        public PaletteContentText ShortText { get { return shortText; } }
        public PaletteContentImage Image { get { return image; } }
        public InheritBool DrawFocus { get; set; }
    }

    /// <summary>
    /// Back, border and content of one state of a button.
    /// </summary>
    public class PaletteTriple
    {
        readonly PaletteBack back = new PaletteBack();
        readonly PaletteBorder border = new PaletteBorder();
        readonly PaletteContent content = new PaletteContent();

        public PaletteBack Back { get { return back; } }
        public PaletteBorder Border { get { return border; } }
        public PaletteContent Content { get { return content; } }
    }

    /// <summary>
    /// Back and content of a header of a header group.
    /// </summary>
    public class PaletteHeader
    {
        readonly PaletteBack back = new PaletteBack();
        readonly PaletteContent content = new PaletteContent();

        public PaletteBack Back { get { return back; } }
        public PaletteContent Content { get { return content; } }
    }

    public class PaletteHeaderGroup
    {
        readonly PaletteBack back = new PaletteBack();
        readonly PaletteHeader headerPrimary = new PaletteHeader();

        public PaletteBack Back { get { return back; } }
        public PaletteHeader HeaderPrimary { get { return headerPrimary; } }
    }

    public class PaletteSplitContainer
    {
        readonly PaletteHeader separator = new PaletteHeader();

        public PaletteHeader Separator { get { return separator; } }
    }
}

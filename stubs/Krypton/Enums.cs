// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): the enums the program uses,
// with only the values it names. They are plain values; the stand-in draws nothing from most of them.

namespace ComponentFactory.Krypton.Toolkit
{
    public enum ButtonStyle
    {
        Alternate,
        LowProfile
    }

    public enum LabelStyle
    {
        AlwaysNormal,
        BoldControl,
        NormalPanel,
        TitleControl
    }

    public enum PaletteBackStyle
    {
        ControlGroupList,
        FormMain,
        GridBackgroundSheet,
        GridHeaderColumnCustom1,
        GridHeaderRowCustom1,
        PanelRibbonTab
    }

    public enum PaletteRelativeAlign
    {
        Near,
        Center,
        Far
    }

    public enum InheritBool
    {
        False
    }

    public enum PaletteImageStyle
    {
        Stretch
    }

    public enum PaletteGraphicsHint
    {
        AntiAlias
    }

    public enum VisualOrientation
    {
        Left
    }

    public enum PaletteModeManager
    {
        ProfessionalSystem
    }

    /// <summary>
    /// The program only casts a number to it; no value is named.
    /// </summary>
    public enum PaletteButtonStyle
    {
    }
}

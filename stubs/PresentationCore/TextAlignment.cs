// Stand-in for WPF's System.Windows.TextAlignment (PresentationCore), which Mono lacks. The
// layout editor stores a text element's alignment as this enum's number (0 = Left).
namespace System.Windows
{
    public enum TextAlignment
    {
        Left,
        Right,
        Center,
        Justify
    }
}

// Stand-in for WPF's System.Windows.Input.Keyboard (PresentationCore), which Mono lacks, for
// Windows Forms code: the modifier keys are read from Control.ModifierKeys, which does not tell
// the left key from the right one.
using System.Windows.Forms;

namespace System.Windows.Input
{
    public static class Keyboard
    {
        /// <summary>Whether a modifier key (Ctrl, Shift, Alt) is held down now.</summary>
        public static bool IsKeyDown(Key key)
        {
            switch (key)
            {
                case Key.LeftCtrl:
                case Key.RightCtrl:
                    return (Control.ModifierKeys & Keys.Control) != 0;
                case Key.LeftShift:
                case Key.RightShift:
                    return (Control.ModifierKeys & Keys.Shift) != 0;
                case Key.LeftAlt:
                case Key.RightAlt:
                    return (Control.ModifierKeys & Keys.Alt) != 0;
                default:
                    // Windows Forms only tells the state of the modifier keys.
                    throw new NotSupportedException("Only the Ctrl, Shift and Alt keys can be asked for: " + key);
            }
        }
    }
}

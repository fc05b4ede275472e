/*
 * Small WinForms label utilities: measure a label's text width with padding, and switch a label to
 * bold text in a highlight colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix {
    public static class LabelHelper
    {
        public static int GetTextWidth(Label label)
        {
            // Adds 20 pixels of padding, so text measured at 80 wide gives 100.
            return TextRenderer.MeasureText(label.Text, new Font(label.Font.FontFamily, label.Font.Size, label.Font.Style)).Width + 20;
        }
        public static void SetLabelHighlight(ref Label label, Color highlight)
        {
            label.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Bold);
            label.ForeColor = highlight;
        }
    }
}

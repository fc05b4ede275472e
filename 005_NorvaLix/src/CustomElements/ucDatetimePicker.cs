/*
 * Wraps a short-format DateTimePicker with a hint label that stays hidden until SetHint gives it
 * text; Get and Set pass the picker's Value straight through.
 */
using System;
using System.Windows.Forms;

namespace NorvaLix.src.CustomElements
{
    public partial class ucDatetimePicker : UserControl
    {
        public ucDatetimePicker()
        {
            InitializeComponent();
        }

        public DateTime GetDatetimeFromPicker()
        {
            return dateTimePicker.Value;
        }

        public void SetDateTimePicker(DateTime dateTime)
        {
            dateTimePicker.Value = dateTime;
        }

        public void SetHint(string hint)
        {
            lbHint.Text = hint;
            lbHint.Visible = true;
            this.Update();
        }
    }
}

/*
 * Turns a WinForms TextBox into a bounded numeric field by hooking its key, wheel, key-press and
 * validating events in LinkToTextBox. Up/Down keys and the mouse wheel step the parsed value by
 * Delta, or DeltaCtrl with Ctrl held, and clamp it to Min..Max. Return and focus loss both run
 * NumberBox_Validating, which checks the range and shows an error tooltip. NumberValidated is
 * raised after a changed step or a successful Return. A single ToolTip instance is reused for
 * every linked box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq;

namespace OTProgramTool
{
    class NumberBox
    {
        public event EventHandler NumberValidated;

        private ToolTip tpMessage;
        public double Min;
        public double Max = 100;
        public double Delta = 10;
        public double DeltaCtrl = 1;
        /// <summary>
        /// Only used when Max is not positive; validation then parses the text as ulong and checks
        /// it against this bound instead.
        /// </summary>
        public ulong LongMax = 0;
        public int DigitsOfPrecision = 2;
        public string Suffix = "";
        public bool IntegerOnly = true;
        public int MaxLength = 8;
        /// <summary>
        /// The default pattern matches text ending in a dot and exactly five digits. Once the text
        /// matches, further digit and '.' keys are rejected.
        /// </summary>
        public string regExpress = @"^\d*\.\d{5}$";

        public NumberBox()
        {
            tpMessage = new ToolTip();
            tpMessage.ToolTipIcon = ToolTipIcon.Error;
            tpMessage.ToolTipTitle = StringRes.Tip_InvalidValue;
        }

        public void LinkToTextBox(TextBox tb)
        {
            if (tb == null)
                return;

            tb.KeyDown += NumberBox_KeyDown;
            tb.MouseWheel += NumberBox_MouseWheel;
            tb.KeyPress += new KeyPressEventHandler(NumberBox_KeyPress);
            tb.Validating += NumberBox_Validating;
            // MaxLength is copied once here, so changing it afterwards has no effect on an already
            // linked box.
            tb.MaxLength = MaxLength;
        }

        private void AddDeltaToValue(TextBox tb, double delta)
        {
            if (tb == null)
                return;

            // The suffix is stripped before parsing, so text such as "95%" still parses.
            // Unparsable text makes the step a no-op.
            string text = tb.Text.Trim();
            if (!string.IsNullOrEmpty(Suffix))
                text = text.Replace(Suffix, "").Trim();
            double value;
            if (!double.TryParse(text,out value))
                return;

            double oldvalue = value;

            // Example with Min 0, Max 100, Delta 10 and Suffix "%": "95%" becomes 105, is clamped
            // to 100, and is written back as "100%".
            value += delta;
            if (value > Max)
                value = Max;
            else if (value < Min)
                value = Min;

            if (IntegerOnly)
                value = Math.Round(value);

            tb.Text = value.ToString() + Suffix;
            // The event only fires when the value actually changed, so pressing Up at Max rewrites
            // the text but raises nothing.
            if (value != oldvalue && NumberValidated != null)
            {
                tpMessage.Hide(tb);
                NumberValidated(tb, new EventArgs());
            }
        }

        public void NumberBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;

            double delta = 0;

            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (e.Modifiers == Keys.Control)
                    delta = DeltaCtrl;
                else
                    delta = Delta;

                if (e.KeyCode == Keys.Down)
                    delta = -delta;

                e.Handled = true;
                AddDeltaToValue(tb, delta);
            }
            else if (e.KeyCode == Keys.Escape)
                tb.SelectAll();
            else if (e.KeyCode == Keys.Return)
            {
                // Return reuses the validation handler with a fresh CancelEventArgs, and notifies
                // listeners only if that check did not cancel.
                CancelEventArgs ea = new CancelEventArgs();
                NumberBox_Validating(tb, ea);
                if (!ea.Cancel && NumberValidated != null)
                    NumberValidated(tb, new EventArgs());
            }
        }

        public void NumberBox_MouseWheel(object sender, MouseEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;

            double delta = 0;

            // MouseEventArgs carries no modifier state, so Ctrl is read from Control.ModifierKeys.
            if (Control.ModifierKeys == Keys.Control)
                delta = DeltaCtrl;
            else
                delta = Delta;

            // A negative wheel delta steps the value down.
            if (e.Delta < 0)
                delta = -delta;

            AddDeltaToValue(tb, delta);
        }

        public void NumberBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;

            tb.SelectAll();
            double value;
            // The suffix a step adds is removed before parsing, as in AddDeltaToValue.
            string number = tb.Text;
            if (!string.IsNullOrEmpty(Suffix))
                number = number.Replace(Suffix, "").Trim();

            // Because Max > 0 is required first, this branch accepts exactly the values in
            // Min..Max. For example, with Min 0 and Max 100, "150" fails here and reaches the
            // final else.
            if (Max > 0 &&
                double.TryParse(number,out value) && value >= Min && 
                ((Max > 0 && value <= Max) || (Max == 0 && value <= LongMax)))
            {
                e.Cancel = false;
                tpMessage.Hide(tb);
            }
            else if (!(Max > 0) && LongMax > 0)
            {
                ulong _value;
                if (ulong.TryParse(number, out _value) &&
                    _value <= LongMax)
                {
                    e.Cancel = false;
                    tpMessage.Hide(tb);
                }
                else
                {
                    e.Cancel = true;
                    Point pos = new Point(0, tb.Height);
                    string text = null;
                    if (Max > 0)
                        text = string.Format(StringRes.Tip_ValueBetweenMinMax, Min, Max);
                    else if (LongMax > 0)
                        text = string.Format(StringRes.Tip_ValueBetweenMinMax, Min, LongMax);

                    tpMessage.ToolTipTitle = StringRes.Tip_InvalidValue;
                    tpMessage.Show(text, tb, pos, 3000);
                }
            }
            else
            {
                // This also covers the case where both Max and LongMax are unset. The tooltip text
                // then stays null.
                e.Cancel = true;
                Point pos = new Point(0, tb.Height);
                string text = null;
                if (Max > 0)
                    text = string.Format(StringRes.Tip_ValueBetweenMinMax, Min, Max);
                else if (LongMax > 0)
                    text = string.Format(StringRes.Tip_ValueBetweenMinMax, Min, LongMax);

                tpMessage.ToolTipTitle = StringRes.Tip_InvalidValue;
                tpMessage.Show(text, tb, pos, 3000);
            }
        }

        void NumberBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;

            if (regExpress != null)
            {               
                if (Char.IsNumber(e.KeyChar) || e.KeyChar == '.')
                {
                    // Allowed character key: Number

                    // Number checking (#####.#####)
                    if (System.Text.RegularExpressions.Regex.IsMatch(tb.Text, regExpress))
                    {
                        //Restrict insert when input match regular value
                        e.Handled = true;
                        return;

                    }
                    else
                    {
                        //Allow input other character
                        e.Handled = false;
                    }
                }
                else
                {
                    // prohibit input : like alphabets.        
                    e.Handled = !(e.KeyChar == (char)Keys.Back);
                }
            }

            // This is the final filter. Keys are rejected by default, and only digits, Backspace,
            // and a first '.' (when decimals are allowed) get through.
            bool numKey = false;
            e.Handled = true;
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                numKey = true;
                e.Handled = false;
            }
            if (e.KeyChar == (char)Keys.Back)
                e.Handled = false;
            if (!IntegerOnly && e.KeyChar == '.' && !tb.Text.Contains("."))
                e.Handled = false;
            // All characters after the first dot are counted, whatever the caret position.
            if (!IntegerOnly && tb.Text.Contains('.'))
            {
                string Precision = tb.Text.Substring(tb.Text.IndexOf('.') + 1);
                int len = Precision.Length;
                // For example, with DigitsOfPrecision 2, a digit is accepted after "3.1", but not
                // after "3.14" unless some text is selected to be replaced.
                if (len < DigitsOfPrecision & numKey)
                {
                    e.Handled = false;
                    return;
                }
                if (len == DigitsOfPrecision && tb.SelectionLength > 0 & numKey)
                {
                    e.Handled = false;
                    return;
                }
                // Once the fraction is full, any key except Backspace is rejected, including
                // digits meant for the integer part.
                if (e.KeyChar != (char)Keys.Back)
                    e.Handled = true;
            }
        }
    }
}

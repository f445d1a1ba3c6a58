// Stands in for the Infragistics WinForms controls: UltraMaskedEdit, a TextBox that keeps its
// text in the shape of an input mask, and the mask rules the grid uses for masked columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    /// <summary>
    /// Gives a TextBox an input mask. MaskEngine.Parse turns the mask into one slot per shown
    /// character, Fill places a text into those slots, Render writes them out with literals and
    /// prompts, and Extract reads a shown text back. UltraMaskedEdit keeps the full shown form,
    /// with every literal and a prompt in each empty place, in the TextBox's own text. Its Text
    /// getter therefore goes through Extract in DataMode, and its setter through Fill and Render.
    /// Typed keys, Backspace and Delete rewrite that shown form one slot at a time through
    /// SetChars, which also moves the caret. Changing InputMask or PromptChar reads Text under the
    /// old settings and sets it again, so the entered characters are laid into the new mask; with
    /// an empty mask the control acts as a plain TextBox.
    /// </summary>
    public enum MaskMode { Raw, IncludeLiterals, IncludeBoth }
    public enum MaskedEditTabNavigation { NextControl, NextSection }
    public enum EditAsType { UseSpecifiedMask, String, Text, Integer }

    /// <summary>
    /// The masks the project uses: '#', '9' and 'n' take a digit, 'a' and 'A' a letter or digit,
    /// '?' a letter, '&amp;' and 'C' any character; '&gt;' and '&lt;' switch to upper or lower
    /// case; '\' makes the next character a literal, and every other character is a literal.
    /// Runs of 'n' are number sections whose digits stand to the right.
    /// </summary>
    internal static class MaskEngine
    {
        internal struct Slot
        {
            internal bool Literal;
            internal char Char;
            internal int Case;
        }

        internal static List<Slot> Parse(string mask)
        {
            List<Slot> slots = new List<Slot>();
            int caseMode = 0;
            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i];
                if (c == '>') { caseMode = 1; continue; }
                if (c == '<') { caseMode = -1; continue; }
                if (c == '\\' && i + 1 < mask.Length)
                {
                    slots.Add(new Slot { Literal = true, Char = mask[++i] });
                    continue;
                }
                bool placeholder = "#9naA?&C".IndexOf(c) >= 0;
                slots.Add(new Slot { Literal = !placeholder, Char = c, Case = caseMode });
            }
            return slots;
        }

        internal static bool Accepts(Slot slot, char c)
        {
            switch (slot.Char)
            {
                case '#': case 'n': return char.IsDigit(c);
                case '9': return char.IsDigit(c) || c == ' ';
                case 'a': case 'A': return char.IsLetterOrDigit(c);
                case '?': return char.IsLetter(c);
                default: return !char.IsControl(c);
            }
        }

        internal static char Cased(Slot slot, char c)
        {
            return slot.Case > 0 ? char.ToUpper(c, CultureInfo.CurrentCulture) : slot.Case < 0 ? char.ToLower(c, CultureInfo.CurrentCulture) : c;
        }

        /// <summary>
        /// Places a text into the mask, section by section: a section takes the characters it
        /// accepts until it is full or the text reaches the literal after it.
        /// </summary>
        internal static char?[] Fill(List<Slot> slots, string text)
        {
            char?[] filled = new char?[slots.Count];
            int t = 0;
            int s = 0;
            text = text ?? string.Empty;
            while (s < slots.Count)
            {
                if (slots[s].Literal)
                {
                    if (t < text.Length && text[t] == slots[s].Char)
                        t++;
                    s++;
                    continue;
                }
                int end = s;
                while (end < slots.Count && !slots[end].Literal)
                    end++;
                char? next = end < slots.Count ? slots[end].Char : (char?)null;
                List<char> chars = new List<char>();
                while (t < text.Length && chars.Count < end - s && !(next.HasValue && text[t] == next.Value && !Accepts(slots[s + chars.Count], text[t])))
                {
                    if (Accepts(slots[s + chars.Count], text[t]))
                        chars.Add(Cased(slots[s + chars.Count], text[t]));
                    t++;
                }
                int offset = slots[s].Char == 'n' ? end - s - chars.Count : 0;
                for (int i = 0; i < chars.Count; i++)
                    filled[s + offset + i] = chars[i];
                s = end;
            }
            return filled;
        }

        internal static string Render(List<Slot> slots, char?[] filled, char prompt, MaskMode mode)
        {
            StringBuilder sb = new StringBuilder();
            bool any = false;
            for (int i = 0; i < slots.Count; i++)
            {
                if (slots[i].Literal)
                {
                    if (mode == MaskMode.IncludeLiterals || mode == MaskMode.IncludeBoth)
                        sb.Append(slots[i].Char);
                }
                else if (filled[i].HasValue)
                {
                    sb.Append(filled[i].Value);
                    any = true;
                }
                else if (mode == MaskMode.IncludeBoth)
                    sb.Append(prompt);
            }
            return any || mode == MaskMode.IncludeBoth ? sb.ToString() : string.Empty;
        }

        internal static string Format(string mask, string text, char prompt, MaskMode mode)
        {
            List<Slot> slots = Parse(mask);
            return Render(slots, Fill(slots, text), prompt, mode);
        }

        /// <summary>Reads a displayed text (with literals and prompts) back in the given mode.</summary>
        internal static string Extract(string mask, string display, char prompt, MaskMode mode)
        {
            List<Slot> slots = Parse(mask);
            char?[] filled = new char?[slots.Count];
            display = display ?? string.Empty;
            if (display.Length == slots.Count)
            {
                for (int i = 0; i < slots.Count; i++)
                    if (!slots[i].Literal && display[i] != prompt && Accepts(slots[i], display[i]))
                        filled[i] = display[i];
            }
            else
                filled = Fill(slots, display);
            return Render(slots, filled, prompt, mode);
        }
    }

    public class UltraMaskedEdit : TextBox, ISupportInitialize
    {
        private Appearance appearance = new Appearance();  // set before the base constructor, which may read it through an overridden BackColor
        private UIElementBorderStyle borderStyle;
        private string inputMask = string.Empty;
        private char promptChar = '_';
        private MaskMode dataMode = MaskMode.Raw;
        private List<MaskEngine.Slot> slots = new List<MaskEngine.Slot>();

        public UltraMaskedEdit()
        {
            BindingGuard.Track(this);
            Appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null)
                    appearance.Changed -= Appearance_Changed;
                appearance = value ?? new Appearance();
                appearance.Changed += Appearance_Changed;
                ApplyAppearance();
            }
        }

        private void Appearance_Changed(object sender, EventArgs e) { ApplyAppearance(); }

        private void ApplyAppearance()
        {
            EditorLook.Apply(this, appearance, c => base.BackColor = c, c => base.ForeColor = c);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyAppearance();
        }

        /// <summary>
        /// Every style other than None shows as the TextBox's single-line border, whereas the
        /// library's control draws each border style in its own way.
        /// </summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public DefaultableBoolean UseOsThemes { get; set; }
        /// <summary>
        /// DisplayMode, ClipMode, TabNavigation, EditAs and UseOsThemes are only kept, and nothing
        /// in this stub reads them, whereas the library's control shapes its shown text, its
        /// clipboard text and its Tab movement by them.
        /// </summary>
        public MaskMode DisplayMode { get; set; }
        public MaskMode ClipMode { get; set; }
        public MaskedEditTabNavigation TabNavigation { get; set; }
        public EditAsType EditAs { get; set; }

        public string InputMask
        {
            get { return inputMask; }
            set
            {
                string raw = Text;
                inputMask = value ?? string.Empty;
                slots = MaskEngine.Parse(inputMask);
                Text = raw;
            }
        }

        public char PromptChar
        {
            get { return promptChar; }
            set
            {
                string raw = Text;
                promptChar = value;
                Text = raw;
            }
        }

        public MaskMode DataMode
        {
            get { return dataMode; }
            set { dataMode = value; }
        }

        private bool Masked { get { return slots.Count > 0; } }

        /// <summary>The text in the data mode; setting it places the text into the mask.</summary>
        public override string Text
        {
            get { return Masked ? MaskEngine.Extract(inputMask, base.Text, promptChar, dataMode) : base.Text; }
            set
            {
                if (Masked)
                    base.Text = MaskEngine.Render(slots, MaskEngine.Fill(slots, value), promptChar, MaskMode.IncludeBoth);
                else
                    base.Text = value ?? string.Empty;
            }
        }

        /// <summary>Typed characters go into the next place of the mask that takes them.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || !Masked || ReadOnly)
                return;
            e.Handled = true;
            char[] chars = base.Text.PadRight(slots.Count).ToCharArray();
            int pos = SelectionStart;
            if (SelectionLength > 0)
            {
                for (int i = pos; i < pos + SelectionLength && i < slots.Count; i++)
                    if (!slots[i].Literal)
                        chars[i] = promptChar;
            }
            if (e.KeyChar == '\b')
            {
                if (SelectionLength == 0)
                {
                    int i = pos - 1;
                    while (i >= 0 && slots[i].Literal)
                        i--;
                    if (i >= 0)
                    {
                        chars[i] = promptChar;
                        pos = i;
                    }
                }
                SetChars(chars, pos);
                return;
            }
            if (char.IsControl(e.KeyChar))
                return;
            int p = pos;
            while (p < slots.Count && slots[p].Literal)
            {
                if (slots[p].Char == e.KeyChar)
                {
                    SetChars(chars, p + 1);
                    return;
                }
                p++;
            }
            if (p < slots.Count && !MaskEngine.Accepts(slots[p], e.KeyChar))
            {
                // The literal after the section ends the section: a number section moves its
                // digits to the right, and the caret goes past the literal.
                int start = p;
                while (start > 0 && !slots[start - 1].Literal)
                    start--;
                int end = p;
                while (end < slots.Count && !slots[end].Literal)
                    end++;
                // The literal the caret just passed by itself is typed again: nothing to do.
                if (p == start && p > 0 && slots[p - 1].Char == e.KeyChar)
                    return;
                if (end < slots.Count && slots[end].Char == e.KeyChar)
                {
                    if (slots[start].Char == 'n')
                    {
                        List<char> digits = new List<char>();
                        for (int i = start; i < end; i++)
                            if (chars[i] != promptChar)
                                digits.Add(chars[i]);
                        for (int i = start; i < end; i++)
                            chars[i] = i - start < end - start - digits.Count ? promptChar : digits[i - start - (end - start - digits.Count)];
                    }
                    SetChars(chars, end + 1);
                }
                return;
            }
            if (p >= slots.Count)
                return;
            chars[p] = MaskEngine.Cased(slots[p], e.KeyChar);
            p++;
            while (p < slots.Count && slots[p].Literal)
                p++;
            SetChars(chars, p);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || !Masked || ReadOnly || e.KeyCode != Keys.Delete)
                return;
            char[] chars = base.Text.PadRight(slots.Count).ToCharArray();
            int pos = SelectionStart;
            int len = Math.Max(1, SelectionLength);
            for (int i = pos; i < pos + len && i < slots.Count; i++)
                if (!slots[i].Literal)
                    chars[i] = promptChar;
            SetChars(chars, pos);
            e.Handled = true;
        }

        private void SetChars(char[] chars, int caret)
        {
            base.Text = new string(chars, 0, slots.Count);
            SelectionStart = Math.Min(caret, slots.Count);
            SelectionLength = 0;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

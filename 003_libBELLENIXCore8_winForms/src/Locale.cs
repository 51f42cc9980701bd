using com.quaronix.Locale;

namespace libBELLENIXCore8_winForms
{
    /// <summary>
    /// Replaces the localisation keys that the designers put in Text and HeaderText by their
    /// translation.
    /// </summary>
    public static class Locale
    {
        /// <summary>
        /// Translates the control, its child controls and tab pages, ToolStrip items and
        /// DataGridView column headers; translate defaults to Manager.Translate.
        /// </summary>
        public static void Localize(this Control control, Func<string, string>? translate = null)
        {
            translate ??= Manager.Translate;
            control.Text = translate(control.Text);

            foreach (Control child in control.Controls)
                child.Localize(translate);

            if (control is ToolStrip toolStrip)
                foreach (ToolStripItem item in toolStrip.Items)
                    Localize(item, translate);

            if (control is DataGridView dataGridView)
                foreach (DataGridViewColumn column in dataGridView.Columns)
                    column.HeaderText = translate(column.HeaderText);
        }

        static void Localize(ToolStripItem item, Func<string, string> translate)
        {
            // Items such as a progress bar have no text.
            if (item.Text != null)
                item.Text = translate(item.Text);
            if (item is ToolStripDropDownItem dropDown)
                foreach (ToolStripItem child in dropDown.DropDownItems)
                    Localize(child, translate);
        }
    }
}

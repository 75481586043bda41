using System.Drawing;
using System.Windows.Forms;

namespace tpminfo
{
    /// <summary>
    /// The program's UI font size and its light and dark colours; the dark theme is chosen by
    /// Properties.Settings.Default.darkTheme.
    /// </summary>
    internal static class Theme
    {
        /// <summary>
        /// The size the designer's menu sizes were laid out with (menu strip 29 px, items 25 px).
        /// </summary>
        private const float fontSize = 12f;

        private static readonly Color darkBackColor = Color.FromArgb(32, 32, 32);
        private static readonly Color darkForeColor = Color.FromArgb(240, 240, 240);
        private static readonly Color lightBackColor = Color.White;
        private static readonly Color lightForeColor = Color.FromArgb(32, 32, 32);

        private static Color backColor
        {
            get { return Properties.Settings.Default.darkTheme ? darkBackColor : lightBackColor; }
        }

        private static Color foreColor
        {
            get { return Properties.Settings.Default.darkTheme ? darkForeColor : lightForeColor; }
        }

        public static void setFontSize(Form form)
        {
            form.Font = getFont(form);
        }

        /// <summary>
        /// Tool strips do not take the form's font, so they are given their own of the same size.
        /// </summary>
        public static Font getFont(Control control)
        {
            return new Font(control.Font.FontFamily, fontSize);
        }

        public static void setForm(Form form)
        {
            form.BackColor = backColor;
            form.ForeColor = foreColor;
        }

        public static void setMenuTheme(ToolStrip toolStrip)
        {
            // The system renderer fills the strip with its BackColor; the professional one draws
            // its own gradient behind a menu strip under Mono.
            toolStrip.RenderMode = ToolStripRenderMode.System;
            toolStrip.BackColor = backColor;
            toolStrip.ForeColor = foreColor;

            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.BackColor = backColor;
                item.ForeColor = foreColor;

                var menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }

                menuItem.DropDown.BackColor = backColor;
                foreach (ToolStripItem dropDownItem in menuItem.DropDownItems)
                {
                    dropDownItem.BackColor = backColor;
                    dropDownItem.ForeColor = foreColor;
                }
            }
        }
    }
}

/*
 * Drives Form1 end to end through a TPM directory it controls. The constructor and Dispose run
 * around each test and give it a fresh temporary directory, named in TPMINFO_TPM_DIR.
 * setTpmVersion writes tpm_version_major there before a form is shown. The tests then read the
 * form's private controls by reflection and check the version mapping, refresh, theme toggle, menu
 * hover and Escape.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace tpminfo.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The Guid keeps the directory of each test instance separate from every other run.
        /// </summary>
        private readonly string tpmDir = Path.Combine(Path.GetTempPath(), "tpminfo-tests-" + Guid.NewGuid());

        public Form1Tests()
        {
            Directory.CreateDirectory(tpmDir);
            // The variable is process-wide and must be set before any Form1 is created, since
            // detection reads it.
            Environment.SetEnvironmentVariable("TPMINFO_TPM_DIR", tpmDir);
        }

        public void Dispose()
        {
            Directory.Delete(tpmDir, true);
        }

        private void setTpmVersion(string version)
        {
            // The value is written with a trailing newline, so detection must cope with
            // line-terminated content.
            File.WriteAllText(Path.Combine(tpmDir, "tpm_version_major"), version + "\n");
        }

        private static Form1 showForm()
        {
            var form = new Form1();
            form.Show();
            // Pumping queued messages lets the form's startup handlers finish before the test
            // reads any control.
            Application.DoEvents();
            return form;
        }

        private static T field<T>(Form1 form, string name)
        {
            // A wrong name makes GetField return null and fail with a NullReferenceException, and
            // a wrong T fails at the cast.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static string result(Form1 form)
        {
            // Joins the two labels with " | ", for example "TPM 2.0 | Windows 11 compatible", so
            // one assertion covers both.
            return field<Label>(form, "lbTpm").Text + " | " + field<ToolStripStatusLabel>(form, "lbInfo").Text;
        }

        [Fact]
        public void Start_ShowsProductTitleAboutItemsAndResult()
        {
            setTpmVersion("2");
            using (var form = showForm())
            {
                Assert.Equal("TPM Info", form.Text);
                Assert.Equal("TPM Info", field<ToolStripMenuItem>(form, "appMenu").Text);
                Assert.Equal("Version 1.0.0", field<ToolStripMenuItem>(form, "versionMenu").Text);
                Assert.Equal("apphome.example", field<ToolStripMenuItem>(form, "homeMenu").Text);
                Assert.Equal("TPM 2.0 | Windows 11 compatible", result(form));
            }
        }

        [Fact]
        public void Detection_ShowsEachTpmState()
        {
            setTpmVersion("2");
            using (var form = showForm())
            {
                Assert.Equal("TPM 2.0 | Windows 11 compatible", result(form));
                // The picture size depends on the state: 134 by 134 for TPM 2.0 and 100 by 100 for
                // TPM 1.2.
                Assert.Equal(new Size(134, 134), field<PictureBox>(form, "pbTpm").Size);
            }

            setTpmVersion("1");
            using (var form = showForm())
            {
                Assert.Equal("TPM 1.2 | Not Windows 11 compatible", result(form));
                Assert.Equal(new Size(100, 100), field<PictureBox>(form, "pbTpm").Size);
            }

            setTpmVersion("3");
            using (var form = showForm())
            {
                // A major version other than 1 or 2 leads to the Unknown state.
                Assert.Equal("Unknown | ???", result(form));
            }

            // With no version file at all, the form reports that no TPM is present.
            File.Delete(Path.Combine(tpmDir, "tpm_version_major"));
            using (var form = showForm())
            {
                Assert.Equal("No TPM | or TPM is not enabled", result(form));
            }
        }

        [Fact]
        public void Refresh_PicksUpChangedTpm()
        {
            setTpmVersion("1");
            using (var form = showForm())
            {
                Assert.Equal("TPM 1.2 | Not Windows 11 compatible", result(form));

                setTpmVersion("2");
                // PerformClick runs the handler synchronously, so the new result is checked
                // without pumping messages.
                field<ToolStripMenuItem>(form, "refreshMenu").PerformClick();

                // The tick plays after detection; a failure there would show Error.
                Assert.Equal("TPM 2.0 | Windows 11 compatible", result(form));
            }
        }

        [Fact]
        public void ThemeMenu_FlipsSavedThemeAndColours()
        {
            using (var form = showForm())
            {
                var themeMenu = field<ToolStripMenuItem>(form, "themeMenu");
                // The starting theme is read rather than assumed, and the second click puts the
                // setting back to what it was.
                var dark = Properties.Settings.Default.darkTheme;
                var backColor = form.BackColor;
                var menuBackColor = field<MenuStrip>(form, "menuStrip1").BackColor;

                themeMenu.PerformClick();
                Assert.Equal(!dark, Properties.Settings.Default.darkTheme);
                Assert.NotEqual(backColor, form.BackColor);
                Assert.NotEqual(menuBackColor, field<MenuStrip>(form, "menuStrip1").BackColor);
                // ToArgb includes alpha, so the icon pixel must be opaque and recoloured to the
                // new foreground colour.
                Assert.Equal(form.ForeColor.ToArgb(), ((Bitmap)field<ToolStripMenuItem>(form, "infoMenu").Image).GetPixel(16, 16).ToArgb());

                themeMenu.PerformClick();
                Assert.Equal(dark, Properties.Settings.Default.darkTheme);
                Assert.Equal(backColor, form.BackColor);
            }
        }

        [Fact]
        public void MenuHover_ShowsItemTextThenRestoresResult()
        {
            setTpmVersion("2");
            using (var form = showForm())
            {
                var infoMenu = field<ToolStripMenuItem>(form, "infoMenu");
                var onMouse = BindingFlags.Instance | BindingFlags.NonPublic;

                // OnMouseEnter is protected, so it is called by reflection. The status label then
                // shows the item's own text, and leaving restores the detection text.
                typeof(ToolStripItem).GetMethod("OnMouseEnter", onMouse).Invoke(infoMenu, new object[] { EventArgs.Empty });
                Assert.Equal("Info", field<ToolStripStatusLabel>(form, "lbInfo").Text);

                typeof(ToolStripItem).GetMethod("OnMouseLeave", onMouse).Invoke(infoMenu, new object[] { EventArgs.Empty });
                Assert.Equal("Windows 11 compatible", field<ToolStripStatusLabel>(form, "lbInfo").Text);
            }
        }

        [Fact]
        public void Escape_ClosesForm()
        {
            using (var form = showForm())
            {
                var processDialogKey = typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic);

                // A true return means the form handled Escape. DoEvents then lets the close
                // complete, so the form ends up disposed.
                Assert.True((bool)processDialogKey.Invoke(form, new object[] { Keys.Escape }));
                Application.DoEvents();
                Assert.True(form.IsDisposed);
            }
        }
    }
}

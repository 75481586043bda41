/*
 * Finds the TPM version through the TPM Base Services call Tbsi_GetDeviceInfo in tbs.dll and shows
 * it as a large label, a picture and a status-bar line. If ClassInstances reports a non-blank
 * string, the constructor exits before any UI is built. Load runs fontSettings, setTheme and
 * generalInit in that order, and generalInit runs the first detection, turning any exception into
 * the Error view. The infoText field holds the detection's status text, so hovering a menu item
 * can show that item's name and leaving it restores the result. The Refresh item repeats
 * detection, and the Theme item flips and saves the dark-theme setting.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace tpminfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Never added to Controls. As the form's CancelButton, with its Click wired to Close in
        /// generalInit, it lets the Escape key close the form.
        /// </summary>
        private readonly Button exitButton = new Button();
        private readonly Size size100 = new Size(100, 100);
        /// <summary>
        /// Written only by showTpmInfo and read by Item_MouseLeave.
        /// </summary>
        private string infoText = " ";
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        public Form1()
        {
            // A non-blank string is shown and the process ends with code 0 before
            // InitializeComponent, so no form is ever built.
            var concurrentApps = ClassInstances.getConcurrentApps();
            if (!string.IsNullOrWhiteSpace(concurrentApps))
            {
                MessageBox.Show(concurrentApps, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(0);
            }
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            fontSettings();
            setTheme();
            generalInit();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
        }

        private void generalInit()
        {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;

            MinimizeBox = false;
            MaximizeBox = false;
            Size = new Size(480, 280);
            // Must follow the Size assignment, since it copies it and pins the minimum at 480x280.
            MinimumSize = Size;
            MaximumSize = new Size(800, 360);
            CancelButton = exitButton;

            statusStrip1.SizingGrip = false;

            exitButton.Click += ExitButton_Click;

            // The item texts set here become the hover text in the status bar, because the loop
            // below makes each top-level item image-only.
            appMenu.Image = Properties.Resources.iconmulti.ToBitmap();
            appMenu.Text = Application.ProductName;
            versionMenu.Text = "Version " + Application.ProductVersion;
            homeMenu.Text = Application.CompanyName;

            foreach (ToolStripMenuItem tsmi in menuStrip1.Items)
            {
                tsmi.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tsmi.Alignment = ToolStripItemAlignment.Right;
                tsmi.MouseEnter += Item_MouseEnter;
                tsmi.MouseLeave += Item_MouseLeave;
            }
            // Recolors the icons again after setTheme already did so during Load.
            iconTheme();

            lbInfo.Spring = true;
            lbInfo.Margin = new Padding(5, 3, 0, 2);
            lbInfo.Text = " ";
            // Empty space of 30 pixels under the auto-sized panel, which is centered in its cell,
            // lifts the icon and label up.
            tableLayoutPanelTpmInfo.Padding = new Padding(0, 0, 0, 30);
            lbTpm.Anchor = AnchorStyles.None;
            lbTpm.Text = "";
            lbTpm.Font = new Font(lbTpm.Font.Name, 64f, FontStyle.Bold, GraphicsUnit.Pixel);
            pbTpm.Anchor = AnchorStyles.None;
            pbTpm.Margin = Padding.Empty;
            // Scale the image to fit the PictureBox, keeping its aspect ratio
            pbTpm.BackgroundImageLayout = ImageLayout.Zoom;

            // Any exception from detection, including a failure to load tbs.dll, ends in the Error
            // view rather than failing Load.
            try
            {
                showTpmInfo();
            }
            catch
            {
                showError();
            }
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = infoText;
            }
            catch
            {
            }
        }

        private void Item_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // If the sender isn't a ToolStripMenuItem, tsmi is null; the exception that
                // follows is swallowed and the status text stays as it was.
                var tsmi = sender as ToolStripMenuItem;
                lbInfo.Text = tsmi.Text;
            }
            catch
            {
            }
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        #region TPM detection

        // https://learn.microsoft.com/en-us/windows/win32/api/tbs/ns-tbs-tpm_device_info
        [DllImport("tbs.dll", EntryPoint = "Tbsi_GetDeviceInfo", SetLastError = true)]
        private static extern int Tbsi_GetDeviceInfo(uint size, IntPtr info);

        /// <summary>
        /// Four sequential uints give 16 bytes, and GetTpmDeviceInfo passes that size to the native
        /// call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct TPM_DEVICE_INFO
        {
            public uint structVersion;
            public uint tpmVersion;
            public uint tpmInterfaceType;
            public uint tpmInterfaceVersion;
        }

        /// <summary>
        /// Missing also covers a failing native call, and Unknown covers any tpmVersion other than
        /// 1 or 2.
        /// </summary>
        private enum TpmEnum
        {
            Missing = 0,
            Tpm12 = 1,
            Tpm20 = 2,
            Unknown = 3
        }

        private void showTpmInfo()
        {
            // Cleared first so that if a later line throws, hovering doesn't restore an older
            // result.
            infoText = " ";
            lbInfo.Text = " ";

            switch (GetTpmDeviceInfo())
            {
                case TpmEnum.Missing:
                    lbTpm.Text = @"No TPM";
                    lbInfo.Text = @"or TPM is not enabled";
                    pbTpm.BackgroundImage = Properties.Resources.no;
                    pbTpm.Size = size100;
                    break;
                case TpmEnum.Tpm12:
                    lbTpm.Text = @"TPM 1.2";
                    lbInfo.Text = @"Not Windows 11 compatible";
                    pbTpm.BackgroundImage = Properties.Resources.no;
                    pbTpm.Size = size100;
                    break;
                case TpmEnum.Tpm20:
                    lbTpm.Text = @"TPM 2.0";
                    lbInfo.Text = @"Windows 11 compatible";
                    pbTpm.BackgroundImage = Properties.Resources.ok;
                    // Only the TPM 2.0 result uses the larger 134x134 picture. Every other state
                    // shares size100.
                    pbTpm.Size = new Size(134, 134);
                    break;
                case TpmEnum.Unknown:
                    lbTpm.Text = @"Unknown";
                    lbInfo.Text = @"???";
                    pbTpm.BackgroundImage = Properties.Resources.unknown;
                    pbTpm.Size = size100;
                    break;
            }

            // Stored after the switch, so the mouse-leave handler puts back whatever status text
            // the chosen case set.
            infoText = lbInfo.Text;
        }

        private void showError()
        {
            lbTpm.Text = @"Error";
            lbInfo.Text = " ";
            pbTpm.BackgroundImage = Properties.Resources.no;
            pbTpm.Size = size100;
        }

        private TpmEnum GetTpmDeviceInfo()
        {
            var result = TpmEnum.Missing;
            // Marshal.SizeOf gives 16 here, and that same size is allocated and passed to
            // Tbsi_GetDeviceInfo.
            var infoSize = Marshal.SizeOf(new TPM_DEVICE_INFO());
            var infoObject = Marshal.AllocHGlobal(infoSize);
            // Copies a default struct into the new block so it holds zeros rather than leftover
            // memory before the native call.
            Marshal.StructureToPtr(new TPM_DEVICE_INFO(), infoObject, false);

            // If everything is ok, it should return 0.
            if (Tbsi_GetDeviceInfo((uint)infoSize, infoObject) != 0)
            {
                result = TpmEnum.Missing;
            }
            else
            {
                // Only read when the call returned 0. Any nonzero code leaves result as Missing.
                var info = (TPM_DEVICE_INFO)Marshal.PtrToStructure(infoObject, typeof(TPM_DEVICE_INFO));

                //Info.tpmVersion: 1 = is TPM 1.2, 2 = is TPM 2.0.
                switch (info.tpmVersion)
                {
                    case 1:
                        result = TpmEnum.Tpm12;
                        break;
                    case 2:
                        result = TpmEnum.Tpm20;
                        break;
                    default:
                        result = TpmEnum.Unknown;
                        break;
                }
            }

            Marshal.FreeHGlobal(infoObject);

            return result;
        }

        #endregion

        private void fontSettings()
        {
            // called before setTheme()
            Theme.setFontSize(this);
            // Runs after Theme.setFontSize has changed the form, so the strips take fonts that
            // Theme derives from them.
            menuStrip1.Font = Theme.getFont(menuStrip1);
            statusStrip1.Font = Theme.getFont(statusStrip1);
        }

        private void setTheme()
        {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(statusStrip1);

            iconTheme();
        }

        #region Menu items

        private void iconTheme()
        {
            foreach (ToolStripMenuItem tsmi in menuStrip1.Items)
            {
                try
                {
                    // The Theme item keeps its own image. Every other top-level item is recolored
                    // to the form's ForeColor.
                    if (tsmi == themeMenu)
                    {
                        continue;
                    }

                    // The cast fails for a non-Bitmap image. The per-item catch then leaves that
                    // item's image unchanged and the loop moves on.
                    tsmi.Image = ClassMyImages.ChangeToColor((Bitmap)tsmi.Image, ForeColor);
                }
                catch
                {
                }
            }
        }

        private void themeMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Saved at once, so the choice persists across launches, and then setTheme applies
                // it to the open form.
                savedSettings.darkTheme = !savedSettings.darkTheme;
                savedSettings.Save();
                setTheme();
            }
            catch
            {
            }
        }

        private void refreshMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh re-queries the device and replaces the label, picture and status text.
                showTpmInfo();

                // Load reads the whole stream now, so both can be disposed while the tick plays.
                using (var tickStream = Properties.Resources.actiontick)
                using (SoundPlayer simpleSound = new SoundPlayer(tickStream))
                {
                    simpleSound.Load();
                    simpleSound.Play();
                }
            }
            catch
            {
                // Also reached if only the tick sound fails, which replaces a fresh result with
                // the Error view.
                showError();
            }
        }

        private void infoMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Closes the menu before the external program or page opens.
                infoMenu.HideDropDown();

                if (e.ClickedItem == securityProcessorMenu)
                {
                    //   https://superuser.com/a/1112016
                    Process.Start("windowsdefender://securityprocessor/");
                }
                else if (e.ClickedItem == tpmManagementMenu)
                {
                    // Opens the TPM management console through its snap-in file name.
                    Process.Start("tpm.msc");
                }
                else if (e.ClickedItem == howToEnableTpmMenu)
                {
                    Process.Start("https://windowsreport.com/enable-tpm-2-0-bios/");
                }
            }
            catch
            {
            }
        }

        private void aboutMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                aboutMenu.HideDropDown();

                if (e.ClickedItem == appMenu)
                {
                    // The App and Version items open the same page.
                    Process.Start("https://www.apphome.example/index.php/tpm-info");
                }
                else if (e.ClickedItem == versionMenu)
                {
                    Process.Start("https://www.apphome.example/index.php/tpm-info");
                }
                else if (e.ClickedItem == homeMenu)
                {
                    // The Home item opens the site's root page.
                    Process.Start("https://www.apphome.example");
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}

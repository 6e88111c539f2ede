/*
 * Install-location screen. The constructor reads an earlier install folder from the registry to
 * prefill the path box, and relabels the button to reinstall if the agent service executable is
 * already there. Browse and default-location change only the text box and tooltip. Install copies
 * the box into InstallDir and the checkbox into overReg, then hands this screen to
 * MainWindow.install. screen3 later reads InstallDir to launch the agent GUI.
 */
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Win32;


namespace AgentWebInstaller.Screens
{
    public partial class screen1
    {
        public string InstallDir = @"C:\Program Files\TelmeMex\Agent 5";
        public string selectedPath = @"C:\Program Files";
        /// <summary>
        /// Mirrors the chb checkbox. It is forced true, with the regOver option hidden, when the
        /// registry key is absent.
        /// </summary>
        public bool overReg = false;
        public screen1()
        {
            InitializeComponent();
            MainWindow.OBJscreen1 = this;

            regOver.Visibility = Visibility.Visible;
            using RegistryKey key = Registry.LocalMachine.OpenSubKey("software\\telmemex\\Agent5");
            if (key == null)
            {
                regOver.Visibility = Visibility.Collapsed;
                chb.IsChecked = true;
                overReg = true;
            }

            try
            {
                using RegistryKey rKey = Registry.LocalMachine.OpenSubKey(@"software\TelmeMex\Agent5", true);
                // If the InstallDir value is missing, ToString on null throws, and the empty catch
                // leaves the default values in place.
                if (rKey == null || string.IsNullOrEmpty(rKey.GetValue("InstallDir").ToString()))
                    return;

                InstallDir = rKey.GetValue("InstallDir").ToString();
                // Drops the final character, so a stored "D:\Apps\Agent 5\" becomes "D:\Apps\Agent
                // 5". The empty check above keeps Remove from getting -1.
                InstallDir = InstallDir.Remove(InstallDir.Length - 1);

                selectedPath = TBbrowse.Text = InstallDir;
                // A service executable in that folder marks an earlier install, so the button text
                // changes and the layout widens to fit it.
                if (File.Exists(InstallDir + @"\LANLALOR.Agent.Service.exe"))
                {
                    bttnInstall.Width = 250;
                    bttnInstall.Content = "Reinstall Agent";
                    Bbrowse.Width = 335;
                    default_location.Margin = new Thickness(315, -1, 0, 0);
                }
            }
            catch
            {
                // ignored
            }
            
            bttnBrowse.ToolTip = InstallDir;
        }

        private void browse_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var FBD = new FolderBrowserDialog();
            FBD.SelectedPath = InstallDir;
            DialogResult result = FBD.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Bbrowse fades back in over 0.25 s only if a default-location reset had hidden
                // it.
                if (Bbrowse.Opacity == 0)
                {
                    Bbrowse.IsEnabled = true;
                    var opac = new DoubleAnimation
                    {
                        From = 0,
                        To = 1,
                        Duration = new Duration(System.TimeSpan.FromSeconds(.25))
                    };
                    Bbrowse.BeginAnimation(OpacityProperty, opac);
                }
                TBbrowse.Text = FBD.SelectedPath;
                bttnBrowse.ToolTip = FBD.SelectedPath;
            }
        }

        private void Install_MouseDown(object sender, MouseButtonEventArgs e)
        {
            InstallDir = TBbrowse.Text;
            // A null (indeterminate) checkbox counts as unchecked.
            overReg = chb.IsChecked ?? false;
            IsEnabled = false;
            var opac = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = new Duration(System.TimeSpan.FromSeconds(.15))
            };
            BeginAnimation(OpacityProperty, opac);
            MainWindow.mainWindow.install(this);
        }

        private void chbText_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Negating a null IsChecked gives null, so an indeterminate box stays indeterminate.
            chb.IsChecked = !chb.IsChecked;
        }

        private void default_location_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Hides and disables Bbrowse and restores the default folder in the box. InstallDir
            // itself changes only when Install is clicked.
            Bbrowse.Opacity = 0;
            Bbrowse.IsEnabled = false;
            var opac = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = new Duration(System.TimeSpan.FromSeconds(.25))
            };
            Bbrowse.BeginAnimation(OpacityProperty, opac);
            TBbrowse.Text = @"C:\Program Files\TelmeMex\Agent 5";
            bttnBrowse.ToolTip = TBbrowse.Text;
        }
    }
}

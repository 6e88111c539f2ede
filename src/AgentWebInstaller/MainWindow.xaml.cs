using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using AgentWebInstaller.Screens;
using IWshRuntimeLibrary;
using LANLALOR.Agent.SDK.ETW;
using Microsoft.Win32;

namespace AgentWebInstaller
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public static MainWindow mainWindow;
        // Set by each screen's constructor.
        public static screen0 OBJscreen0;
        public static screen1 OBJscreen1;
        public static screen2 OBJscreen2;
        public static screen3 OBJscreen3;

        public MainWindow()
        {
            mainWindow = this;
            InitializeComponent();
        }

        /// <summary>
        /// Hides the screen that was left and fades the next one in; the screens fade and disable
        /// themselves before calling.
        /// </summary>
        public void LeafThrough(UserControl from, UserControl to)
        {
            from.Visibility = Visibility.Collapsed;
            to.Visibility = Visibility.Visible;
            var opac = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = new Duration(TimeSpan.FromSeconds(.15))
            };
            to.BeginAnimation(OpacityProperty, opac);
            // A secondary server skips screen1 and installs with its prefilled folder.
            if (from == screen0 && to == screen02)
                install(OBJscreen1);
        }

        /// <summary>
        /// Downloads the agent package, unpacks it into s.InstallDir, writes the registry settings
        /// when s.overReg, puts a shortcut to the GUI on the desktop and ends on screen3, with the
        /// error's message when a step fails.
        /// </summary>
        public void install(screen1 s)
        {
            LeafThrough(s, screen02);
            var zip = Path.Combine(Path.GetTempPath(), "Agent5.zip");
            var client = new WebClient();
            client.DownloadProgressChanged += (o, e) => OBJscreen2.Percent = e.ProgressPercentage;
            client.DownloadFileCompleted += (o, e) =>
            {
                try
                {
                    if (e.Error != null)
                        throw e.Error;

                    // Folder entries only create their folder; files of an earlier install are
                    // overwritten.
                    using (var archive = ZipFile.OpenRead(zip))
                        foreach (var entry in archive.Entries)
                        {
                            var path = Path.Combine(s.InstallDir, entry.FullName);
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            if (entry.Name != "")
                                entry.ExtractToFile(path, true);
                        }

                    // screen1 reads InstallDir back and drops its trailing backslash.
                    if (s.overReg)
                        using (var key = Registry.LocalMachine.CreateSubKey(@"software\TelmeMex\Agent5"))
                        {
                            key.SetValue("InstallDir", s.InstallDir + @"\");
                            key.SetValue("LogLevel", (int)LogLevel.Informational);
                        }

                    var gui = Path.Combine(s.InstallDir, "LANLALOR.Agent.GUI.exe");
                    dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
                    IWshShortcut link = shell.CreateShortcut(Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), "Agent 5.lnk"));
                    link.TargetPath = gui;
                    link.IconLocation = gui;
                    link.Description = "Agent 5";
                    link.Save();

                    OBJscreen3.isSecondaryServer = !screen0.isPrimaryServer;
                }
                catch (Exception ex)
                {
                    OBJscreen3.mssg = ex.Message;
                }
                LeafThrough(screen02, screen03);
            };
            client.DownloadFileAsync(new Uri(ConfigurationManager.AppSettings["PackageUrl"]), zip);
        }
    }
}

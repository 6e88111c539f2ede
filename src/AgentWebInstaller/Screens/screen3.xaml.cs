/*
 * Closing screen. If its button reads "Start Agent", clicking it launches the agent GUI from
 * screen1's InstallDir and then exits. Once mssg or isSecondaryServer has relabelled it "Finish",
 * clicking it only exits.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;


namespace AgentWebInstaller.Screens
{
    /// <summary>
    /// Interaction logic for screen3.xaml
    /// </summary>
    public partial class screen3
    {
        /// <summary>
        /// Setting a message also relabels the button "Finish", which stops Finish_MouseDown from
        /// launching the GUI.
        /// </summary>
        public string mssg
        {
            set
            {
                message.Content = value;
                startBttn.Content = "Finish";
                infoLabelUri.Visibility = alert.Visibility = Visibility.Visible;
            }
        }

        public bool isSecondaryServer
        {
            set {
                if (value)
                    startBttn.Content = "Finish";
            }
           
        }

        public screen3()
        {
            InitializeComponent();
            MainWindow.OBJscreen3 = this;
        }

        private void Finish_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (startBttn.Content.ToString() == "Start Agent")
            {
                Process.Start(System.IO.Path.Combine(MainWindow.OBJscreen1.InstallDir, "LANLALOR.Agent.GUI.exe"));
            }

            // This runs on both paths, so the application closes whether or not the GUI was
            // started.
            System.Windows.Application.Current.Shutdown();

        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Opens the clicked link's address; marking the event handled stops any further
            // navigation processing.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}

/*
 * First installer screen. The radio pair stores the chosen server role in the static
 * isPrimaryServer. The Next handler fades this screen out, then asks MainWindow to leaf to
 * screen01 for a primary server or screen02 for a secondary one.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AgentWebInstaller.Screens
{
    /// <summary>
    /// Interaction logic for screen0.xaml
    /// </summary>
    public partial class screen0
    {
        /// <summary>
        /// This is static, so the choice is shared across instances and can be read without a
        /// reference to this screen.
        /// </summary>
        public  static bool isPrimaryServer = true;

        public screen0()
        {
            InitializeComponent();
            MainWindow.OBJscreen0 = this;
            RBttnPrimaryServer.IsChecked = true;
        }

        private void Next_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Disabling the screen first keeps a second click from starting another transition
            // while the 0.15 s fade runs.
            IsEnabled = false;
            var opac = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = new Duration(System.TimeSpan.FromSeconds(.15))
            };
            BeginAnimation(OpacityProperty, opac);

            if(isPrimaryServer)
                MainWindow.mainWindow.LeafThrough(MainWindow.mainWindow.screen0, MainWindow.mainWindow.screen01);
            else
                MainWindow.mainWindow.LeafThrough(MainWindow.mainWindow.screen0, MainWindow.mainWindow.screen02);
        }

       
        private void RBttnSecondaryServer_OnChecked(object sender, RoutedEventArgs e)
        {
            isPrimaryServer = false;
        }

        private void RBttnPrimaryServer_OnChecked(object sender, RoutedEventArgs e)
        {
            isPrimaryServer = true;
        }
    }
}

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using AgentWebInstaller.Screens;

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
        }

        public void install(screen1 s)
        {
        }
    }
}

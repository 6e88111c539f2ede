/*
 * Progress screen whose write-only Percent shows an integer as a label, for example 42 becomes
 * "42%".
 */
namespace AgentWebInstaller.Screens
{
    /// <summary>
    /// Interaction logic for screen2.xaml
    /// </summary>
    public partial class screen2
    {
        public int Percent
        {
            set { percent.Content = value + "%"; }
        }
        
        public screen2()
        {
            InitializeComponent();
            MainWindow.OBJscreen2 = this;
        }
    }
}

// Stand-in for MahApps.Metro, which the package registry here does not serve: only the
// MetroProgressBar that screen2.xaml uses, as a plain WPF ProgressBar.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    public class MetroProgressBar : ProgressBar
    {
    }
}

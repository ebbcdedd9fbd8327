using System.Windows;

namespace TestXamContextMenu
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();

            // The menu bindings resolve against this DataContext.
            DataContext = new ViewModel();
        }
    }
}

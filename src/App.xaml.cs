using System.Windows;
using Microsoft.Xna.Framework;


namespace wcftransceiver
    {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
        {
        }
    }

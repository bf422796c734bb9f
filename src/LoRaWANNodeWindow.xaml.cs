/*
 * Window whose constructor stores its own navigation service in App's static field so pages can
 * navigate with it.
 */
using System.Windows.Navigation;

namespace ModbusConfigurationUtility
{
    public partial class LoRaWANNodeWindow : NavigationWindow
    {
        public LoRaWANNodeWindow()
        {
            InitializeComponent();
            App._NavigationService = NavigationService;
        }
    }
}

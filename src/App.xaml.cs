/*
 * Static navigation service that the window sets and calibration pages use.
 */
using System.Windows;
using System.Windows.Navigation;

namespace ModbusConfigurationUtility
{
    public partial class App : Application
    {
        public static NavigationService _NavigationService;
    }
}

/*
 * Binds the page to a LightDimmerControlPageViewModel created from the open serial port and
 * identified device.
 */
using System.IO.Ports;
using System.Windows.Controls;
using ModbusConfigurationUtility.ViewModels;

namespace ModbusConfigurationUtility.Pages
{
    public partial class LightDimmerControlPage : Page
    {
        public LightDimmerControlPage(SerialPort serialPort, DeviceIdendityInfo device)
        {
            InitializeComponent();

            DataContext = new LightDimmerControlPageViewModel(serialPort, device);
        }
    }
}

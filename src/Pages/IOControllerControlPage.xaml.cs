/*
 * Binds the page to an IOControllerControlPageViewModel created from the open serial port and
 * identified device.
 */
using System.IO.Ports;
using System.Windows.Controls;
using ModbusConfigurationUtility.ViewModels;

namespace ModbusConfigurationUtility.Pages {
    public partial class IOControllerControlPage : Page {
        public IOControllerControlPage(SerialPort serialPort, DeviceIdendityInfo device) {
            InitializeComponent();

            DataContext = new IOControllerControlPageViewModel(serialPort, device);
        }
    }
}

/*
 * Builds an IOController16ChannelViewModel from the open serial port and identified device, and
 * binds the page to it.
 */
using System.IO.Ports;
using System.Windows.Controls;
using ModbusConfigurationUtility.ViewModels;

namespace ModbusConfigurationUtility.Pages
{
    public partial class IOController16ChannelPage : Page
    {
        public IOController16ChannelPage(SerialPort serialPort, DeviceIdendityInfo device)
        {
            InitializeComponent();

            DataContext = new IOController16ChannelViewModel(serialPort, device);
        }
    }
}

/*
 * View model for the IO controller page; it keeps the port and device info and takes a one-time
 * copy of the id, so a null info throws here.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.IO.Ports;

namespace ModbusConfigurationUtility.ViewModels
{
    public partial class IOControllerControlPageViewModel : ObservableObject
    {
        private SerialPort m_port;
        private int m_deviceid;
        private DeviceIdendityInfo m_deviceinfo;

        public IOControllerControlPageViewModel(SerialPort serialPort, DeviceIdendityInfo deviceinfo)
        {
            m_port = serialPort;
            m_deviceinfo = deviceinfo;
            m_deviceid = m_deviceinfo.id;
        }
    }
}

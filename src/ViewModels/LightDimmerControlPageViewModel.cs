using CommunityToolkit.Mvvm.ComponentModel;
using System.IO.Ports;

namespace ModbusConfigurationUtility.ViewModels
{
    public partial class LightDimmerControlPageViewModel : ObservableObject
    {
        private SerialPort m_port;
        private int m_deviceid;
        private DeviceIdendityInfo m_deviceinfo;

        public LightDimmerControlPageViewModel(SerialPort serialPort, DeviceIdendityInfo deviceid)
        {
            m_port = serialPort;
            m_deviceinfo = deviceid;
            m_deviceid = m_deviceinfo.id;
        }
    }
}

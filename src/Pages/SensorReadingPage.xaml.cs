/*
 * Device page that keeps the opened port and device info and, on Calibrate, passes both to a
 * calibration page through App's shared navigation service.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace ModbusConfigurationUtility.Pages
{
    public partial class SensorReadingPage : Page
    {
        private SerialPort m_port;
        private DeviceIdendityInfo m_deviceinfo;

        public SensorReadingPage(SerialPort serialPort, DeviceIdendityInfo device)
        {
            InitializeComponent();
            m_port = serialPort;
            m_deviceinfo = device;
        }

        private void CalibrateButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens if the window has not set the shared service.
            App._NavigationService?.Navigate(new VeldeviaSoilSensorCalibrationPage2(m_port, m_deviceinfo));
        }
    }
}

/*
 * Calibration step page that keeps the port and device info only to hand them, when Next is
 * clicked, to the following calibration page through App's navigation service.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace ModbusConfigurationUtility.Pages
{
    public partial class VeldeviaSoilSensorCalibrationPage2 : Page
    {
        private SerialPort m_port;
        private DeviceIdendityInfo m_deviceinfo;

        public VeldeviaSoilSensorCalibrationPage2(SerialPort serialPort, DeviceIdendityInfo device)
        {
            InitializeComponent();
            m_port = serialPort;
            m_deviceinfo = device;
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // Skipped without notice when the shared service is null.
            App._NavigationService?.Navigate(new VeldeviaSoilSensorCalibrationPage3(m_port, m_deviceinfo));
        }
    }
}

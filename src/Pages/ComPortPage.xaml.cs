/*
 * Lets the user pick a serial port, enter a numeric device id and choose a device page, then opens
 * the port and navigates to that page. The constructor fills the port list and shows the selected
 * device's name, left empty when no device is selected. The click handler stops with a warning on
 * a missing port or non-numeric id, and stops with an error if opening fails. The opened port is
 * handed to the chosen page, which keeps using it after this page is left.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace ModbusConfigurationUtility.Pages
{
    public partial class ComPortPage : Page
    {
        /// <summary>
        /// Static, so a later instance of this page can reach and close the port an earlier
        /// instance opened.
        /// </summary>
        private static SerialPort m_port;

        public ComPortPage()
        {
            InitializeComponent();
            txtdevicename.Text = DeviceSelectionManager.SelectedDevice?.Name;
            cmbports.ItemsSource = SerialPort.GetPortNames();
        }

        private void ConnectButton_Click(object sender, RoutedEventArgs e)
        {
            if (cmbports.SelectedItem is not string portname)
            {
                MessageBox.Show("Please select a COM port before connecting.", "No Port Selected",
                              MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (!int.TryParse(txtboxdeviceid.Text, out int deviceid))
            {
                MessageBox.Show("Please enter a numeric Modbus device id.", "Invalid Device Id",
                              MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            try
            {
                // A port opened on an earlier visit is closed first, so it can be opened again.
                m_port?.Close();
                m_port = new SerialPort(portname);
                m_port.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Could not open {portname}: {ex.Message}", "Connection Error",
                              MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            var device = new DeviceIdendityInfo { id = deviceid };
            // Index 0 and any other value, such as -1 when nothing is chosen, fall back to the
            // sensor reading page.
            Page devicepage = cmbdevicepage.SelectedIndex switch
            {
                1 => new IOControllerControlPage(m_port, device),
                2 => new IOController16ChannelPage(m_port, device),
                3 => new LightDimmerControlPage(m_port, device),
                _ => new SensorReadingPage(m_port, device)
            };
            NavigationService.Navigate(devicepage);
        }
    }
}

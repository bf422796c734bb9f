/*
 * Backs the third page of a soil sensor calibration wizard, keeping the serial port and device
 * identity it receives so each navigation can pass them to the next page. Observable fields feed
 * the view's step checks, result flags and button label, and commands move to the readings page,
 * the previous page, or a fresh copy of this page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using ModbusConfigurationUtility.Pages;
using System.IO.Ports;
using System.Windows;

namespace ModbusConfigurationUtility.ViewModels
{
    public partial class VeldeviaSoilSensorCalibrationPage3ViewModel : ObservableObject
    {

        private SerialPort m_port;
        private int m_deviceid;
        private DeviceIdendityInfo m_deviceinfo;

        [ObservableProperty]
        private double buffersolution = 9.18;

        [ObservableProperty]
        private bool step1checkstatus;

        [ObservableProperty]
        private bool step2checkstatus;

        [ObservableProperty]
        private bool step3checkstatus;

        [ObservableProperty]
        private bool step4checkstatus;

        [ObservableProperty]
        private bool calibrationresult;

        [ObservableProperty]
        private bool calibrationfinish;

        [ObservableProperty]
        private string buttontext = "Update";

        public VeldeviaSoilSensorCalibrationPage3ViewModel(SerialPort serialPort, DeviceIdendityInfo deviceinfo)
        {
            m_port = serialPort;
            m_deviceinfo = deviceinfo;
            // The constructor reads the id straight from deviceinfo, so deviceinfo must not be
            // null.
            m_deviceid = m_deviceinfo.id;
        }
        [RelayCommand]
        private void Cancel()
        {
            App._NavigationService?.Navigate(new SensorReadingPage(m_port, m_deviceinfo));
        }

        [RelayCommand]
        private void Back()
        {
            App._NavigationService?.Navigate(new VeldeviaSoilSensorCalibrationPage2(m_port, m_deviceinfo));
        }

        [RelayCommand]
        private void StartCalibration()
        {
            Calibrationfinish = true;
            Calibrationresult = true;
            // Since the result was just set true, this branch selects Update.
            if (Calibrationresult)
            {
                Buttontext = "Update";
            }
            else
            {
                Buttontext = "Retry";
            }
        }

        [RelayCommand]
        private void Next()
        {
            // Navigation happens only when the label differs from Update, such as Retry, and
            // reopens this same page with the same port and device.
            if (Buttontext != "Update")
            {
                App._NavigationService?.Navigate(new VeldeviaSoilSensorCalibrationPage3(m_port, m_deviceinfo));
            }
        }
    }
}

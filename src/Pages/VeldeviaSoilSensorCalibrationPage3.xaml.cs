/*
 * Calibration page whose bindings come from a view model built from the given port and device
 * info.
 */
using System.IO.Ports;
using System.Windows.Controls;
using ModbusConfigurationUtility.ViewModels;

namespace ModbusConfigurationUtility.Pages
{
    public partial class VeldeviaSoilSensorCalibrationPage3 : Page
    {
        public VeldeviaSoilSensorCalibrationPage3(SerialPort serialPort, DeviceIdendityInfo device)
        {
            InitializeComponent();

            DataContext = new VeldeviaSoilSensorCalibrationPage3ViewModel(serialPort, device);
        }
    }
}

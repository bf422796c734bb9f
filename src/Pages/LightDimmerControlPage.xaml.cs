namespace ModbusConfigurationUtility.Pages
{
    public partial class LightDimmerControlPage : System.Windows.Controls.Page
    {
        /// <summary>
        /// The view model gets the caller's port. This page never opens or closes it.
        /// </summary>
        public LightDimmerControlPage(System.IO.Ports.SerialPort serialPort, DeviceIdendityInfo device)
        {
            InitializeComponent();

            DataContext = new ModbusConfigurationUtility.ViewModels.LightDimmerControlPageViewModel(serialPort, device);
        }
    }
}

namespace ModbusConfigurationUtility.Pages {
    public partial class IOControllerControlPage : System.Windows.Controls.Page {
        /// <summary>
        /// Bindings resolve against this view model. The port is only passed on, not opened here.
        /// </summary>
        public IOControllerControlPage(System.IO.Ports.SerialPort serialPort, DeviceIdendityInfo device) {
            InitializeComponent();

            DataContext = new ModbusConfigurationUtility.ViewModels.IOControllerControlPageViewModel(serialPort, device);
        }
    }
}

namespace ModbusConfigurationUtility.Pages
{
    public partial class IOController16ChannelPage : System.Windows.Controls.Page
    {
        /// <summary>
        /// The view model gets the shared port. This page neither opens nor closes it.
        /// </summary>
        public IOController16ChannelPage(System.IO.Ports.SerialPort serialPort, DeviceIdendityInfo device)
        {
            InitializeComponent();

            DataContext = new ModbusConfigurationUtility.ViewModels.IOController16ChannelViewModel(serialPort, device);
        }
    }
}

/*
 * xUnit test that runs the start-calibration command with a port that is never opened and expects
 * calibration to finish, succeed and relabel the Retry button as Update.
 */
using System.IO.Ports;
using ModbusConfigurationUtility.ViewModels;
using Xunit;

namespace ModbusConfigurationUtility.Tests
{
    public class CalibrationPage3ViewModelTests
    {
        [Fact]
        public void StartCalibrationFinishesAndTurnsRetryIntoUpdate()
        {
            var viewModel = new VeldeviaSoilSensorCalibrationPage3ViewModel(new SerialPort(), new DeviceIdendityInfo { id = 1 });
            viewModel.Buttontext = "Retry";

            viewModel.StartCalibrationCommand.Execute(null);

            Assert.True(viewModel.Calibrationfinish);
            Assert.True(viewModel.Calibrationresult);
            Assert.Equal("Update", viewModel.Buttontext);
        }
    }
}

/*
 * Carries the numeric device id that the port page parses.
 */
namespace ModbusConfigurationUtility
{
    public class DeviceIdendityInfo
    {
        public int id { get; set; }
    }
}

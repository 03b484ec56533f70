/*
 * One selectable value of a device property, for example name "1 fps" with OptionValue "1".
 */
namespace Dramevan.Poco
{
    public class DevicePropertyOptionValue
    {
        public int Id { get; set; }
        public int DevicePropertyId { get; set; }
        public string OptionValue { get; set; }
        public string Name { get; set; }
    }
}

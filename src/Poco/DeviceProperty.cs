/*
 * Entity for one tag and value pair, with read-only and visible flags and its selectable option
 * values. Both owner keys are nullable, so a property can hang off a template or a device.
 */
using System.Collections.Generic;

namespace Dramevan.Poco
{
    public class DeviceProperty
    {
        public int Id { get; set; }
        public int? DeviceTemplateId { get; set; }
        public int? DeviceId { get; set; }
        public bool ReadOnly { get; set; }
        public string Tag { get; set; }
        public string Value { get; set; }
        public bool Visible { get; set; }
        public ICollection<DevicePropertyOptionValue> DevicePropertyOptionValues { get; set; }
    }
}

/*
 * Entity for a device with a name, active and deleted flags, and the properties attached to it.
 */
using System.Collections.Generic;

namespace Dramevan.Poco
{
    public class Device
    {
        public int Id { get; set; }
        public bool Active { get; set; }
        public string Name { get; set; }
        public bool Deleted { get; set; }
        public ICollection<DeviceProperty> DeviceProperties { get; set; }
    }
}

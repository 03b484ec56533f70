/*
 * Entity for a named device template and its set of properties.
 */
using System.Collections.Generic;

namespace Dramevan.Poco
{
    public class DeviceTemplate
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public ICollection<DeviceProperty> DeviceProperties { get; set; }
    }
}

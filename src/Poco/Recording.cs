/*
 * Entity for one recording of a simulation on a device. The caller sets the Guid Id, and EndTime
 * stays null while a recording has no end, as in the tests.
 */
using System;

namespace Dramevan.Poco
{
    public class Recording
    {
        public Guid Id { get; set; }
        public Guid SimulationId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int DeviceId { get; set; }
        public string Type { get; set; }
        public string PathAndFilename { get; set; }
        public Device Device { get; set; }
    }
}

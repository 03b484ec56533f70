/*
 * Entity for a file of one simulation, with its OrgPath and ServerPath and its times.
 */
using System;

namespace Dramevan.Poco
{
    public class File
    {
        public int Id { get; set; }
        public Guid SimulationId { get; set; }
        public string OrgPath { get; set; }
        public string ServerPath { get; set; }
        public DateTime Updated { get; set; }
        public DateTime Created { get; set; }
    }
}

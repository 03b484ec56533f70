/*
 * Entity for server settings: old-data cleanup rules, a working directory, an SMTP server and
 * feature switches.
 */
namespace Dramevan.Poco
{
    public class ServerConfig
    {
        public int Id { get; set; }
        public string ServerName { get; set; }
        /// <summary>
        /// These flags choose between cleanup by age, using Days, and cleanup by free disk space,
        /// using ProcentFreeSpaceLeftOnDisk.
        /// </summary>
        public bool DeleteDataOlderThan { get; set; }
        public bool DeleteTheOldestDataWhenLessThan { get; set; }
        public int ProcentFreeSpaceLeftOnDisk { get; set; }
        public int Days { get; set; }
        public string WorkingDirectory { get; set; }
        public bool EnableCuda { get; set; }
        public bool EnableComments { get; set; }
        public bool LicenseAgreement { get; set; }
        public string SmtpServer { get; set; }
        public bool EnableSimManagerExport { get; set; }
        public bool EnableSimManagerPlayback { get; set; }
    }
}

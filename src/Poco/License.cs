/*
 * Entity for a license key with a MacroNumber and an ActivationOk string.
 */
namespace Dramevan.Poco
{
    public class License
    {
        public int Id { get; set; }
        public string LicenseKey { get; set; }
        public short MacroNumber { get; set; }
        public string ActivationOk { get; set; }
    }
}

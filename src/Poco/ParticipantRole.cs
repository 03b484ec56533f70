/*
 * Entity for a participant role; the migrations seed three of them.
 */
namespace Dramevan.Poco
{
    public class ParticipantRole
    {
        public int Id { get; set; }
        public string RoleName { get; set; }
    }
}

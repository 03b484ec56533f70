/*
 * Entity for an instructor, holding a name only.
 */
namespace Dramevan.Poco
{
    public class Instructor
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}

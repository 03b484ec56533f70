/*
 * Entity for one comment on a simulation: its text and status, the sending client's id and name, a
 * millisecond count and a creation time.
 */
using System;

namespace Dramevan.Poco
{
    public class Comment
    {
        public int Id { get; set; }
        public Guid SimulationId { get; set; }
        public Guid ClientId { get; set; }
        public string ClientName { get; set; }
        public string Text { get; set; }
        public string Status { get; set; }
        public int CommentSubmittedMilliseconds { get; set; }
        public DateTime Created { get; set; }
    }
}

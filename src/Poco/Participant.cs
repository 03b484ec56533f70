/*
 * Entity for a person taking part in one simulation, in one participant role.
 */
using System;

namespace Dramevan.Poco
{
    public class Participant
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int ParticipantRoleId { get; set; }
        public Guid SimulationId { get; set; }
        public ParticipantRole ParticipantRole { get; set; }
    }
}

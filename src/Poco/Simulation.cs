/*
 * Root entity of one simulation run. It holds descriptive names, active and favorite flags, and
 * collections of its files, participants, instructors and recordings. Files, Participants and
 * Recordings refer back to it through their SimulationId.
 */
using System;
using System.Collections.Generic;

namespace Dramevan.Poco
{
    public class Simulation
    {
        /// <summary>
        /// This key is a Guid the caller supplies; Program sets it with Guid.NewGuid before the
        /// insert.
        /// </summary>
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string SimTypeName { get; set; }
        public bool Active { get; set; }
        public bool Favorite { get; set; }
        public DateTime Created { get; set; }
        public string CourseName { get; set; }
        public string ClassName { get; set; }
        public string ScenarioName { get; set; }
        public string ServerName { get; set; }
        public ICollection<File> Files { get; set; }
        public ICollection<Participant> Participants { get; set; }
        public ICollection<Instructor> Instructors { get; set; }
        public ICollection<Recording> Recordings { get; set; }
    }
}

/*
 * Configures Entity Framework migrations for DramevanContext with automatic migrations switched
 * off and a custom SQL Server Compact generator for DateTime defaults, and seeds reference data.
 * Seed adds three participant roles, then five device templates with their device properties,
 * saving after each group, and returns early when a property tagged "type" with value "mic"
 * already exists. MakeDummyData builds a web-cam device from the seeded templates and a hundred
 * sample simulations with participants, instructors, files and recordings. Random picks go through
 * RandomNumber, which serialises access to one shared Random.
 */
using System;
using System.Data;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Sql;
using System.Collections.Generic;
using System.Linq;
using Dramevan.Poco;
using CSharp.Library.Extensions;


namespace Dramevan.Repositories.Migrations
{
	public sealed class Configuration : DbMigrationsConfiguration<DramevanContext>
    {
        /// <summary>
        /// One shared instance for every caller; creating a new Random per call could repeat
        /// sequences when calls land close together in time.
        /// </summary>
        private static readonly Random random = new Random();
        /// <summary>
        /// Guards random, since System.Random is not safe for concurrent use.
        /// </summary>
        private static readonly object syncLock = new object();
        
        public Configuration()
        {
            // Schema changes must come from explicit migration classes; the model is never altered
            // automatically at startup.
            AutomaticMigrationsEnabled = false;
            // Prevent "arithmetic overflow" errors with datetime2 defaults from System.Data.Entity.Migrations.Sql.SqlCeMigrationSqlGenerator class
            SetSqlGenerator("System.Data.SqlServerCe.4.0", new FixedSqlGenerator());
        }

        /// <summary>
        /// Overrides only how DateTime default values are written into generated SQL; all other SQL
        /// comes from the base SQL Server Compact generator.
        /// </summary>
        private class FixedSqlGenerator : SqlCeMigrationSqlGenerator
        {
            protected override string Generate(DateTime defaultValue)
            {
                // Writes a quoted literal with a four-digit year, 24-hour clock and exactly three
                // fractional digits; the invariant culture keeps separators and digits the same on
                // every machine locale.
                return "'" + defaultValue.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
        }
        
        /// <summary>
        /// Runs after migrations are applied, so it must cope with a database that was already
        /// seeded on an earlier run.
        /// </summary>
        protected override void Seed(DramevanContext context)
        {
            

            // The microphone template's "type"/"mic" property is added later in this same method,
            // so finding it signals that seeding already completed.
            var queryable = context.DeviceProperties.Where(y => y.Tag == "type" && y.Value == "mic");
            // Any non-zero count, whether one match or several, ends seeding with nothing added.
            if (queryable.Count() > 0)
            {
                return;
            }
               

            // The third role name keeps its trailing space as stored text.
            List<ParticipantRole> participantRoles=new List<ParticipantRole>()
            {
                new ParticipantRole{RoleName="Head nurse"},
                new ParticipantRole{RoleName="Physician"},
                new ParticipantRole{RoleName="Assisting nurse "}
            };
            participantRoles.ForEach(p => context.ParticipantRoles.Add(p));
            // Roles are saved on their own before the templates, so they stay in the database even
            // if the later template save fails.
            context.SaveChanges();

            // Each template carries its own list of properties; adding a template also adds its
            // properties and, for the patient monitor, the frame-rate option values beneath them.
            List<DeviceTemplate> deviceTemplates = new List<DeviceTemplate>()
            {

                new DeviceTemplate(){
                    // Template names are display names; code elsewhere in this class finds
                    // templates by their "type" property, not by Name.
                    Name="IP Camera",
                    DeviceProperties=new List<DeviceProperty>(){
                        new DeviceProperty(){
                            // The IP camera template has only a hidden brand_name property and no
                            // "type" property, so lookups by type never match it.
                            Tag="brand_name",
                            ReadOnly=true,
                            Value="ipcamera",
                            Visible=false
                        }
                    }
                },
                new DeviceTemplate(){
                    Name="Patient Monitor",
                    DeviceProperties=new List<DeviceProperty>(){
                        new DeviceProperty(){
                            // ReadOnly false marks the values meant to be edited per device, here
                            // ip, port and fps; fps starts at "1", matching the first of its five
                            // option values.
                            Tag="brand_name",
                            ReadOnly=true,
                            Value="Patient Monitor",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="type",
                            ReadOnly=true,
                            Value="PM",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="mediatype",
                            ReadOnly=true,
                            Value="Video",
                            Visible=false
                        },
                        new DeviceProperty(){
                            Tag="ip",
                            ReadOnly=false,
                            Value="127.0.0.1",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="port",
                            ReadOnly=false,
                            Value="5001",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="fps",
                            ReadOnly=false,
                            Visible=true,
                            DevicePropertyOptionValues=new List<DevicePropertyOptionValue>(){
                                new DevicePropertyOptionValue(){Name="1 fps",OptionValue="1"},
                                new DevicePropertyOptionValue(){Name="5 fps",OptionValue="5"},
                                new DevicePropertyOptionValue(){Name="10 fps",OptionValue="10"},
                                new DevicePropertyOptionValue(){Name="15 fps",OptionValue="15"},
                                new DevicePropertyOptionValue(){Name="20 fps",OptionValue="20"}
                            },
                            Value="1"
                        }
                    }
                },
                new DeviceTemplate(){
                    Name="Web Cam",
                    DeviceProperties=new List<DeviceProperty>(){
                        new DeviceProperty(){
                            // The web cam template is the one MakeDummyData locates through its
                            // "type" value "WebCam"; its identifier starts empty.
                            Tag="brand_name",
                            ReadOnly=true,
                            Value="Web Cam",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="type",
                            ReadOnly=true,
                            Value="WebCam",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="mediatype",
                            ReadOnly=true,
                            Value="Video",
                            Visible=false
                        },
                        new DeviceProperty(){
                            Tag="ptz",
                            ReadOnly=true,
                            Value="false",
                            Visible=false
                        },
                        new DeviceProperty(){
                            Tag="identifier",
                            ReadOnly=false,
                            Value="",
                            Visible=true
                        }
                    }
                },

                new DeviceTemplate(){
                    Name="Analog Camera",
                    DeviceProperties=new List<DeviceProperty>(){
                        new DeviceProperty(){
                            // Unlike the web cam, this template sets ptz to "true" and adds a
                            // read-only source of "1".
                            Tag="brand_name",
                            ReadOnly=true,
                            Value="Analog Camera",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="type",
                            ReadOnly=true,
                            Value="hikvision",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="mediatype",
                            ReadOnly=true,
                            Value="Video",
                            Visible=false
                        },
                        new DeviceProperty(){
                            Tag="source",
                            ReadOnly=true,
                            Value="1",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="ptz",
                            ReadOnly=true,
                            Value="true",
                            Visible=false
                        }
                    }
                },

                new DeviceTemplate(){
                    Name="Microphone",
                    DeviceProperties=new List<DeviceProperty>(){
                        new DeviceProperty(){
                            // The "type"/"mic" property defined here is the same marker the guard
                            // at the top of Seed looks for.
                            Tag="brand_name",
                            ReadOnly=true,
                            Value="Microphone",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="mediatype",
                            ReadOnly=true,
                            Value="Audio",
                            Visible=false
                        },
                        new DeviceProperty(){
                            Tag="type",
                            ReadOnly=true,
                            Value="mic",
                            Visible=true
                        },
                        new DeviceProperty(){
                            Tag="identifier",
                            ReadOnly=false,
                            Value="",
                            Visible=true
                        }
                    }
                }

                

            };

            // Templates are only staged here; nothing reaches the database until the SaveChanges
            // that follows.
            deviceTemplates.ForEach(input => context.DeviceTemplates.Add(input));
            context.SaveChanges();

            
        }

        /// <summary>
        /// Builds sample data from the seeded templates and roles, so it needs Seed's data to be
        /// present before it is called.
        /// </summary>
        private void MakeDummyData(DramevanContext context)
        {

            // SingleOrDefault returns null when no template has the web cam type, and then the
            // next line throws; more than one match throws at once.
            var tempCam = context.DeviceTemplates.Where(x => x.DeviceProperties.Where(y => y.Tag == "type" && y.Value == "WebCam").Count() > 0).SingleOrDefault();

            // Gives the new device its own property rows based on the template's list, rather than
            // reusing the template's list.
            List<DeviceProperty> tempDeviceProperties = tempCam.DeviceProperties.CloneBySerialize().Select(x =>
            {
                // Clearing the template key leaves each property linked only to the device it is
                // attached to below.
                x.DeviceTemplateId = null;
                return x;
            }).ToList();

            //Create the device
            var device = new Device()
            {
                Active = false,
                Name = "Web cam",
                DeviceProperties = tempDeviceProperties
            };
            context.Device.Add(device);
            // Saved before the simulations are built, so the device row exists before recordings
            // are created.
            context.SaveChanges();

            //Create dummy data
            List<Simulation> dummySimulations = new List<Simulation>();
            // Participants are picked by position, so list order decides which ones each
            // simulation gets.
            List<Participant> participants = new List<Participant>()
            {
                new Participant{ 
                    Name="Dana Whitfield",
                    ParticipantRoleId=1
                },
                new Participant{ 
                    Name="Marcus Hale",
                    ParticipantRoleId=2
                },
                new Participant{ 
                    Name="Owen Brandt",
                    ParticipantRoleId=3
                },
                new Participant{ 
                    Name="Dana Whitfield",
                    ParticipantRoleId=4
                }
            };
            // Instructors are also taken from the front of the list.
            List<Instructor> instructors = new List<Instructor>(){
                new Instructor{Name="Brandt Owen"},
                new Instructor{Name="Hale Whitfield"},
                new Instructor{Name="Whitfield Dana"}
            };
            

            // Creates a hundred simulations, each dated i days before now: i = 0 is the current
            // time and i = 99 is ninety-nine days back.
            for (int i = 0; i < 100; i++)
            {
                // RandomNumber(0, 5) yields 0 to 4, so each title and type name comes from case 0
                // (the default) through case 4 of the two switch helpers.
                dummySimulations.Add(new Simulation()
                {
                    Id = Guid.NewGuid(),
                    Created = DateTime.UtcNow.AddDays(-i),
                    Description = "In this scenario the student is expected to initiate a respiratory assesment and intervene properly.",
                    Name = GetRandomizedDummyTitle(RandomNumber(0, 5)),
                    SimTypeName = GetRandomDummySimTypeName(RandomNumber(0, 5)),
                    Active = true,
                    Participants=new List<Participant>(participants.GetRange(0,RandomNumber(1,4)).CloneBySerialize()),
                    Instructors= new List<Instructor>(instructors.GetRange(0,RandomNumber(1,3)).CloneBySerialize())

                });
                
            }
            // Files and recordings are attached in a second pass over the simulations already
            // built above.
            foreach (var s in dummySimulations)
            {
                // Fresh lists replace whatever the initializer left, so every simulation starts
                // with exactly six files and two recordings.
                s.Files =new List<File>();
                s.Recordings = new List<Recording>();

                #region ADD FILES
                // Every simulation points at the same six files under App_Data relative to the
                // application base directory; OrgPath keeps just the file name.
                var f1 = new File()
                {
                    Created = DateTime.UtcNow,
                    Updated = DateTime.UtcNow,
                    OrgPath = "EventLog.xml",
                    ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App_Data\DummySimulationFiles\Simulation1\EventLog.xml")
                };
                s.Files.Add(f1);

                var f2 = new File()
                {
                    Created = DateTime.UtcNow,
                    Updated = DateTime.UtcNow,
                    OrgPath = "ScenarioInfo.xml",
                    ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App_Data\DummySimulationFiles\Simulation1\ScenarioInfo.xml")
                };
                s.Files.Add(f2);

                var f3 = new File()
                {
                    Created = DateTime.UtcNow,
                    Updated = DateTime.UtcNow,
                    OrgPath = "Scenario.xml",
                    ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App_Data\DummySimulationFiles\Simulation1\Scenario.xml")
                };
                s.Files.Add(f3);

                var f4 = new File()
                {
                    Created = DateTime.UtcNow,
                    Updated = DateTime.UtcNow,
                    OrgPath = "ScenarioPatient.xml",
                    ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App_Data\DummySimulationFiles\Simulation1\ScenarioPatient.xml")
                };

                s.Files.Add(f4);

                var f5 = new File()
                {
                    Created = DateTime.UtcNow,
                    Updated = DateTime.UtcNow,
                    OrgPath = "sam-porter-462630566046917a.jpg",
                    ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App_Data\DummySimulationFiles\Simulation1\sam-porter-462630566046917a.jpg"),
                };
                s.Files.Add(f5);

                var f6 = new File()
                {
                    Created = DateTime.UtcNow,
                    Updated = DateTime.UtcNow,
                    OrgPath = "SimulationActivity.xml",
                    ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App_Data\DummySimulationFiles\Simulation1\SimulationActivity.xml")
                };
                s.Files.Add(f6);

                #endregion

                #region ADD RECORDINGS

                // Fixed recording file names, shared by every simulation.
                string recOne = "58874043-df4b-41e9-bfff-9213c7fe8eca.dramevan";
                string recTwo = "d60357ee-0064-4082-a7a3-28bb3eda3874.dramevan";

                // Both recordings use device id 1 and set SimulationId to the simulation's own
                // Guid explicitly; start and end use local time, while files use UTC.
                var r1 = new Recording()
                {
                    Id=Guid.NewGuid(),
                    DeviceId = 1,
                    Type = "video",
                    PathAndFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App_Data\DummySimulationFiles\Simulation1\"+recOne),
                    SimulationId = s.Id,
                    StartTime = DateTime.Now,
                    EndTime = DateTime.Now
                };
                var r2 = new Recording()
                {
                    Id = Guid.NewGuid(),
                    DeviceId = 1,
                    Type = "video",
                    PathAndFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App_Data\DummySimulationFiles\Simulation1\"+recTwo),
                    SimulationId = s.Id,
                    StartTime = DateTime.Now,
                    EndTime = DateTime.Now
                };

                s.Recordings.Add(r1);
                s.Recordings.Add(r2);
                #endregion

                // Adding the simulation also stages its participants, instructors, files and
                // recordings.
                context.Simulations.Add(s);

            }
            // One save writes all hundred simulations and their children together.
            context.SaveChanges();

        }

        /// <summary>
        /// Maps a small integer to a sample type name; any value outside 1–5, including 0, falls to
        /// the default.
        /// </summary>
        private string GetRandomDummySimTypeName(int id)
        {
            switch (id)
            {
                case 1:
                    return "SimMan 3G";
                case 2:
                    return "SimBaby";
                case 3:
                    return "ALS";
                case 4:
                    return "SimMom";
                case 5:
                    return "SimDad";
                default:
                    return "SimOld";
                    
            }
        }

        

        /// <summary>
        /// Maps a small integer to a sample title; any value outside 1–5, including 0, falls to the
        /// default.
        /// </summary>
        private string GetRandomizedDummyTitle(int id)
        {
            switch (id)
            {
                case 1:
                    return "Leg trauma - Tom Carver";
                case 2:
                    return "CPR - Ray Linden";
                case 3:
                    return "Anaphylactic shock - Victor Lang";
                case 4:
                    return "Arm trauma - Victor Lang";
                case 5:
                    return "Asystole - Ray Linden";
                default:
                    return "Asystole - Henry Stowe";
            }
        }

        /// <summary>
        /// Returns an integer from min up to max − 1, because Random.Next treats max as exclusive;
        /// for example RandomNumber(1, 3) gives 1 or 2.
        /// </summary>
        public static int RandomNumber(int min,int max)
        {
            // The lock makes every caller take turns on the one shared Random.
            lock (syncLock)
            {
                return random.Next(min, max);
            }
        }
    }

    
}

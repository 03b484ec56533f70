/*
 * Replaces the camera schema with a device schema and can undo the change. Up removes the camera
 * foreign keys and indexes, then creates the device, device property, option value, template and
 * license tables. It copies each camera row into Devices under the same Id, moves recordings from
 * CameraId to DeviceId, and drops the camera tables. Down follows the mirror path: it rebuilds the
 * camera tables, copies devices back, moves recordings back, removes the device keys, indexes and
 * tables, and only then restores the camera indexes and keys. Each direction depends on its step
 * order, because a column or table cannot be dropped while an index or foreign key still uses it,
 * and a key can only be added once every value it checks has a matching row.
 */
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Linq;

namespace Dramevan.Repositories.Migrations
{
    /// <summary>
    /// The interface members are implemented explicitly, so Id, Source and Target can only be
    /// reached through IMigrationMetadata, not through the class.
    /// </summary>
    public sealed class ChangedCameraToDevice : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            // The keys that point at Cameras and CameraTemplates are dropped here so those tables
            // can be dropped at the end. The Recordings CameraId index must also be gone before
            // that column is dropped further down.
            DropForeignKey("CameraProperties", "CameraId", "Cameras");
            DropForeignKey("CameraProperties", "CameraTemplateId", "CameraTemplates");
            DropForeignKey("Recordings", "CameraId", "Cameras");
            DropIndex("CameraProperties", new[] { "CameraId" });
            DropIndex("CameraProperties", new[] { "CameraTemplateId" });
            DropIndex("Recordings", new[] { "CameraId" });
            // Both owner columns are nullable and neither key cascades, so a property row may
            // belong to a device, to a template, or to neither.
            CreateTable(
                "DeviceProperties",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DeviceId = c.Int(),
                        DeviceTemplateId = c.Int(),
                        ReadOnly = c.Boolean(nullable: false),
                        Tag = c.String(maxLength: 4000),
                        Value = c.String(maxLength: 4000),
                        Visible = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Devices", t => t.DeviceId)
                .ForeignKey("DeviceTemplates", t => t.DeviceTemplateId)
                .Index(t => t.DeviceId)
                .Index(t => t.DeviceTemplateId);
            
            // DevicePropertyId is required and cascades, so deleting a device property also
            // deletes its option values.
            CreateTable(
                "DevicePropertyOptionValues",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DevicePropertyId = c.Int(nullable: false),
                        OptionValue = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("DeviceProperties", t => t.DevicePropertyId, cascadeDelete: true)
                .Index(t => t.DevicePropertyId);
            
            // The columns mirror Cameras (Active, Name), so Down can restore the same
            // shape.
            CreateTable(
                "Devices",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Templates hold only a name; properties point to a template through DeviceTemplateId.
            CreateTable(
                "DeviceTemplates",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Licenses has no key to any other table, and Down drops it with whatever rows it
            // holds by then.
            CreateTable(
                "Licenses",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LicenseKey = c.String(maxLength: 4000),
                        MacroNumber = c.Short(nullable: false),
                        ActivationOk = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Only the column name changes; stored numbers are left as they are, so a row holding
            // 6 before still holds 6 afterward.
            RenameColumn("ServerConfig", "Months", "Days");
            
            // The column is non-nullable and is added before the old CameraId column is dropped.
            // Each camera becomes the device with its Id, so the recordings keep their camera link
            // as their device.
            AddColumn("Recordings", "DeviceId", c => c.Int(nullable: false));
            // Explicit Id values can only be inserted into the identity column while
            // IDENTITY_INSERT is on. It is turned off right after the copy so that later inserts
            // get generated Ids again.
            Sql("SET IDENTITY_INSERT Devices ON");
            // For example, a camera with Id 7 becomes device 7, so a recording whose CameraId is 7
            // gets DeviceId 7 in the next step.
            Sql("INSERT INTO Devices (Id, Active, Name) SELECT Id, Active, Name FROM Cameras");
            Sql("SET IDENTITY_INSERT Devices OFF");
            // This must run after Devices is filled and before the key below is added. Otherwise
            // some DeviceId values would have no matching device and adding the key would fail.
            Sql("UPDATE Recordings SET DeviceId = CameraId");
            // Unlike the old CameraProperties keys, this key cascades: deleting a device deletes
            // its recordings.
            AddForeignKey("Recordings", "DeviceId", "Devices", "Id", cascadeDelete: true);
            // The old CameraId index was already dropped at the top of Up, so only the new column
            // gets an index.
            CreateIndex("Recordings", "DeviceId");
            // The old column is removed only after its values have been copied into DeviceId.
            DropColumn("Recordings", "CameraId");
            
            // The camera tables can be dropped in any order here because every foreign key between
            // them was removed at the top of Up. Camera properties and templates are discarded, and
            // nothing copies them into the device tables.
            DropTable("CameraProperties");
            // Any recording link to a camera now exists only through the matching device Id.
            DropTable("Cameras");
            DropTable("CameraTemplates");
        }
        
        /// <summary>
        /// Down rebuilds the camera schema with the same column shapes as before Up. Devices move
        /// back as cameras with the recordings that use them; device properties are not moved.
        /// </summary>
        public override void Down()
        {
            // The camera tables are created without keys or indexes at first; those are added at
            // the end of Down, once the device objects are gone.
            CreateTable(
                "CameraTemplates",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Cameras keeps an identity Id, so the copy below turns IDENTITY_INSERT on to keep
            // each device Id.
            CreateTable(
                "Cameras",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Active = c.Boolean(nullable: false),
                        Name = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // CameraProperties comes back empty; no step fills it from DeviceProperties.
            CreateTable(
                "CameraProperties",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CameraId = c.Int(),
                        CameraTemplateId = c.Int(),
                        ReadOnly = c.Boolean(nullable: false),
                        Tag = c.String(maxLength: 4000),
                        Value = c.String(maxLength: 4000),
                        Visible = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Like DeviceId in Up, the new column is non-nullable and is filled from DeviceId.
            AddColumn("Recordings", "CameraId", c => c.Int(nullable: false));
            // The same identity switch as in Up, so device 7 becomes camera 7 and recordings keep
            // pointing at the same row.
            Sql("SET IDENTITY_INSERT Cameras ON");
            Sql("INSERT INTO Cameras (Id, Active, Name) SELECT Id, Active, Name FROM Devices");
            Sql("SET IDENTITY_INSERT Cameras OFF");
            // This copy must finish before DeviceId and its index are dropped.
            Sql("UPDATE Recordings SET CameraId = DeviceId");
            // Every index on a column or table that is about to be dropped is removed first,
            // including the DeviceId index, which must go before that column is dropped.
            DropIndex("Recordings", new[] { "DeviceId" });
            DropIndex("DevicePropertyOptionValues", new[] { "DevicePropertyId" });
            DropIndex("DeviceProperties", new[] { "DeviceTemplateId" });
            DropIndex("DeviceProperties", new[] { "DeviceId" });
            // All four device keys are dropped before any device table is dropped, so the tables
            // can then be dropped in any order.
            DropForeignKey("Recordings", "DeviceId", "Devices");
            DropForeignKey("DevicePropertyOptionValues", "DevicePropertyId", "DeviceProperties");
            DropForeignKey("DeviceProperties", "DeviceTemplateId", "DeviceTemplates");
            DropForeignKey("DeviceProperties", "DeviceId", "Devices");
            // Recordings now link to cameras only through CameraId, which was filled above.
            DropColumn("Recordings", "DeviceId");
            // Device templates, devices, properties and option values are discarded along with
            // their rows.
            DropTable("DeviceTemplates");
            DropTable("Devices");
            DropTable("DevicePropertyOptionValues");
            DropTable("DeviceProperties");
            // License rows are not kept anywhere when going down.
            DropTable("Licenses");
            // As in Up, this only renames the column and leaves the stored numbers unchanged.
            RenameColumn("ServerConfig", "Days", "Months");
            // The indexes are created only after the device objects are gone, and they match the
            // three that Up dropped.
            CreateIndex("Recordings", "CameraId");
            CreateIndex("CameraProperties", "CameraTemplateId");
            CreateIndex("CameraProperties", "CameraId");
            // The cascade rules match the schema Up replaced: deleting a camera cascades, while
            // the two property owner keys do not cascade.
            AddForeignKey("Recordings", "CameraId", "Cameras", "Id", cascadeDelete: true);
            // CameraProperties is empty at this point, so these two keys have no existing rows to
            // check.
            AddForeignKey("CameraProperties", "CameraTemplateId", "CameraTemplates", "Id");
            AddForeignKey("CameraProperties", "CameraId", "Cameras", "Id");
        }

        /// <summary>
        /// This string is the key under which the migration framework records that this migration
        /// has been applied.
        /// </summary>
        string IMigrationMetadata.Id
        {
            // The value must match the name the migration is registered under, so it stays
            // unchanged when the code is edited.
            get { return "201208010834109_ChangedCameraToDevice"; }
        }

        /// <summary>
        /// Returns null, so no value is supplied for Source.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        /// <summary>
        /// Returns a fixed string that the framework reads together with Id; it is kept exactly as
        /// generated.
        /// </summary>
        string IMigrationMetadata.Target
        {
            get { return "H4sIAAAAAAAEAOy9B2AcSZYlJi9tynt/SvVK1+B0oQiAYBMk2JBAEOzBiM3mkuwdaUcjKasqgcplVmVdZhZAzO2dvPfee++999577733ujudTif33/8/XGZkAWz2zkrayZ4hgKrIHz9+fB8/Iv7Hv/cffPx7vFuU6WVeN0W1/Oyj3fHOR2m+nFazYnnx2Ufr9nz74KPf4+g3Th6fzhbv0p807fbQjt5cNp99NG/b1aO7d5vpPF9kzXhRTOuqqc7b8bRa3M1m1d29nZ2Du7s7d3MC8RHBStPHr9bLtljk/Af9eVItp/mqXWflF9UsLxv9nL55zVDTF9kib1bZNP/so+PLZvwqX1VN0VZ1kTcfpcdlkREer/Py/D2R2nkIpD6y3VGHp4RYe/3mepVzp5999DS/LKb5y7pa5XV77bel1r9Xfh18QB+Zlq/yc4VwNvsovRu+d7f7on3NewdI0G/L9t7eR+mLdVlmk5I+OM/KJv8oXX366DVRIP88X+Z11uazl1nb5vUS7+Y8CCXGo9Wnt6PHw7s7e6DH3Wy5rNqspZnuId5BU4jzJl+sSkJhA9Jtvc5vB+wDgbzKs9mXy/LaAHlSVWWeLSME3AznTXZhQLxua5KGj9Jnxbt89jxfXrRzC+SL7J35ZH9nh4Tiq2VB0mORfT/kfzIr0eiH3m3RFNT4vUn2IrssLphPojNpPvxyhSY8NpLWV3nJrzTzYiVCOw6b//6b3n5WV4tXFVC69Uu//+tqXU8xuup933yT1Rd5G4778V2nIt5DcXhwf6RDNjDLzUhvhubT+WdZkG7NCS+zui2mxSpbtj+a+wBN/PuzPU39Xr35gEa4mVabwb0uFmvRaQ7S5+tidjOgQQXawTCqNb02v3+vvdOTG5r1NOOmth+kC7v4/UgKAp+FSPLDkIRbT5fj6B/+TN1Ocv5foUee5s20LlYyxT/szmmO0OXPzciPp21xafu9tcPYgXJS5xA5A+Yp/fGmWATIvKfefFaUAz6mY+nfXxs5Fdn9rqcXew1iyvCW+vxG9MK2USz9JpuQDdq9L85ny4ZYYUra8UaUg6ZRjL0WmxD2m70vvq/yaVUjb3Ejun7LKLauwSZkvVYfZBzBUj98Pfv/aov49V2qbjhQXxD+8x++hnyd15RV+7np+6vV7Ovp1W9EP9+a752w/4j7f+jezK1nyWq5H/4kfS2J/8ZUx+uWrKfw+3vxfx/S6XJ2E5zbiPWN+dFbIYN3DYSfLebq9wpFeLycwdQtfwjcnd6YnIz6CJbXNSnouwfd73qeQa/BBzkFisAPXeb+X60Yv5mw44ehXm9mQP2w2JgTD5PTRSwD3msykO/ut/sG+NOs/PyIT/+/ymFmBm/BaYNNBzhuuP0HcZ541rRkfF78HPgk/6/mOyHNrbnvw7ivx3Nl3ubk22RflrO8fjPPbFLs6ypqAflmngNi0wL2d+f58nneNN8EePpzSlPzrM7z16tsmj/Pz9svl0+L5u2HeVhPs+vmwyB8t6rfktJ4WtQ5wiO7mP2zpUtuLXvPSY6XzY/UfYimUoVG87M9Uf2+v8hoDC/Wi0lee7Ta/fS9eY59Kx7ul5b/f7aGMcRvx01TTQtGImbJNq3Vd1iSQq70fVf7rRWTsTsbaVrToNdlW6xKyqm21599tBt2St2S+mCdlYKaFXHhSdZMs1mf+ESA2YdjbOzoIMbBaniI/Ld6OJGs5jWEJivJulJuJiuWbV+wiyUyyuV7I6vk7QC8pa4AyWzX3W+e5qt8CXF/b5yUgLfBKYQSx9Ai0pnsmyj7+K7H+ZsFYtOq7xBD3WoJ2LGQ1+RmprldLxFG7S1Z/yzK1tfi7FuM5zZ884G8fIu5uw0WnVd/zti3tww3xE3Da3KOhbxl6p9N7tmAVISveTXnRrH5Whw5RJPbMMAHsuHQyG/TdZiR/blmu2B59RYTHV9r/X8HE0bXd7+uJv9QlowR6jbs8c1xZowct8Hg/10M6i+m34IHoivrt2HPnfF4d4M5v2FV3uvCW8fbzGTvQY+h9OcQtjfmQrse8ntS46Yc6q1jhm9I7m4Y7224/gPl7gaK3AYDeffnTOZ6qz1Dkz+89ONm3S2T3jjhGwAPstPPqm35Whw4hPttJv4DWW9oPm7T9c8xz3la1Y7iVmretX4/Lf+NMspNmEXY9z3k4mux4UYS3YYhPpAXNxLiNv3/v8D5EJkYXgkaYoIb3hs2vnbZ8OsY4ZuXlX5ujPGNdLgNN3wgN96SQrfBJAT1Q+LNU04L0zstvZHXJjV92eCj/F0Hc23+Om9jOTpew5QWGxiix2wbIF4HCeebYAe51xu6CYLSPuAgjrs9KPDEDeDQ5EaQTkXFoPm25wZAkvLpg5CcyQ0v+3FRH4QfhNwAyDO8fTievboVawyywS3fNwI2zE9OWd40Tf7CeGSegq9vgPW8kIW+Phj7TQeCJ9FD4rNp+Sb13o+K063XfiIm4xYwrLGylIipk54K/Do9GTM11FOHMF2vLCT0LSZhMIUMoeuT/dYrDMHwb5Gn9gccKrwNZL1FFn4Armq/DyZfL2UdodnmtHYwoMHEtjeKQOFuIM5gPtqDpTh/k2QIJ28jNYazrUMDieZbP4w20TTpLZnxwygV2KyNhBrM+g0NKpb3+zAyxdJ8HsRgLB9MJNF4/Vhj0A7cEJYEgxp4Y1jH30KzD4cb72ExvgahelmqCIU2Z7KCwQzmsrxR+A7SBroMZq9uJO/XIEM8cbJZpoYyLEMCEMmxfJhERVIjtyLz16BP6CveSq5ueuUmibgx4O0zguft3ihwN0ax35DgIc8FODbqtN89vvt6Os8XmX7w+C41meardp2VX1SzvGzMF19kqxXm0b2pn6SvV9mURnSy/fqj9N2iXDaffTRv29Wju3cbBt2MF8W0rprqvB1Pq8XdbFbd3dvZObi78/DuQmDcnQZT0Y2RbU+kmLOLvPMtdU2YPivqpn2atdkkg+d+Mlv0mt0cY5uOBkLt/nSawMG8iN9tQE86a1U1BSFNL3ej8g4sR89nNMRFTukOjFbH2p//CAAC8XqalVltmnj5lpOqXC+Ww/mX4bdDRu3C6n/7vpDjEN8P0qs8m325LK9DSO7T20N6k12EQPiD27+vqRAfQjQ7shFG0RSTsgvFfNiH8/huh3O6bKrC7/FpR290+f/9peP6hlj1a8uJn2H6UJHZCOtnU3rMh3Fe97+9PeQg9eYD3ZCTY2g/N9xyQ5D0HvzhJwrfnyM2vv2zwwP4N3xfPrk9hE7E30Un8vXtYYdrMz7Yzas2/2/gJEl/fFPcFMv+vB9HxSH87HAV+upzlvv0/zXz5ccUHzRVXhL+/Wdp08s/OxP04WL/NG+mdcHqvGs3vC9uD49oYMjbk3T3xe3hYXH9sgPKfHZ7KCd1Tq5jh9T2w//XsPFQzvM9GJiXgN6fdeOv/eww7de3BkMQv6wvXmbtvOOjmA9vD0eWdvqg/M9vD+2r1azPdPbD28P5/wjzbs68vgcLe0uQ78/Im17+2WHn2+vgn6OJ2Zi+e495cUu67z8tG9792ZmVb17JvG7JCXtT9Oya+/j2sChH14dkP7w9nG8uvYF572Ql+JPbQ4B6PF7OYEmWPZHoffn/GukYzPS/h2TEYdxCLIZe/NmRiW/Gl/p/vb7rpsi/gak1wGJTnK1uMcXDAH52pvr/9ZMkLhWlys+Lnk14vxnaBOkWIrj59Z+d2ZE++3Pkf357aE/zMm9zLEt8Wc7y+s0864VykQbvC//NPMfbsv7x3Xm+fJ43zVBfGxrfvl/6c0oz9qzOc17+eZ6ft18unxbN245t2dDu9r09za6bzlD4k9tD+G5VvyVOe1rUOfzPzkpB/9v/18jic1JQy+YDbeAAkFtI4OCbPzvCp939XnlngvzPbw/ti4yWHV+sF5O8DsEFX9weHttj9k6/7LB5+M0Pn3nChd+ONndr9X4YuFFtD7xy+4AOK92DXr8P1Kyj90l2K/bygUY4DXSzeHxtFN/IWvzXRPG98SJ7NyuARHrWvFiX5WcfnWdl0zVHmwb++G6UIbw2hqG6S+y2ieVY/cT+3ZgPdDH+C1p7L82HTBOs+TMtGmj8yOq8NPkoJQJcFjOszL++btp8MUaD8etfVKrdz8f74x3X7ItsWZyT3XpTvc2Xn33E3x2XRdbAOJfnH6XvFuWS/pi37erR3bsN99KMFwUJe1Odt+Nptbibzaq7ezs7D+/u7N3NZ4u7TTMr/Zn1FGvgsprJCrngMWmk7vSZlq/yc48juhPUfdG+5r0DJD77qKCVKpG8z3OaKGSWKGJr83qJVjmj+1EKRslogdgyS6fDaHDqr9t7nTlYJAK3BPVBINxKvYCYFAGIW42IF+rl9eVlVk/nGen2L7J3z/PlRTsndtnZ2XlfvHQR9ZuGapbybztY3zq8B6sOLnf/f5xrzYeDLHcrWMEy+QfN8K2nZ3Dt+f+zE4J/P5B6faCR5eyvP81hRlHgrJfFL1rnBQ/6vIAP+M2I38aV4P/PzrFbUv6geb41FYdWan8YBHxPzvghCUSw3PsNww6Wfr9h2CZ/eVs714dgV9IEBJbn2gKYfjMC219Z/WEw2c+KlH4Deq4P1C7TfsOM4a/ZfsOg7Rrue3HMD53zhiLn/8/y38+KAukEuTdzdQcoE+aWMzKwCvrDmJAPltOfFeH3Fk/fSwb6kOzi6TCc23DDDYHmrVDBm984m/YWUD8I/q05NrZA+cNg158V/fHhvsI3oIHek/TxhcP/z07BD5OAwyt7/58ln79A+EFEjGm+yCLh15eUpzetA3590C83rPd9fa0tq31f631+v7++90ETdGsuj66e/X+Wwf1FuA+iXx90sCAnsJtFVpZfh1nCtbgPQnRoor3VlcAg/P5BgpJW0jozT45QinSKtd2KHpYvxuajL9ZlW6xKSiS11599tDMe7/ZG3IVjKBCB574K4X6rB5R4L6/BGllJepnCE1oX6q1TvqyLJTJcZTiOTrNbcjQIbAF2v3mar/IlWDU+0tv06BzGfr8WfEfGbqJCsLR2G54wTsL78oZ1Lvpz6r76/yCvxJ0mfeH/LTzjL4z9HPKOQS/knWtv6eImLvoas73bW8snA84eQwrVWpEJOcmaaTbra2Ksat8On8jqSwS1oNXPIk++F4d8ozw5uEbH7w6xp/n854w9vZWO33/zqodjgG47f9p73/1QWNJfjxvA5meJ7TbSTN/4hvlucPGRW/e7i6zC/ZywmpcD9FAa1nve8pE/p/7H/z9nrqEFNG38c8xXYa7y55qlkLP7fz8v8TqVj4F88P8D7umvwHGzb4ZtfvbYxi3ffIPMc4P77i0Z+fD8j/9/wBBDC2PceBNb/P4/Z+rErhypm/7hQf/PkhpxS1w+Ct6nPyv888NLEQws4XHb/9dlBzzOtXh/g8rk/1cs9MNVQe/HRj90f+aUU5L0Tktv5LWicVLN8mdFLdn8SdZLOstbr/M2Gkh+lMr3G5IEr6fzfJHR6u2kormXjGkvpdW3Xpt6DcL7GxAI2t6Ii9/8ZqwCl7yHR/BtrOcgLHmPviTS3dSftLihTzS6uV9fU/S69L+M9ea+v7kjcU17XcjHMeDigt8E1ndzesD9L2Nd+O7aTR15uqzXj/ddrBtPj99OEAa5fhOL3xa4yxIPdOIaDHdm2tzcabCiG2Gx4OsokwUtbujteSEra/2O7DexPvTL/mg8XdulYz9xn3qtA4rekOMPLGnIAdSp+6hnRLpvddW297b7qmvVwyHeevjD6xeDZLjlkkdkYF2e9Qbmvvp/FXkMwE0p+kFC3ebln4XBboASMckRgEGrDybkpmRyhHS3zj3zMAezz97get9tIFfEV+jC+AZIMpT0jJDjVvnRYAh9V4BH4H/8/yYCqH+wceSRNN43OGTfpeH35INvcpCBh7JxqIOpp29wwH1ni9/2P/7gwfeyJpFhb86sRNTY+5rTnrPHL3qffvAw42H+5ikeygd8gzP8zQ0c6QIAsAGp/e7xXXHB9AP6kzgnu8i/oFC1bPhTCoPX9PYil7+e5k1x4UA8JpjLnLMVDqhpc7Y8r4w96mBkmpivdSq+yNtsRtHxMSmq82za0tfkTTc8XLZln310upjks7Pll+t2tW5pyPliUgbmE/H8pv4f3+3h/FisZfNNDIHQLGgI+ZfLJ+uinFm8n2Vl0+H0IRBIFHye0+cyl5R3aPOLawvpRbW8JSAl31OT37ChwpfL19llPozbzTQMKfb4aZFd1NnCp6B8YmQso569LqgDfG/ecP3Rn8Sus8W7o/8nAAD//yFh5+EXqAAA"; }
        }
    }
}

/*
 * Checks that each entity set round-trips through the shared SQLite file. The constructor rebuilds
 * an empty schema before every test. Store writes rows through a short-lived context, and each
 * test then reads through a new context, so the values come from the file. AssertCatalogue and
 * Filled use reflection to test the four catalogue sets with one routine.
 */
using System;
using System.IO;
using System.Linq;
using Db.Entity;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Db.Tests
{
    /// <summary>
    /// The tests share obvivel.db beside Db.dll, as callers do, so they stand in one class, which
    /// xunit runs one test after another; each starts from a new empty database.
    /// </summary>
    public class MyDbContextTests
    {
        /// <summary>
        /// Deleting and recreating the database also restarts generated Ids, so each test sees its
        /// own rows starting from an empty table.
        /// </summary>
        public MyDbContextTests()
        {
            using (var db = new MyDbContext())
            {
                db.Database.EnsureDeleted();
                db.Database.EnsureCreated();
            }
        }

        [Fact]
        public void DatabaseIsObvivelDbBesideDbDllAndAFileWithoutTablesFailsOnItsFirstQuery()
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(MyDbContext).Assembly.Location), "obvivel.db");
            using (var db = new MyDbContext())
            {
                // DataSource holds the full file path, so the comparison pins the database to the
                // folder of Db.dll.
                Assert.Equal(path, db.Database.GetDbConnection().DataSource);
                // After the delete, the query opens the connection again, which leaves an empty
                // file with no tables; the query fails on it, and the next constructor deletes the
                // file.
                db.Database.EnsureDeleted();
                var error = Assert.Throws<SqliteException>(() => db.LightWallInfos.ToList());
                Assert.Contains("no such table", error.Message);
                Assert.True(File.Exists(path));
            }
        }

        /// <summary>
        /// The lambda picks the DbSet, since the type argument alone does not name a property of
        /// the context.
        /// </summary>
        [Fact]
        public void LightWallInfosReadBackEveryField() => AssertCatalogue(db => db.LightWallInfos);

        [Fact]
        public void WallInfosReadBackEveryField() => AssertCatalogue(db => db.WallInfos);

        [Fact]
        public void CellingInfosReadBackEveryField() => AssertCatalogue(db => db.CellingInfos);

        [Fact]
        public void FloorInfosReadBackEveryField() => AssertCatalogue(db => db.FloorInfos);

        [Fact]
        public void DraftingViewInfosJoinWallNameWithNumberAndName()
        {
            Store(new DraftingViewInfo { Name = "Перегородка", WallName = "С1", Number = "2", WallType = "Basic" });
            using (var db = new MyDbContext())
            {
                // Single also checks that exactly one row was stored.
                var view = db.DraftingViewInfos.Single();
                Assert.Equal("С1.2", view.FullName);
                Assert.Equal("С1. Перегородка", view.ToolTipName);
            }
        }

        [Fact]
        public void ConsumptionsGiveTheValuePerWallThicknessLightWallAndParameter()
        {
            // Each row differs from the first in exactly one of thickness, light wall and
            // parameter, so each lookup shows that one key is honoured.
            Store(
                new Consumption { WallThickness = 100, LightWallId = 1, ParameterId = 1, Value = 1.5 },
                new Consumption { WallThickness = 125, LightWallId = 1, ParameterId = 1, Value = 2.5 },
                new Consumption { WallThickness = 100, LightWallId = 2, ParameterId = 1, Value = 3.5 },
                new Consumption { WallThickness = 100, LightWallId = 1, ParameterId = 2, Value = 4.5 });
            using (var db = new MyDbContext())
            {
                // Single throws when a key triple matches no row or more than one.
                double ValueFor(int thickness, int lightWallId, int parameterId) => db.Consumptions
                    .Single(c => c.WallThickness == thickness && c.LightWallId == lightWallId && c.ParameterId == parameterId).Value;
                Assert.Equal(1.5, ValueFor(100, 1, 1));
                Assert.Equal(2.5, ValueFor(125, 1, 1));
                Assert.Equal(3.5, ValueFor(100, 2, 1));
                Assert.Equal(4.5, ValueFor(100, 1, 2));
            }
        }

        [Fact]
        public void ParametersReadBackWithTheirUnitTypeOrWithout()
        {
            Store(
                new WallParameter { Name = "Площадь", Guid = "6f1d2c3b-0000-4000-8000-000000000001", UnitType = new UnitType { RevitType = "Area", ForgeType = "spec:area" } },
                new WallParameter { Name = "Альбом", Guid = "6f1d2c3b-0000-4000-8000-000000000002" });
            using (var db = new MyDbContext())
            {
                // ToDictionary would throw on a duplicate Name; the two names stored here differ.
                var parameters = db.Parameters.Include(p => p.UnitType).ToDictionary(p => p.Name);
                var area = parameters["Площадь"];
                Assert.Equal("6f1d2c3b-0000-4000-8000-000000000001", area.Guid);
                // The key is filled from the navigation on save, so it must equal the Id of the
                // inserted UnitType.
                Assert.Equal(area.UnitType.Id, area.UnitTypeId);
                Assert.Equal("Area", area.UnitType.RevitType);
                Assert.Equal("spec:area", area.UnitType.ForgeType);
                Assert.Null(parameters["Альбом"].UnitTypeId);
                Assert.Null(parameters["Альбом"].UnitType);
            }
        }

        [Fact]
        public void HeightToStepGivesHeightsAndStepsPerWall()
        {
            Store(
                new HeightToStep { WallId = 1, Height = 6000, Step = 3 },
                new HeightToStep { WallId = 2, Height = 3000, Step = 4 },
                new HeightToStep { WallId = 1, Height = 3000, Step = 2 });
            using (var db = new MyDbContext())
            {
                // Wall 1's rows were stored as 6000 then 3000, so OrderBy is what puts 3000 first.
                var wall1 = db.HeightToStep.Where(h => h.WallId == 1).OrderBy(h => h.Height).Select(h => new { h.Height, h.Step }).ToList();
                // The 3000.0 literals make Height a double, so the anonymous types match the
                // query's and compare by value.
                Assert.Equal(new[] { new { Height = 3000.0, Step = 2 }, new { Height = 6000.0, Step = 3 } }, wall1);
                Assert.Equal(4, db.HeightToStep.Single(h => h.WallId == 2 && h.Height == 3000).Step);
            }
        }

        /// <summary>
        /// A separate context means the test's reading context starts with nothing tracked;
        /// AddRange finds each row's set from its runtime type.
        /// </summary>
        private static void Store(params object[] rows)
        {
            using (var db = new MyDbContext())
            {
                db.AddRange(rows);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Stores a shown and a hidden row with every settable field but Id filled, reads them back
        /// through a fresh context field by field, and lists the shown one by IsSelected.
        /// </summary>
        private static void AssertCatalogue<T>(Func<MyDbContext, DbSet<T>> set) where T : BaseEntity, new()
        {
            // Seed 1 is the shown row and seed 2 the hidden one.
            var rows = new[] { Filled<T>(1, true), Filled<T>(2, false) };
            Store(rows);
            using (var db = new MyDbContext())
            {
                // SaveChanges wrote the generated Ids back into rows, so the Id comparison below
                // fails if the read order differs from rows.
                var read = set(db).OrderBy(r => r.Id).ToList();
                Assert.Equal(rows.Length, read.Count);
                foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
                {
                    // Every writable property, Id and IsSelected included, is compared across both
                    // rows at once.
                    Assert.Equal(rows.Select(property.GetValue), read.Select(property.GetValue));
                }

                // Only rows[0] is selected, so the database-side filter must return exactly its
                // name.
                Assert.Equal(new[] { rows[0].Name }, set(db).Where(r => r.IsSelected).Select(r => r.Name));
            }
        }

        private static T Filled<T>(int seed, bool selected) where T : BaseEntity, new()
        {
            var row = new T { IsSelected = selected };
            // Id is skipped so the database generates it. For seed 2, a string gets "Name 2" style
            // text, a double 2.25 and an int 20; properties of other types, such as IsSelected,
            // keep their value.
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite && p.Name != "Id"))
            {
                if (property.PropertyType == typeof(string)) property.SetValue(row, property.Name + " " + seed);
                else if (property.PropertyType == typeof(double)) property.SetValue(row, seed + 0.25);
                else if (property.PropertyType == typeof(int)) property.SetValue(row, seed * 10);
            }

            return row;
        }
    }
}

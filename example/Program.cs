/*
 * Writes sample rows through one context and saves them with a single SaveChanges. It then opens a
 * second context that tracks nothing, so every value printed is read from the database file.
 * WallParameter rows are stored both with and without a UnitType, and the read loop handles both.
 */
using System;
using Db;
using Db.Entity;
using Microsoft.EntityFrameworkCore;

namespace Example
{
    /// <summary>
    /// The caller's part: makes the tables in obvivel.db beside Db.dll, stores a few rows in
    /// several sets, then reads them back through a second context and prints them.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (var db = new MyDbContext())
            {
                // EnsureCreated builds the schema only when the database does not exist yet; it
                // must come before the adds so SaveChanges finds the tables.
                db.Database.EnsureCreated();
                db.LightWallInfos.Add(new LightWallInfo { Name = "ПП 100", TypeName = "LightWall", IsSelected = true, WallThincnkness = 100, EI = 45 });
                db.LightWallInfos.Add(new LightWallInfo { Name = "ПП 125", TypeName = "LightWall", WallThincnkness = 125, EI = 90 });
                db.DraftingViewInfos.Add(new DraftingViewInfo { Name = "Перегородка", WallName = "С1", Number = "2", WallType = "Basic" });
                // The new UnitType is inserted with the parameter in the same save, and its
                // generated key becomes the parameter's UnitTypeId.
                db.Parameters.Add(new WallParameter { Name = "Площадь", Guid = Guid.NewGuid().ToString(), UnitType = new UnitType { RevitType = "Area", ForgeType = "spec:area" } });
                // Without a UnitType, UnitTypeId stays null, which the null check in the read loop
                // below covers.
                db.Parameters.Add(new WallParameter { Name = "Альбом", Guid = Guid.NewGuid().ToString() });
                db.SaveChanges();
            }

            using (var db = new MyDbContext())
            {
                Console.WriteLine("Database: " + db.Database.GetDbConnection().DataSource);
                foreach (var wall in db.LightWallInfos)
                {
                    Console.WriteLine($"LightWallInfo {wall.Id}: {wall.Name}, thickness {wall.WallThincnkness}, EI {wall.EI}, selected {wall.IsSelected}");
                }

                foreach (var view in db.DraftingViewInfos)
                {
                    // FullName and ToolTipName are never set when storing; the tests read this row
                    // back as "С1.2" and "С1. Перегородка".
                    Console.WriteLine($"DraftingViewInfo {view.Id}: FullName '{view.FullName}', ToolTipName '{view.ToolTipName}'");
                }

                foreach (var parameter in db.Parameters.Include(p => p.UnitType))
                {
                    var unit = parameter.UnitType == null ? "no unit type" : parameter.UnitType.RevitType + " / " + parameter.UnitType.ForgeType;
                    Console.WriteLine($"WallParameter {parameter.Id}: {parameter.Name}, {unit}");
                }
            }
        }
    }
}

using System.IO;
using System.Reflection;
using Db.Entity;
using Microsoft.EntityFrameworkCore;

namespace Db
{
    /// <summary>
    /// Проект использует подход code first, сначала мы создаем классы в коде,
    /// а на основе них затем мы будем создавать базу данных и таблицы в базе
    /// </summary>
    public class MyDbContext : DbContext
    {
        /// <summary>
        /// Список перегородок, которые выводятся в первые вкладку, но на данный момент она нигде не используется
        /// </summary>
        public DbSet<LightWallInfo> LightWallInfos { get; set; }

        /// <summary>
        /// Список потолков
        /// </summary>
        public DbSet<CellingInfo> CellingInfos { get; set; }
        
        /// <summary>
        /// Список полов
        /// </summary>
        public DbSet<FloorInfo> FloorInfos { get; set; }

        /// <summary>
        /// Список стен, доступных для выбора при создании стен из каркаса и ОСБ
        /// </summary>
        public DbSet<WallInfo> WallInfos { get; set; }

        /// <summary>
        /// Список элементов, которые выводятся в форме разрезов и видов
        /// На данный момент заменен в конфигурации
        /// </summary>
        public DbSet<DraftingViewInfo> DraftingViewInfos { get; set; }

        /// <summary>
        /// Consumption has no IsSelected, Name or TypeName because it does not derive from
        /// BaseEntity, so code that lists BaseEntity items will not see these rows.
        /// </summary>
        public DbSet<Consumption> Consumptions { get; set; }

        /// <summary>
        /// Список параметров, которые проставляются в стены, из этого списка указывается имя параметра, который указывается в формах,
        /// а также указывается тип значения параметра, в списке -2 это нет, -1 это Площадь их то что есть в ревите
        /// </summary>
        public DbSet<WallParameter> Parameters { get; set; }

        /// <summary>
        /// Список отрезков, на которые разбиваются перегородки в зависимости от высоты
        /// </summary>
        public DbSet<HeightToStep> HeightToStep { get; set; }

        /// <summary>
        /// Параметр, по которому параметры в Revit имеют различные типы, например: Звукоизоляция float, Длина - double.
        /// Сопоставляем наш Id, с этими типами в Revit и с типами в Forge (web-приложение, которое получает данные из Revit и отображает их)
        /// </summary>
        public DbSet<UnitType> UnitTypes { get; set; }

        /// <summary>
        /// Подключение к SQLite (легковесная бд на выделяемом файле .db) с файлом obvivel.db,
        /// который должен лежать вместе с dll в которой работает DbContext
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The file is looked up beside this assembly's own location, not the host process
            // directory or the working directory, so obvivel.db must be copied next to this dll
            // when it is deployed.
            var path = Path.Combine(
                Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly()
                        .Location), "obvivel.db");
            // With the SQLite provider, a missing file at this path is normally created empty on
            // first open, so a misplaced database shows up as missing tables rather than a
            // missing-file error.
            optionsBuilder.UseSqlite("DataSource=" + path);
        }
    }
}

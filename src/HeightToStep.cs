namespace Db.Entity
{
    /// <summary>
    /// Расстояние между точками (уровнями), которыми разбиваются перегородки по высоте
    /// </summary>
    public class HeightToStep
    {
        /// <summary>
        /// Each row pairs a height with a step count for one WallId.
        /// </summary>
        public int Id { get; set; }

        public int WallId { get; set; }

        public double Height { get; set; }

        public int Step { get; set; }
    }
}

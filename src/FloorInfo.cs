namespace Db.Entity
{
    /// <summary>
    /// Keeps several airborne noise values for one floor type, along with the value written to the
    /// project and the floor thickness.
    /// </summary>
    public class FloorInfo : BaseEntity
    {
        /// <summary>
        /// Индекс изоляции воздушного шума без учета смежной конструкции
        /// </summary>
        public double NoiseIndex { get; set; }
        
        /// <summary>
        /// Индекс изоляции воздушного шума с учетом смежной конструкции (стена с пипом)
        /// </summary>
        public double NoiseIndex1 { get; set; }
        
        /// <summary>
        /// Индекс изоляции воздушного шума с учетом смежной конструкции (стена с сэндвичем)
        /// </summary>
        public double NoiseIndex2 { get; set; }

        /// <summary>
        /// Индекс изоляции воздушного шума, который должен попасть в параметр конструкции Звукоизоляция
        /// </summary>
        public double NoiseIndexView { get; set; }
        
        /// <summary>
        /// Толщина пола
        /// </summary>
        public double FloorThickness { get; set; }
        
        /// <summary>
        /// Нормативный индекс изоляции воздушного шума
        /// </summary>
        public string EI { get; set; }
    }
}

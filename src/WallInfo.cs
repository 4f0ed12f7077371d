/*
 * Adds a description, material type, thicknesses and a noise index to what BaseEntity already
 * provides.
 */
namespace Db.Entity
{
    public class WallInfo : BaseEntity
    {
        /// <summary>
        /// Описание, писывающее профили стен
        /// </summary>
        public string Description { get; set; }

        public string MaterialType { get; set; }
        
        /// <summary>
        /// Held as double here, while Consumption keys on an integer WallThickness.
        /// </summary>
        public double WallThickness { get; set; }
        
        public double IsolationThickness { get; set; }
        
        public double NoiseIndex { get; set; }
    }
}

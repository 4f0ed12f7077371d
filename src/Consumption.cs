/*
 * Stores one numeric Value for each combination of wall thickness, light wall id and parameter id.
 */
namespace Db.Entity
{
    public class Consumption
    {
        public int Id { get; set; }

        public int WallThickness { get; set; }

        public int LightWallId { get; set; }

        public int ParameterId { get; set; }

        public double Value { get; set; }
    }
}

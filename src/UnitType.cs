/*
 * Pairs an integer Id with Revit and Forge type names, referenced through
 * WallParameter.UnitTypeId.
 */
namespace Db.Entity
{
    public class UnitType
    {
        public int Id { get; set; }

        public string RevitType { get; set; }

        public string ForgeType { get; set; }
    }
}

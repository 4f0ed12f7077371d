namespace Db.Entity
{
    /// <summary>
    /// Adds insulation thickness and sheet count to the shared Id, IsSelected, Name and TypeName
    /// fields.
    /// </summary>
    public class CellingInfo : BaseEntity
    {
        /// <summary>
        /// Толщина изоляции потолка
        /// </summary>
        public double IsolationThickness { get; set; }
        
        /// <summary>
        /// Количество листов сэндвича по длине и ширине
        /// </summary>
        public int SheetsCount { get; set; }
    }
}

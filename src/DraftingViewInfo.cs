namespace Db.Entity
{
    /// <summary>
    /// Сущность вывода в компонент стен (для формы разрезов и видов, на данный момент берутся из конфигурации)
    /// </summary>
    public class DraftingViewInfo : BaseEntity
    {
        /// <summary>
        /// Имя стены
        /// </summary>
        public string WallName { get; set; }
       
        /// <summary>
        /// Индекс, указывающий на расположение добавляемой стены на виде/разрезе
        /// </summary>
        
        public string Number { get; set; }
        /// <summary>
        /// Тип стены, по которому быстрее всего пользоваться любыми обобщениями
        /// </summary>
        public string WallType { get; set; }

        /// <summary>
        /// Полное имя, которое отображается в вертикальной кнопке, содержит индекс положения, по которому стена не будет ставиться,
        /// т.к. ставится по ftn-файлу или xpg-файлу. В остальных случаях этого значения и ToolTipName совпадают
        /// </summary>
        /// <value>
        /// The full name.
        /// </value>
        public string FullName => WallName + "." + Number;

        /// <summary>
        /// Имя, отображающегося в tooltip вертикальной кнопки в форме для вывода стен на доп. виды и в разрезы
        /// </summary>
        /// <value>
        /// The name of the tool tip.
        /// </value>
        public string ToolTipName => WallName + ". " + Name;
    }
}

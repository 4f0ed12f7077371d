namespace Db.Entity
{
    /// <summary>
    /// Параметры, описанные для заполнения в форме "Создание перегородок", в первую очередь указанном в UI.UnitType.xaml в первой строчке на форме.
    /// Описание параметра и тип его значения типа. Код, который определяет тип равен указанному в конфиге
    /// </summary>
    public class WallParameter
    {
        /// <summary>
        /// WallParameter does not derive from BaseEntity, so it declares its own Id and Name and
        /// has no IsSelected or TypeName.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Имя из конфигурации (appsettings.json) для вывода в форме, а также на странице конфигурации, согласно данному имени,
        /// по данному имени сопоставляется имя параметра в проекте ревит 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Guid is kept as a string and is never parsed here, so a malformed value is only caught
        /// by the code that uses it.
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Id типа в Ревите и Forge для указании размерности записываемого значения параметра
        /// </summary>
        public int? UnitTypeId { get; set; }

        /// <summary>
        /// Navigation property paired with UnitTypeId, and because the key is nullable a parameter
        /// may have no unit type, leaving this null.
        /// </summary>
        public UnitType UnitType { get; set; }
    }
}

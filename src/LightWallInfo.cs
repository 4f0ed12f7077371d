namespace Db.Entity
{
    /// <summary>
    /// Сущность, описывающая структуру типа стен, которые выводятся на форме "Создание перегородок" в первой вкладке вывода стен
    /// </summary>
    public class LightWallInfo : BaseEntity
    {
        /// <summary>
        /// Описание, которое будет выводиться в форме на лейбле (пользователю)
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Толщина стен
        /// </summary>
        public double WallThincnkness { get; set; }

        /// <summary>
        /// Толщина изоляции
        /// </summary>
        public double IsolationThinkness { get; set; }

        /// <summary>
        /// Индекс изоляции
        /// </summary>
        public double EI { get; set; }

        /// <summary>
        /// Класс пожарной опасности
        /// </summary>
        public double FireClass { get; set; }

        /// <summary>
        /// Индекс шума
        /// </summary>
        public double NoiseIndex { get; set; }

        /// <summary>
        /// Профиль пробегов
        /// </summary>
        public string PnProfile { get; set; }

        /// <summary>
        /// Профиль стоек
        /// </summary>
        public string PcProfile { get; set; }

        /// <summary>
        /// Альбом с описанием стен
        /// </summary>
        public string Album { get; set; }

        /// <summary>
        /// Путь к документу, в этом файле указывается, документ, содержащий три числа индекса "Индекс изоляции воздушного шума Rw (Ctr) / Rw, дБ"
        /// </summary>
        public string NoiseDoc { get; set; }

        /// <summary>
        /// Like NoiseDoc and FireClassDoc, this is a plain string with no format check, so any path
        /// or text can be stored here.
        /// </summary>
        public string EiDoc { get; set; }

        /// <summary>
        /// Путь к проекту ренерального плана Revit, расположение документа с класом пожарной опасности стен
        /// </summary>
        public string FireClassDoc { get; set; }
    }
}

namespace ConfigurationTool.User
{
    /// <summary>
    /// Тип операций с индикаторами прогресса
    /// </summary>
    public enum TypeOperation
    {
        /// <summary>
        /// Чтение
        /// </summary>
        Reading = 1,

        /// <summary>
        /// Запись
        /// </summary>
        Writing,

        /// <summary>
        /// Проверка
        /// </summary>
        Verifying,

        /// <summary>
        /// Стирание
        /// </summary>
        Erasing
    }
}

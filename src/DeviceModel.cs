namespace ConfigurationTool
{
    /// <summary>
    /// Коды моделей устройств (первые три цифры серийного номера, device.type) и значения
    /// битов состояния из ответа 0. Коды берутся из таблицы устройств User.Modules.Device().
    /// </summary>
    public static class DeviceModel
    {
        public static class Type
        {
            public const int ELMEREX_BASIC = 214;           // 646M
            public const int NAVIGATION_SEAL = 250;         // 669M, базовый блок ЭНП
            public const int HDC_TO01 = 242;                // 644M1
            public const int HDC_TO02 = 252;                // 644M2
            // HDC_T0xx = 248 + 0xXX: HDC_T00E — базовая станция 677M (262)
            public const int HDC_T001 = 235;                // 657M
            public const int HDC_T005 = 253;                // 657M2
            public const int HDC_T006 = 254;                // 657M3
            public const int HDC_T00D = 261;                // 657M4
            public const int HDC_T00E = 262;                // 677M
            public const int HDC_T00F = 263;                // 657M5
            public const int HDC_T010 = 264;                // 657M6
            public const int HDC_T011 = 265;                // 657M7
            public const int HDC_T012 = 266;                // 679M
            public const int BAIKAL_CONTR = 243;            // 663M, радиомодуль Wi-Fi без PSM
        }

        public static class Card
        {
            public const int INSTALLED = 1;
        }

        public static class Eeprom
        {
            public const int INSTALLED = 1;
        }

        public static class Speaker
        {
            public const int ACTIVE = 1;
        }
    }
}

namespace ConfigurationTool
{
    /// <summary>
    /// Коды команд устройства, которые записываются в sp_control.txCmd.
    /// </summary>
    public enum Command : byte
    {
        WiFiGetParams = 0x04,       // Состояние Wi-Fi (ответ 4, затем список точек 5)
        Calibration = 0xA4,         // Калибровка ЭНП: счётчики param, как в 0xA4
        FirmwareUpload = 0xB0,      // Блок прошивки
        FirmwareDownload = 0xB1,    // Чтение CRC прошивки
    }
}

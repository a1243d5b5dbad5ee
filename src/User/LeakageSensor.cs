/*
 * Holds one leakage sensor's flags and readings; Clear resets the alarm flags and leakage_abs but
 * keeps connected and leakage_level.
 */
namespace ConfigurationTool.User
{
    public class LeakageSensor
    {
        public bool connected { get; set; }
        public bool leakage { get; set; }
        public bool low_level_bat { get; set; }
        public bool case_opened { get; set; }
        public ushort leakage_abs { get; set; }
        public ushort leakage_level { get; set; }
        public void Clear()
        {
            leakage = false;
            low_level_bat = false;
            case_opened = false;
            leakage_abs = 0;
        }
    }
}

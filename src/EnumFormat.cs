/*
 * Chooses the stored encoding: XML text through XmlSerializer, or BinaryFormatter output.
 */
namespace ConfigurationTool
{
    public enum EnumFormat
    {
        XML,
        Binary
    }
}

/*
 * Two-valued enum whose members serialize to XML as "0" and "1", matching their numeric values.
 */
namespace telsalia.licensing.enums
{
    public enum VmDetection
    {
        [System.Xml.Serialization.XmlEnum("0")]
        VD_ALLOWED = 0,
        [System.Xml.Serialization.XmlEnum("1")]
        VD_NOT_ALLOWED = 1
    }
}

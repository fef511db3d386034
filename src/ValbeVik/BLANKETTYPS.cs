/*
 * Maps a BLANKETTYPS XML root to its repeated BLANKETTYP elements.
 */
using System.Xml.Serialization;

namespace ValbeVik
{
    [XmlRoot("BLANKETTYPS")]
    public class BLANKETTYPS
    {
        [XmlElement("BLANKETTYP")]
        public BLANKETTYP[] BLANKETTYPList { get; set; }
    }
}

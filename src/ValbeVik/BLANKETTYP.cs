/*
 * One form type of the blankett list: the text shown, the template it is made from, whether it is
 * an own form type, which standard (earlier or current) it belongs to and which type it was made
 * from. Stored as XML through BLANKETTYPS.
 */
using System;

namespace ValbeVik
{
    public class BLANKETTYP
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool IsCustom { get; set; }
        public bool IsTidigare { get; set; }
        public string ParentBlankett { get; set; }
        public Guid Id { get; set; }
    }
}

/*
 * One entry of the object list of the document designation: its code (ValueMember), the text
 * shown in the list (DisplayMember), the text without the code and the standard it belongs to.
 */
namespace ValbeVik
{
    public class OBJEKT
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public string HiddenDisplayMember { get; set; }
        public string Standard { get; set; }
    }
}

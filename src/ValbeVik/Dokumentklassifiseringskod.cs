/*
 * One entry of the document classification list of the document designation: the text shown in
 * the list, the code (such as &EFA) it puts into the designation, and the plain title the list is
 * sorted by.
 */
namespace ValbeVik
{
    public class Dokumentklassifiseringskod
    {
        public string OrderBy { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }
}

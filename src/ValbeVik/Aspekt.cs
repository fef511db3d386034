/*
 * One entry of the aspect list of the document designation: the text shown in the list and the
 * aspect sign (=, - or +) it puts into the designation.
 */
namespace ValbeVik
{
    public class Aspekt
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }
}

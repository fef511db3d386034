/*
 * Pairs a display text with a value for filter choices.
 */
namespace ValbeVik
{
    public class FilterColumn
    {
        public string DisplayMember { set; get; }

        public string ValueMember { get; set; }
    }
}

/*
 * Placeholder, being written.
 */
using System.Windows.Forms;

namespace ValbeVik
{
    public partial class Sakerhet : UserControl
    {
    }
}

/*
 * Copies a layer colour choice into the detail-layer colour box of the same name plus "D", but
 * only while the shared linking flag is set.
 */
using System;
using System.Windows.Forms;

namespace ValbeVik
{
	public partial class SystemSettings : UserControl
	{
		public SystemSettings()
		{
			InitializeComponent();
		}
		private void TLayCol_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (GblVal.TKOPPLAChecked)
			{
				var cb = (ComboBox)sender;
				// For example, "TLayCol" becomes "TLayColD". The true argument makes the search
				// include nested controls, since both boxes sit inside the group box.
				var foundarr = Controls.Find(cb.Name.Replace("LayCol", "LayColD"), true);
				if (foundarr.Length > 0)
				{
					var tb = (ComboBox)foundarr[0];
					tb.SelectedIndex = cb.SelectedIndex;
				}
			}
		}
	}
}

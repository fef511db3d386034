/*
 * Copies control values to and from a DataMap by control Name, walking nested containers. Text
 * boxes and combo boxes give their Text, check boxes and radio buttons their Checked state
 * ("True"/"False"), numeric pickers their Value and date pickers their Value as text.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace iutility
{
    public static class DataConverter
    {
        public static DataMap CtlsToDataMap(Control.ControlCollection controls)
        {
            DataMap map = new DataMap();
            Collect(controls, map);
            return map;
        }

        /// <summary>
        /// A control named T_… takes the value stored as T-… when the map has no T_… key: the
        /// settings store layer codes with a dash, which a control name cannot hold.
        /// </summary>
        public static void DataMapToCtls(DataMap map, Control.ControlCollection controls)
        {
            if (map == null)
                return;
            string[] keys = map.Keys;
            foreach (Control ctl in controls)
            {
                string key = keys.Contains(ctl.Name) ? ctl.Name : ctl.Name.Replace('_', '-');
                if (!string.IsNullOrEmpty(ctl.Name) && keys.Contains(key) && !(ctl is GroupBox) && !(ctl is Panel) && !(ctl is TabControl) && !(ctl is TabPage) && !(ctl is Label) && !(ctl is Button))
                    SetValue(ctl, map.GetStrParam(key) ?? string.Empty);
                if (ctl.HasChildren)
                    DataMapToCtls(map, ctl.Controls);
            }
        }

        private static void Collect(Control.ControlCollection controls, DataMap map)
        {
            foreach (Control ctl in controls)
            {
                object value = GetValue(ctl);
                if (value != null && !string.IsNullOrEmpty(ctl.Name))
                    map.SetParam(ctl.Name, value);
                if (ctl.HasChildren)
                    Collect(ctl.Controls, map);
            }
        }

        private static object GetValue(Control ctl)
        {
            if (ctl is CheckBox)
                return ((CheckBox)ctl).Checked.ToString();
            if (ctl is RadioButton)
                return ((RadioButton)ctl).Checked.ToString();
            if (ctl is NumericUpDown)
                return ((NumericUpDown)ctl).Value.ToString();
            if (ctl is DateTimePicker)
                return ((DateTimePicker)ctl).Value.ToString();
            if (ctl is TextBoxBase || ctl is ComboBox)
                return ctl.Text;
            return null;
        }

        private static void SetValue(Control ctl, string value)
        {
            bool check;
            if (ctl is CheckBox)
                ((CheckBox)ctl).Checked = bool.TryParse(value, out check) && check;
            else if (ctl is RadioButton)
                ((RadioButton)ctl).Checked = bool.TryParse(value, out check) && check;
            else if (ctl is NumericUpDown)
            {
                decimal number;
                if (decimal.TryParse(value, out number))
                    ((NumericUpDown)ctl).Value = Math.Max(((NumericUpDown)ctl).Minimum, Math.Min(((NumericUpDown)ctl).Maximum, number));
            }
            else if (ctl is DateTimePicker)
            {
                DateTime date;
                if (DateTime.TryParse(value, out date))
                    ((DateTimePicker)ctl).Value = date;
            }
            else if (ctl is TextBoxBase || ctl is ComboBox)
                ctl.Text = value;
        }
    }
}

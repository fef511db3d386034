/*
 * Name/value map shared by the add-in, the CAD host wrapper and the separate modules. Keys are
 * strings, values any object. Keys and GetKeys hand out snapshots, so callers may set values
 * while they walk the keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace iutility
{
    public class DataMap
    {
        private readonly Dictionary<string, object> data = new Dictionary<string, object>();
        private readonly List<string> order = new List<string>();

        public DataMap()
        {
        }

        /// <summary>
        /// Keys from column 0 and values from column 1 of a name/value table.
        /// </summary>
        public DataMap(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row[0] == DBNull.Value)
                    continue;
                object value = row[1];
                SetParam(row[0].ToString(), value == DBNull.Value ? null : value);
            }
        }

        public object this[string key]
        {
            get { return GetParam(key); }
            set { SetParam(key, value); }
        }

        public int Count
        {
            get { return order.Count; }
        }

        public string[] Keys
        {
            get { return order.ToArray(); }
        }

        public IEnumerable<string> GetKeys()
        {
            return order.ToArray();
        }

        public void SetParam(string key, object value)
        {
            if (!data.ContainsKey(key))
                order.Add(key);
            data[key] = value;
        }

        public object GetParam(string key)
        {
            object value;
            return key != null && data.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// The value as text; "" for a missing key or DBNull, null for a key stored as null.
        /// </summary>
        public string GetStrParam(string key)
        {
            if (key == null || !data.ContainsKey(key))
                return string.Empty;
            object value = data[key];
            if (value == DBNull.Value)
                return string.Empty;
            return value == null ? null : value.ToString();
        }

        public bool GetBoolParam(string key)
        {
            bool result;
            return bool.TryParse(GetStrParam(key), out result) && result;
        }

        public int GetIntParam(string key)
        {
            int result;
            int.TryParse(GetStrParam(key), out result);
            return result;
        }

        /// <summary>
        /// Copies every entry of other into this map; values of other replace existing ones.
        /// </summary>
        public void Append(DataMap other)
        {
            if (other == null || other == this)
                return;
            foreach (string key in other.Keys)
                SetParam(key, other.GetParam(key));
        }

        public void Remove(string key)
        {
            if (key != null && data.Remove(key))
                order.Remove(key);
        }
    }
}

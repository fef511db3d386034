/*
 * Thin helpers over the Windows registry that read subkey names and values, write plain or DWORD
 * values, delete key trees and read per-user values under HKEY_USERS. Failures inside each
 * helper's try block are swallowed: readers return null, and writers and the delete return
 * silently.
 */
using Microsoft.Win32;
using System;
namespace ValbeVik
{
    public static class RFunct
    {

        public static string[] ReadSubKeys(RegistryKey regGroup, string subKey)
        {
            RegistryKey regKey = regGroup.OpenSubKey(subKey);
            // Null means either that the subkey is missing or that its names could not be listed.
            if (regKey == null) return null;

            try
            {
                return regKey.GetSubKeyNames();
            }

            catch
            {
                return null;
            }
            finally
            {
                regKey.Close();
            }
        }
        public static string ReadValue
            (RegistryKey regGroup, string subKey, string keyName)
        {
            RegistryKey regKey = regGroup.OpenSubKey(subKey);
            if (regKey == null) return null;
            try
            {
                // A missing value makes GetValue return null, so ToString throws and the catch
                // turns that into null.
                return regKey.GetValue(keyName).ToString();
            }
            catch
            {
                return null;
            }
            finally
            {
                regKey.Close();
            }
        }
        public static void WriteDWordValue
            (RegistryKey regGroup, string subKey,
            string KeyName, object Value)
        {
            // CreateSubKey opens an existing key or creates it, so the key need not exist before
            // writing.
            RegistryKey regKey = regGroup.CreateSubKey(subKey);
            if (regKey == null) return;
            try
            {
                regKey.SetValue(KeyName, Value, RegistryValueKind.DWord);
            }
            catch
            { }
            finally
            {
                regKey.Close();
            }
        }
        public static void WriteValue
            (RegistryKey regGroup, string subKey,
            string KeyName, object Value)
        {
            RegistryKey regKey = regGroup.CreateSubKey(subKey);
            if (regKey == null) return;

            try
            {
                regKey.SetValue(KeyName, Value);
            }
            catch
            { }
            finally
            {
                regKey.Close();
            }

        }

        public static void DeleteSubKeyTree(RegistryKey regGroup, string subKey, string keyName)
        {
            try
            {
                RegistryKey prodKey = regGroup;
                // The tree is deleted only when the full path can be opened, so a missing key is
                // not treated as an error.
                var regKey = prodKey.OpenSubKey(subKey + "\\" + keyName);
                if (regKey != null)
                {
                    regKey.Close();
                    prodKey.DeleteSubKeyTree(subKey + "\\" + keyName);
                }
            }
            catch (Exception)
            {
            }
        }

        internal static string ReadValueHKUser(string sid, string subKey, string keyName)
        {

            RegistryKey regGroup = Registry.Users;
            RegistryKey regKey = null;
            try
            {
                // The path is the user's SID followed by subKey, read under Registry.Users.
                regKey = regGroup.OpenSubKey(sid + "\\" + subKey);
            }
            catch (Exception)
            {
                return null;
            }
            if (regKey == null) return null;
            try
            {
                var res = regKey.GetValue(keyName).ToString();
                return res;
            }
            catch
            {
                return null;
            }
            finally
            {
                regKey.Close();
            }
        }
    }

}

/*
 * Registration form: the user enters name, company, address, phone, e-mail, licence key and
 * password, and Registrera checks them with the maker's licence service (BrandLicense). Only a key
 * the service accepts closes the form with OK; a refused key leaves the form open with a message.
 * The fields start from the values stored under the given HKEY_CURRENT_USER path, which the form
 * only reads.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SecureApp
{
    public partial class Form1 : Form
    {
        public Form1(string appPassword, string regPath)
        {
            InitializeComponent();
            this.Text = ValbeVik.GblVal.productcaption + " Registrera licens";
            txtPassword.Text = appPassword;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regPath))
            {
                if (key != null)
                {
                    txtUserName.Text = Convert.ToString(key.GetValue("UserName"));
                    txtCompanyName.Text = Convert.ToString(key.GetValue("CompanyName"));
                    txtAddress.Text = Convert.ToString(key.GetValue("Address"));
                    txtPhone.Text = Convert.ToString(key.GetValue("Phone"));
                    txtEmail.Text = Convert.ToString(key.GetValue("Email"));
                    txtSerialKey.Text = Convert.ToString(key.GetValue("SerialKey"));
                }
            }
        }

        /// <summary>
        /// Asks the licence service about the entered name, key and password. Returns true and
        /// sets DialogResult OK only when the service accepts them; otherwise shows why and
        /// returns false.
        /// </summary>
        public bool Register()
        {
            ValbeVik.BrandLicense service = new ValbeVik.BrandLicense();
            if (service.ValidateLicense(txtUserName.Text.Trim(), txtSerialKey.Text.Trim(), txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
                return true;
            }
            MessageBox.Show("Licensnyckeln kunde inte verifieras. Kontrollera namn, licensnyckel och lösenord, eller kontakta support@vendor.example.", this.Text);
            return false;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            Register();
        }
    }
}

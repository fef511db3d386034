/*
 * Stand-in for the CAD host's start of the add-in (CadHost.exe): `mono CadHost.exe <Command> [args]`
 * loads IxdeRoTELEUI.dll from its own folder and calls one command by name, as the host does from
 * its command line: a public static method of ValbeVik.VVSUIClass (RunUI, Command1-10,
 * ShowFileRenameWizard, RegisterProduct, SetDefaultSettings ...), or, given as
 * MessageBoxShower.<Command>, a method of ManagedClasses.MessageBoxShower. The command line
 * (DLLWraper.WriteMessage) goes to stdout. Windows left open by the command keep the host running
 * until they close.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace iutility
{
    public static class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Användning: CadHost.exe <Kommando> [argument]   t.ex. RunUI, Command5, MessageBoxShower.Command2");
                return 2;
            }
            DLLWraper.GetCADApp();
            CreateUninstallKeys();

            Assembly addin = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "IxdeRoTELEUI.dll"));
            string typeName = "ValbeVik.VVSUIClass", command = args[0];
            if (command.Contains('.'))
            {
                typeName = "ManagedClasses." + command.Substring(0, command.LastIndexOf('.'));
                command = command.Substring(command.LastIndexOf('.') + 1);
            }
            Type type = addin.GetType(typeName, true);
            string[] values = args.Skip(1).ToArray();
            MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == command && m.GetParameters().Length == values.Length);
            if (method == null)
            {
                Console.WriteLine("Okänt kommando: " + args[0]);
                return 2;
            }
            object[] parameters = method.GetParameters().Select((p, i) => Convert.ChangeType(values[i], p.ParameterType)).ToArray();
            object target = method.IsStatic ? null : Activator.CreateInstance(type, command);
            object result;
            try
            {
                result = method.Invoke(target, parameters);
            }
            catch (TargetInvocationException ex)
            {
                DLLWraper.WriteMessage(args[0] + ": " + ex.InnerException);
                Environment.Exit(1);
                return 1;
            }
            if (result != null)
                DLLWraper.WriteMessage(args[0] + ": " + result);

            // Modeless windows of the command run on this thread until the last one closes.
            Form open;
            while ((open = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Visible)) != null)
                Application.Run(open);

            // Ends threads the command left behind, as closing the host would.
            Environment.Exit(result is int ? (int)result : 0);
            return 0;
        }

        /// <summary>
        /// The Windows uninstall keys the add-in reads (VVSUIClass.IsAdobeInstalled), empty, where
        /// the registry lacks them.
        /// </summary>
        private static void CreateUninstallKeys()
        {
            try
            {
                foreach (string key in new[] { @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall" })
                    using (RegistryKey existing = Registry.LocalMachine.OpenSubKey(key))
                        if (existing == null)
                            Registry.LocalMachine.CreateSubKey(key).Close();
            }
            catch (Exception ex)
            {
                DLLWraper.WriteMessage("Registret kunde inte ändras: " + ex.Message);
            }
        }
    }
}

/*
 * Holds licence and registration details in a serializable record made only of string properties.
 */
using System;

namespace ValbeVik
{
    /// <summary>
    /// Serializable lets the runtime's formatters persist the properties' backing fields. Counts,
    /// dates and flags are all stored as text, so callers must parse them.
    /// </summary>
    [Serializable]
    public class IxdeRoRegistry
    {
        /// <summary>
        /// The parameterless constructor leaves every property null until it is assigned.
        /// </summary>
        public IxdeRoRegistry() { }

        public string Address { get; set; }
        public string Black { get; set; }
        public string CADProgram { get; set; }
        public string CompanyName { get; set; }
        public string DaysLeft { get; set; }
        public string Email { get; set; }
        public string Install { get; set; }
        public string Password { get; set; }
        public string Phone { get; set; }
        public string Registered { get; set; }
        public string SerialKey { get; set; }
        public string Use { get; set; }
        public string UserName { get; set; }
        public string WindowsUserName { get; set; }
        public string BackDate { get; set; }
        public string TotalTrialDays { get; set; }
        public string RegisteredDate { get; set; }
        public string TotalDays { get; set; }
        public string Expired { get; set; }
    }
}

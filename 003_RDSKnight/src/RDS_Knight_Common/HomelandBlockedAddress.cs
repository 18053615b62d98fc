using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IniParser.Model;

namespace RDS_Knight_Common
{
    /// <summary>
    /// An address Homeland protection has blocked, kept in the global settings' section
    /// [HomelandBlockedAddresses] as ADDRESS=COUNTRY;yyyy-MM-ddTHH:mm:ss (local time).
    /// </summary>
    public class HomelandBlockedAddress
    {
        private const string Section = "HomelandBlockedAddresses";

        public string Address { get; private set; }

        /// <summary>
        /// The ISO 3166 code of the country the address belongs to.
        /// </summary>
        public string CountryCode { get; private set; }

        public DateTime BlockedAt { get; private set; }

        private HomelandBlockedAddress(KeyData entry)
        {
            string[] fields = entry.Value.Split(';');
            Address = entry.KeyName;
            CountryCode = fields[0];
            BlockedAt = fields.Length > 1 ? DateTime.ParseExact(fields[1], "s", CultureInfo.InvariantCulture) : DateTime.MinValue;
        }

        public static List<HomelandBlockedAddress> LoadAll()
        {
            return GlobalSettings.Load().Values[Section].Select(entry => new HomelandBlockedAddress(entry)).ToList();
        }

        /// <summary>
        /// Lets the address connect again: it is removed for good.
        /// </summary>
        public void Unblock()
        {
            GlobalSettings settings = GlobalSettings.Load();
            settings.Values[Section].RemoveKey(Address);
            settings.Save();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RDS_Knight_Common.GeoIP
{
    /// <summary>
    /// A country by its ISO 3166 alpha-2 code and English name, from the list shipped in this
    /// library (countries.txt, "CODE;Name" lines). Countries sort by name.
    /// </summary>
    public class Country : IComparable<Country>
    {
        private static List<Country> countries;

        private readonly string code;
        private readonly string name;

        private Country(string code, string name)
        {
            this.code = code;
            this.name = name;
        }

        public string getCode()
        {
            return code;
        }

        public string getName()
        {
            return name;
        }

        /// <summary>
        /// Every country of the list, in a new list the caller may change.
        /// </summary>
        public static List<Country> GetAll()
        {
            if (countries == null)
            {
                using (Stream stream = typeof(Country).Assembly.GetManifestResourceStream("RDS_Knight_Common.GeoIP.countries.txt"))
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    countries = reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(line => line.Trim().Split(new[] { ';' }, 2))
                        .Select(fields => new Country(fields[0], fields[1]))
                        .ToList();
                }
            }
            return new List<Country>(countries);
        }

        /// <summary>
        /// The country of a code in any letter case; null for an unknown one.
        /// </summary>
        public static Country GetByCode(string code)
        {
            return GetAll().FirstOrDefault(country => country.code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }

        public int CompareTo(Country other)
        {
            return string.Compare(name, other.name, StringComparison.InvariantCulture);
        }

        public override string ToString()
        {
            return name;
        }
    }
}

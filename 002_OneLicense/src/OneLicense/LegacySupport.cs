/*
 * Reads the Support section of an optional support file into four string properties, leaving each
 * one empty when the file is missing or the read fails.
 */
using System;
using System.IO;

namespace OneLicense
{
    /// <summary>
    /// Legacy support license information
    /// </summary>
    internal class LegacySupport
    {
        internal string End { get; set; } = "";

        internal string ProductId { get; set; } = "";

        internal string Edition { get; set; } = "";
        
        internal string Users { get; set; } = "";

        internal LegacySupport(string supportFilePath)
        {
            if (string.IsNullOrEmpty(supportFilePath))
            {
                throw new ArgumentException("filePath is null or empty");
            }

            if (!File.Exists(supportFilePath))
            {
                // A missing file is not an error: every property keeps its empty default.
                return;
            }

            File.SetAttributes(supportFilePath, FileAttributes.Normal);
            // Any read failure is swallowed. Properties read before the failure keep their values
            // and the rest stay empty.
            try
            {
                IniFileReader reader = new IniFileReader(supportFilePath);
                End = reader.Get("Support", "End");
                ProductId = reader.Get("Support", "ProductID");
                Edition = reader.Get("Support", "Edition");
                Users = reader.Get("Support", "Users");
            }
            catch (Exception)
            {
                // do nothing
            }
        }
    }
}

using System;
using System.IO;
using System.Text;
using System.Threading;
using IniParser;
using IniParser.Model;

namespace TwoFactor.Common
{
	/// <summary>
	/// One INI file of the two-factor settings folder, read and written as UTF-16 (Encoding.Unicode).
	/// Reading merges the file's values over the given defaults; every write reads the file again
	/// under a named mutex, so that separate processes take turns.
	/// </summary>
	internal class SettingsFile
	{
		private readonly string filePath;
		private readonly string mutexName;
		private readonly FileIniDataParser parser = new FileIniDataParser();

		internal SettingsFile(string fileName, string mutexName)
		{
			filePath = Path.Combine(Product.TwoFactorSettingsPath, fileName);
			this.mutexName = mutexName;
		}

		/// <summary>
		/// The defaults with the file's values over them. Keys absent from the file keep their
		/// default values.
		/// </summary>
		internal IniData Read(IniData defaults)
		{
			if (File.Exists(filePath))
			{
				defaults.Merge(parser.ReadFile(filePath, Encoding.Unicode));
			}
			return defaults;
		}

		/// <summary>
		/// Applies the change to the file's current values and writes them back. After 30 seconds
		/// without the mutex it gives up with an exception.
		/// </summary>
		internal void Update(IniData defaults, Action<IniData> change)
		{
			using (var globalMutex = new Mutex(false, mutexName))
			{
				if (!globalMutex.WaitOne(TimeSpan.FromSeconds(30), false))
				{
					throw new TimeoutException("Failed to acquire exclusive access to " + filePath);
				}
				try
				{
					IniData values = Read(defaults);
					change(values);
					Directory.CreateDirectory(Product.TwoFactorSettingsPath);
					parser.WriteFile(filePath, values, Encoding.Unicode);
				}
				finally
				{
					globalMutex.ReleaseMutex();
				}
			}
		}
	}
}

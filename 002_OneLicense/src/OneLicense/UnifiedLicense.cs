/*
 * Reads a signed INI license file, checks its layout, signature, limits and hardware binding, and
 * reports per-software product and support validity. A shared instance is created on first access
 * to Current and reads the default license file for the software last passed to Refresh; Refresh
 * and Setup clear that instance so the next access reads a newly activated file. Activate loads a
 * candidate file through the activation constructor and, when it is valid, copies it over the
 * default file, records the license id and trial count under the registry key, and saves the
 * machine inventory that later loads compare against. ActivateAll then runs each other registered
 * software's command with /activate so that software takes the same file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

using IniParser;
using IniParser.Exceptions;
using IniParser.Model;
using IniParser.Parser;

namespace OneLicense {
	internal class UnifiedLicense {
		/// <summary>
		/// The key holds one value per registered software, named after it and holding its command,
		/// next to activation and trial values whose names carry the RegistryKeyName prefixes.
		/// </summary>
		private const string LicenseRegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\RalleTo\License";
		private const string DefaultLicenseFileName = "license.ini";
		/// <summary>
		/// The doubled braces are literal characters in this plain string, so whatever fills the
		/// tokens must match them with both braces.
		/// </summary>
		internal const string UrlTemplate = "https://licensing.example/activation/start/{{HARDWAREID}}/{{COMPUTERNAME}}";

		private readonly string licenseFileName;
		/// <summary>
		/// Chooses the hardware check: an activation file is compared with the machine as it is
		/// now, an installed license with the saved inventory.
		/// </summary>
		private readonly bool isActivation;

		/// <summary>
		/// The instance is built on the first access after Refresh cleared it, and its constructor
		/// reads the file at once, so Model takes whatever currentModel holds at that moment.
		/// </summary>
		internal static UnifiedLicense Current {
			get {
				if (UnifiedLicense._current == null) {
					UnifiedLicense._current = new UnifiedLicense();
				}
				return UnifiedLicense._current;
			}
		}

		private static UnifiedLicense _current = null;

		/// <summary>
		/// The software the current license is read for, set by Refresh.
		/// </summary>
		private static string currentModel = null;

		internal static string TemporaryFilePath {
			get {
				Directory.CreateDirectory(Path.GetTempPath());
				// The sortable local time has its colons replaced because Windows file names
				// cannot contain them, and the .ini ending is needed because Load rejects other
				// extensions; two calls within the same second return the same path.
				return Path.Combine(Path.GetTempPath(), "license-" + DateTime.Now.ToString("s").Replace(":", "-") + ".ini");
			}
		}

		internal string Model { get; private set; }

		internal string LicenseFilePath {
			get { return this.licenseFileName; }
		}

		internal string LicenseId { get; private set; }

		internal string ComputerId { get; private set; } = "";

		internal string HardwareId { get; private set; }

		internal string Notice { get; private set; } = "";

		internal string Signature { get; private set; }

		internal Dictionary<string, LicenseProduct> Products { get; private set; } = new Dictionary<string, LicenseProduct>();

		internal Dictionary<string, LicenseSupport> Supports { get; private set; } = new Dictionary<string, LicenseSupport>();

		/// <summary>
		/// Starts as a failure; Load overwrites it on every path that reaches past its first check,
		/// and only its last step sets Valid.
		/// </summary>
		internal LicenseStatus Status { get; private set; } = LicenseStatus.FailureReadingFile;

		/// <summary>
		/// Caches GetIsEnabled per software name; Register drops the entry so the next lookup reads
		/// the registry again.
		/// </summary>
		private static Dictionary<string, bool> enabledSoftwares = new Dictionary<string, bool>();

		private UnifiedLicense() {
			this.Model = currentModel;
			// A relative name, so it resolves against the process's current directory, the same
			// place Activate copies to by default.
			this.licenseFileName = DefaultLicenseFileName;
			this.isActivation = false;
			this.Load();
		}

		/// <summary>
		/// Model stays null here, so the parameterless validity check is always false on this
		/// instance and callers read Products directly.
		/// </summary>
		internal UnifiedLicense(string activationFileName) {
			if (string.IsNullOrEmpty(activationFileName)) {
				throw new ArgumentException("license file name is null or empty");
			}
			this.licenseFileName = activationFileName;
			this.isActivation = true;
			this.Load();
		}

		internal bool GetLicenseIsCurrentlyValid() {
			return GetLicenseIsCurrentlyValid(this.Model);
		}

		internal bool GetLicenseIsCurrentlyValid(string software) {
			// A null Model, a license that failed any Load check, or a software missing from the
			// file all count as not valid, before expiry is looked at.
			if (string.IsNullOrEmpty(software) || this.Status != LicenseStatus.Valid || !this.Products.ContainsKey(software)) {
				return false;
			}
			return !this.Products[software].GetIsLicenseExpired();
		}

		internal bool GetSupportIsCurrentlyValid(string software) {
			if (string.IsNullOrEmpty(software) || this.Status != LicenseStatus.Valid || !this.Supports.ContainsKey(software)) {
				return false;
			}
			return !this.Supports[software].GetIsSupportExpired();
		}

		internal static bool GetIsEnabled(string software) {
			if (string.IsNullOrEmpty(software)) {
				return false;
			}

			// The first answer for a name is kept for the life of the process; only Register
			// clears it.
			if (!UnifiedLicense.enabledSoftwares.ContainsKey(software)) {
				string activationFile = (string)LicenseUtils.GetRegistryValue(LicenseRegistryKey, software, "");
				UnifiedLicense.enabledSoftwares[software] = !string.IsNullOrEmpty(activationFile);
			}
			return UnifiedLicense.enabledSoftwares[software];
		}

		internal bool TryGetProduct(string software, out LicenseProduct product) {
			// Null is mapped to an empty key because Dictionary.TryGetValue throws on a null key.
			return this.Products.TryGetValue(software ?? "", out product);
		}

		internal bool GetIsTrial() {
			return this.TryGetProduct(this.Model, out LicenseProduct product) && product.Type == LicenseType.Trial;
		}

		/// <summary>
		/// Whole days left before the trial of the current software ends; 0 once it has ended.
		/// </summary>
		internal int GetTrialRemainingDays() {
			if (!this.TryGetProduct(this.Model, out LicenseProduct product) || product.GetIsLicenseExpired()) {
				return 0;
			}
			// Ceiling counts a started day as a whole one: 2.1 days left gives 3 and 0.2 gives 1,
			// while an expired trial returned 0 above.
			return (int)Math.Ceiling((product.Expires - DateTime.Now).TotalDays);
		}

		internal int GetUsers() {
			return this.TryGetProduct(this.Model, out LicenseProduct product) ? product.Users : 0;
		}

		/// <summary>
		/// Drops the license read so far, so the next access to Current reads it again for the
		/// software. Online, the license server is first asked for this machine's license: an
		/// answer replaces the license once it activates, a refusal is kept for the status text.
		/// </summary>
		internal static void Refresh(string software, bool online) {
			// The model is set before the instance is cleared so the next Current reads the
			// license for this software.
			UnifiedLicense.currentModel = software;
			UnifiedLicense._current = null;
			if (online) {
				string response;
				// On success the response is the license text; on failure it is kept so the status
				// text can show the refusal.
				if (LicenseApi.RetrieveCheckedLicense(Inventory.Current.HardwareId, out response) == TaskResult.Success) {
					// The activation result is only logged; Current was already cleared, so the
					// next access reads whatever Activate copied.
					Logger.Debug("Checked license activation: " + ActivateAnswer(software, response));
				}
				else {
					LicenseApiResponse.Save(response, software);
				}
			}
		}

		/// <summary>
		/// Activates a license the license server answered with.
		/// </summary>
		private static ActivationResult ActivateAnswer(string software, string license) {
			string licenseFileName = TemporaryFilePath;
			File.WriteAllText(licenseFileName, license, Encoding.UTF8);
			return Activate(software, licenseFileName);
		}

		/// <summary>
		/// Writes the command that runs the software's activation, which GetIsEnabled and
		/// ActivateAll read.
		/// </summary>
		internal static bool Register(string software, string commandPath) {
			try {
				// Registry.SetValue creates the key if it is missing; writing under
				// HKEY_LOCAL_MACHINE needs administrative rights, and any exception ends in false.
				Registry.SetValue(LicenseRegistryKey, software, commandPath);
				UnifiedLicense.enabledSoftwares.Remove(software);
				return true;
			}
			catch (Exception e) {
				Logger.Error(e);
				return false;
			}
		}

		/// <summary>
		/// Registers the software and, when it has no valid license yet, asks the license server
		/// for its first one, a trial. True once the software holds a valid license.
		/// </summary>
		internal static bool Setup(string software, string commandPath) {
			if (!Register(software, commandPath)) {
				return false;
			}
			// Reads the license already on disk for this software before deciding whether a trial
			// is needed.
			Refresh(software, false);
			if (!Current.GetLicenseIsCurrentlyValid()) {
				string response;
				if (LicenseApi.RetrieveTrialLicense(Inventory.Current.HardwareId, software, out response) != TaskResult.Success) {
					LicenseApiResponse.Save(response, software);
					return false;
				}
				// The activation result is not checked; reading the license again and testing it
				// below decides the return value.
				ActivateAnswer(software, response);
				Refresh(software, false);
			}
			return Current.GetLicenseIsCurrentlyValid();
		}

		/// <summary>
		/// Activates the license file for the software, then, once it succeeded, hands it on to the
		/// other registered softwares.
		/// </summary>
		internal static ActivationResult ActivateAll(string software, string licenseFileName) {
			if (string.IsNullOrEmpty(licenseFileName)) {
				throw new ArgumentException("license file name is null or empty");
			}

			ActivationResult result = Activate(software, licenseFileName);
			// An activation that succeeded on an expired license is still handed on to the other
			// softwares.
			if (result != ActivationResult.Success && result != ActivationResult.SuccessExpired) {
				return result;
			}

			// OpenSubKey takes a path below the hive, so the hive prefix is cut from the full key
			// name; it returns null when the key does not exist.
			using (RegistryKey softwaresKey = Registry.LocalMachine.OpenSubKey(LicenseRegistryKey.Remove(0, @"HKEY_LOCAL_MACHINE\".Length))) {
				if (softwaresKey != null) {
					foreach (string softwareName in softwaresKey.GetValueNames()) {
						// Only the other softwares' commands; the key also holds activation values.
						if (softwareName == software || !LicenseModel.GetAll().Contains(softwareName)) {
							continue;
						}
						try {
							string command = (string) softwaresKey.GetValue(softwareName);
							if (!string.IsNullOrEmpty(command)) {
								Logger.Debug("Executing command: " + command + " /activate \"" + licenseFileName + "\"");
								// With UseShellExecute false the command must name an executable
								// file, and WaitForExit runs the commands one after another; a
								// failing command is logged and the loop goes on.
								Process process = new Process {
									StartInfo = {
										UseShellExecute = false,
										FileName = command,
										Arguments = "/activate \"" + licenseFileName + "\""
									}
								};
								process.Start();
								process.WaitForExit();
							}
						}
						catch (Exception e) {
							Logger.Error("An error occured while executing activation for subscribed software: " + softwareName);
							Logger.Error(e);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The default destination is the file the Current instance reads.
		/// </summary>
		internal static ActivationResult Activate(string software, string licenseFileName, string destinationLicenseFileName = DefaultLicenseFileName) {
			if (string.IsNullOrEmpty(software)) {
				throw new ArgumentException("software is null or empty");
			}
			if (!File.Exists(licenseFileName)) {
				throw new ArgumentException("license file path does not exist: " + licenseFileName);
			}
			if (string.IsNullOrEmpty(destinationLicenseFileName)) {
				throw new ArgumentException("destination license file path is null or empty");
			}

			// Stays the result when the constructor or any step below throws.
			ActivationResult activationResult = ActivationResult.FailureInvalidFile;
			try {
				// The activation constructor requires the file's hardware id to match the current
				// machine's inventory hash.
				UnifiedLicense temp = new UnifiedLicense(licenseFileName);
				if (temp.Status == LicenseStatus.Valid) {
					if (!temp.Products.ContainsKey(software)) {
						Logger.Error("Failed to activate license: software is not in license");
						activationResult = ActivationResult.FailureWrongSoftware;
					}
					else if (temp.GetTrialActivations(software) > 3) {
						Logger.Error("Failed to activate license: number of trials is greater than the maximum autorized");
						activationResult = ActivationResult.FailureTooManyTrials;
					}
					else {
						Logger.Debug("license activated successfully");
						// The inventory is saved before the copy so that later loads of the
						// default file can compare the license with this snapshot.
						Inventory.Current.Save("inventory.ini");
						File.Copy(licenseFileName, destinationLicenseFileName, overwrite: true);
						Registry.SetValue(LicenseRegistryKey, RegistryKeyName.ActivationPrefix + software, temp.LicenseId);
						RegistryIntegrity.Keep(temp.HardwareId);
						if (temp.Products[software].Type == LicenseType.Trial) {
							// Stores the count that already includes this activation, so the next
							// trial activation starts one higher.
							Registry.SetValue(LicenseRegistryKey, RegistryKeyName.TrialPrefix + software, temp.GetTrialActivations(software));
						}
						activationResult = temp.Products[software].GetIsLicenseExpired() ? ActivationResult.SuccessExpired : ActivationResult.Success;
					}
				}
				else {
					// The cast maps by numeric value, so each failing LicenseStatus must share its
					// number with the matching ActivationResult.
					activationResult = (ActivationResult) temp.Status;
				}
			}
			catch {
				Logger.Error("Failed to activate license: license is invalid");
				activationResult = ActivationResult.FailureInvalidFile;
			}
			return activationResult;
		}

		/// <summary>
		/// Checks run in a fixed order and the first failure sets Status and returns: existence,
		/// extension, parsing and required keys, product and support sections, signature, limits,
		/// hardware.
		/// </summary>
		private void Load() {
			if (!File.Exists(this.licenseFileName)) {
				this.Status = LicenseStatus.FailureReadingFile;
				return;
			}

			// The comparison is case-sensitive, so a file ending in .INI gets
			// FailureWrongFileType.
			if (!".ini".Equals(Path.GetExtension(this.licenseFileName))) {
				this.Status = LicenseStatus.FailureWrongFileType;
				return;
			}

			try {
				var parser = new FileIniDataParser(new IniDataParser() {
					Configuration = { AssigmentSpacer = "" }
				});

				IniData data = parser.ReadFile(this.licenseFileName, Encoding.UTF8);
				if (!data.Sections.ContainsSection(LicenseSection.Main)) {
					Logger.Error("Failed to parse main section: section 'main' is missing");
					this.Status = LicenseStatus.FailureInvalidFile;
					return;
				}
				if (!data[LicenseSection.Main].ContainsKey(LicenseKey.LicenseId)) {
					Logger.Error("Failed to parse main section: 'licenseid' key is missing");
					this.Status = LicenseStatus.FailureInvalidFile;
					return;
				}
				if (!data[LicenseSection.Main].ContainsKey(LicenseKey.HardwareId)) {
					Logger.Error("Failed to parse main section: 'hardwareid' key is missing");
					this.Status = LicenseStatus.FailureInvalidFile;
					return;
				}
				if (!data[LicenseSection.Main].ContainsKey(LicenseKey.Notice)) {
					Logger.Error("Failed to parse main section: 'notice' key is missing");
					this.Status = LicenseStatus.FailureInvalidFile;
					return;
				}
				if (!data.Sections.ContainsSection(LicenseSection.Signature)) {
					Logger.Error("Failed to parse signature section: section 'signature' is missing");
					this.Status = LicenseStatus.FailureInvalidFile;
					return;
				}
				if (!data[LicenseSection.Signature].ContainsKey(LicenseKey.Signature)) {
					Logger.Error("Failed to parse signature section: 'signature' key is missing");
					this.Status = LicenseStatus.FailureInvalidFile;
					return;
				}

				this.LicenseId = data[LicenseSection.Main][LicenseKey.LicenseId];
				this.HardwareId = data[LicenseSection.Main][LicenseKey.HardwareId];
				this.Notice = data[LicenseSection.Main][LicenseKey.Notice];
				this.Signature = data[LicenseSection.Signature][LicenseKey.Signature];
				// The computer id key is optional; a missing key leaves it empty.
				this.ComputerId = data[LicenseSection.Main][LicenseKey.ComputerId] ?? "";

				// A later section with the same product or support name replaces the earlier one;
				// one unreadable section fails the whole file, though sections read before it stay
				// in the dictionaries.
				foreach (var section in data.Sections) {
					if (section.SectionName.StartsWith(LicenseSection.ProductPrefix)) {
						try {
							LicenseProduct product = new LicenseProduct(section);
							this.Products[product.Name] = product;
						}
						catch (Exception e) {
							Logger.Error("Failed to parse product section: " + e.Message);
							this.Status = LicenseStatus.FailureInvalidFile;
							return;
						}
					}
					else if (section.SectionName.StartsWith(LicenseSection.SupportPrefix)) {
						try {
							LicenseSupport support = new LicenseSupport(section);
							this.Supports[support.Name] = support;
						}
						catch (Exception e) {
							Logger.Error("Failed to parse support section: " + e.Message);
							this.Status = LicenseStatus.FailureInvalidFile;
							return;
						}
					}
				}
			}
			catch (Exception e) {
				Logger.Error("An error occured while parsing license file");
				Logger.Error(e);
				// Any exception while reading or parsing counts as a reading failure rather than
				// an invalid file.
				this.Status = LicenseStatus.FailureReadingFile;
				return;
			}

			// The signature is checked before the limits and the hardware, so a file failing both
			// reports the signature.
			if (!IsSignatureValid()) {
				Logger.Error("Failed to parse license file: signature is invalid");
				this.Status = LicenseStatus.FailureInvalidSignature;
				return;
			}
			if (!IsLicenseFileValid()) {
				Logger.Error("Failed to parse license file: license information is invalid");
				this.Status = LicenseStatus.FailureInvalidFile;
				return;
			}
			if (!IsHardwareValid()) {
				Logger.Error("Failed to parse license file: hardware is invalid");
				this.Status = LicenseStatus.FailureInvalidHardware;
				return;
			}

			Logger.Debug("License activated successfully");
			this.Status = LicenseStatus.Valid;
		}

		private bool IsLicenseFileValid() {
			try {
				foreach (var product in this.Products.Values) {
					// Rejects more than 9999 users, a trial over 90, and support ending more than
					// ten years from now.
					if (product.Users > 9999) {
						return false;
					}
					else if (product.Type == LicenseType.Trial && product.Trial > 90) {
						return false;
					}
				}
				foreach (var support in this.Supports.Values) {
					if (DateTime.Compare(support.Expires, DateTime.Now.AddYears(10)) > 0) {
						return false;
					}
				}
				return true;
			}
			catch (Exception e) {
				Logger.Error("An error occured while validating license file");
				Logger.Error(e);
			}
			return false;
		}

		private bool IsSignatureValid() {
			if (string.IsNullOrEmpty(Signature)) {
				Logger.Debug("signature is null or empty");
				return false;
			}
			if (!File.Exists(licenseFileName)) {
				Logger.Debug("license file does not exist");
				return false;
			}

			try {
				string content = File.ReadAllText(licenseFileName, Encoding.UTF8);
				// The file is read again and every occurrence of the signature text is removed, so
				// the verified content is the file with an empty signature value and must match,
				// as UTF-8 text, what was signed.
				content = content.Replace(this.Signature, "");
				return Cryptography.Verify(this.Signature, content);
			}
			catch (Exception e) {
				Logger.Error("An error occured while validating signature");
				Logger.Error(e);
			}
			return false;
		}

		private bool IsHardwareValid() {
			try {
				// Either branch ends in false when an exception is thrown or, for an installed
				// license, when its hardware id differs from the saved inventory hash.
				if (this.isActivation) {
					// unified license being activated
					return this.HardwareId.Equals(Inventory.Current.Hash);
				}
				else {
					// check if the license inventory has been modified
					var inventory = new Inventory("inventory.ini");
					if (this.HardwareId.Equals(inventory.Hash)) {
						// return if the hash corresponds to inventory.ini, and if inventory.ini corresponds to the machine
						return inventory.CompareTo(Inventory.Current);
					}
				}
			}
			catch (Exception e) {
				Logger.Error("An error occured while validating hardware");
				Logger.Error(e);
			}
			return false;
		}

		/// <summary>
		/// The trial activations of the software on this machine, counted under the license
		/// registry key, with the one this license asks for when its product is a trial.
		/// </summary>
		private int GetTrialActivations(string software) {
			// The registry value is cast to int, with 0 when no trial was recorded yet.
			int activations = (int)LicenseUtils.GetRegistryValue(LicenseRegistryKey, RegistryKeyName.TrialPrefix + software, 0);
			// A trial product counts the activation being made: 2 recorded trials give 3, while a
			// non-trial product returns the recorded count unchanged.
			return this.Products[software].Type == LicenseType.Trial ? activations + 1 : activations;
		}
	}
}

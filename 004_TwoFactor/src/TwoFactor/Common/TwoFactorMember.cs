using System.Collections.Generic;
using IniParser.Model;

namespace TwoFactor.Common
{
	/// <summary>
	/// A user or group enrolled in two-factor authentication, kept in members.ini under its domain
	/// name (e.g. "CORP\jdoe"). Every change is written at once.
	/// </summary>
	internal class TwoFactorMember
	{
		private static readonly SettingsFile file = new SettingsFile("members.ini", "7E6D5C4B-3A29-4180-9F7E-6D5C4B3A2918");

		internal string DomainName { get; private set; }

		/// <summary>
		/// "user" or "group".
		/// </summary>
		internal string Type { get; private set; }

		/// <summary>
		/// "App" or "SMS": how the user receives the codes.
		/// </summary>
		internal string ReceiveBy { get; private set; }

		internal string PhoneNumber { get; private set; }

		private string activated;

		internal bool IsUser => "user".Equals(Type);

		internal bool IsGroup => "group".Equals(Type);

		/// <summary>
		/// Whether the user has a secret and may sign in with codes.
		/// </summary>
		internal bool IsActivated => "yes".Equals(activated);

		internal bool ReceiveCodeBySMS => "SMS".Equals(ReceiveBy);

		internal TwoFactorMember(string domainName, string type, string activated, string receiveBy, string phoneNumber)
		{
			DomainName = domainName;
			Type = type;
			this.activated = activated;
			ReceiveBy = receiveBy;
			PhoneNumber = phoneNumber;
		}

		internal static List<TwoFactorMember> GetAll()
		{
			var members = new List<TwoFactorMember>();
			foreach (SectionData section in file.Read(new IniData()).Sections)
			{
				KeyDataCollection keys = section.Keys;
				members.Add(new TwoFactorMember(section.SectionName, keys["Type"], keys["Activated"], keys["ReceiveBy"], keys["PhoneNumber"] ?? ""));
			}
			return members;
		}

		/// <summary>
		/// Enrolls the member: stores it as it is.
		/// </summary>
		internal void Enable()
		{
			Store();
		}

		internal void SetChannel(string receiveBy, string phoneNumber)
		{
			ReceiveBy = receiveBy;
			PhoneNumber = phoneNumber;
			Store();
		}

		internal void SetSecret(string password, string secret)
		{
			TwoFactorSecrets.SetSecret(DomainName, password, secret);
		}

		internal void Activate()
		{
			activated = "yes";
			Store();
		}

		/// <summary>
		/// Drops the secret, so the user has to enroll again.
		/// </summary>
		internal void ResetSecret()
		{
			RemoveSecret();
			activated = "no";
			Store();
		}

		internal void RemoveSecret()
		{
			TwoFactorSecrets.RemoveSecret(DomainName);
		}

		internal void Remove()
		{
			file.Update(new IniData(), data => data.Sections.RemoveSection(DomainName));
		}

		public override string ToString()
		{
			return DomainName + " (" + Type + ")";
		}

		private void Store()
		{
			file.Update(new IniData(), data =>
			{
				data.Sections.AddSection(DomainName);
				data[DomainName]["Type"] = Type;
				data[DomainName]["Activated"] = activated;
				data[DomainName]["ReceiveBy"] = ReceiveBy;
				data[DomainName]["PhoneNumber"] = PhoneNumber;
			});
		}
	}
}

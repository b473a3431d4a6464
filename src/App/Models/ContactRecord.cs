/*
 * Copies the fields a contact row needs out of a Pocket Outlook contact and picks the one phone
 * number that GetShownPhone returns.
 */
using System;

namespace App.Models
{
	public class ContactRecord
	{
		public const int HomePhoneRank = 1;
		public const int MobilePhoneRank = 2;
		public const int BusinessPhoneRank = 3;

		public string SortName;
		public string CompanyName;
		public DateTime Birthday;
		public string Nickname;
		public string HomePhone;
		public string MobilePhone;
		public string BusinessPhone;
		public int PhoneRank;
		public bool IsChecked;

		public ContactRecord(PocketOutlook.ContactItem contact)
		{
			SortName = contact.FileAs;
			CompanyName = contact.CompanyName;
			Birthday = contact.Birthday;
			Nickname = contact.Nickname;
			HomePhone = contact.HomeTelephoneNumber;
			MobilePhone = contact.MobileTelephoneNumber;
			BusinessPhone = contact.BusinessTelephoneNumber;
			// Mobile wins over home, and home over business, regardless of the rank constants'
			// values; Adams, with home and mobile numbers, gets MobilePhoneRank. With no number,
			// PhoneRank stays 0 and GetShownPhone returns empty.
			if (MobilePhone.Length > 0)
				PhoneRank = MobilePhoneRank;
			else if (HomePhone.Length > 0)
				PhoneRank = HomePhoneRank;
			else if (BusinessPhone.Length > 0)
				PhoneRank = BusinessPhoneRank;
		}

		public string GetShownPhone()
		{
			if (PhoneRank == HomePhoneRank)
				return HomePhone;
			if (PhoneRank == MobilePhoneRank)
				return MobilePhone;
			if (PhoneRank == BusinessPhoneRank)
				return BusinessPhone;
			return string.Empty;
		}
	}
}

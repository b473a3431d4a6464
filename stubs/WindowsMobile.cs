// Stand-in for the Windows Mobile device: Microsoft.WindowsMobile's Pocket Outlook, messaging and phone APIs.
// Contacts come from the device's contact store; what is sent, shown or dialled goes to the device log.
using System;
using System.Collections.Generic;
using System.Linq;
using DeviceStandIn;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        public ContactFolder Contacts { get; } = new ContactFolder();
        /// <summary>
        /// Dispose does nothing here, while the real OutlookSession ends its Pocket Outlook
        /// session.
        /// </summary>
        public void Dispose() { }
    }

    public class ContactFolder
    {
        public ContactCollection Items { get; } = new ContactCollection();
    }

    public class ContactCollection
    {
        public int Count => ContactStore.Load().Count;
        public Contact this[int index]
        {
            get
            {
                var p = ContactStore.Sorted()[index];
                return new Contact(p.Key, p.Value);
            }
        }
    }

    public enum ContactProperty
    {
        Categories
    }

    public class Contact : StoredContact, IDisposable
    {
        internal Contact(int line, Dictionary<string, string> fields) : base(line, fields) { }

        public PropertySet Properties => new PropertySet(this);
        public string CompanyName => Get("CompanyName");
        public string Categories => Get("Categories");
        public string RingTone { get => Get("RingTone"); set => Set("RingTone", value); }

        public void Update() => Write();
        public void Dispose() { }
    }

    public class PropertySet
    {
        private readonly Contact contact;
        internal PropertySet(Contact contact) { this.contact = contact; }
        public object this[ContactProperty property] => contact.Get(property.ToString());
    }

    public class Recipient
    {
        public Recipient(string address) : this("", address) { }
        public Recipient(string name, string address) { Name = name; Address = address; }
        public string Name { get; }
        public string Address { get; }
    }

    public class RecipientCollection : List<Recipient> { }

    public class SmsMessage
    {
        public RecipientCollection To { get; } = new RecipientCollection();
        public string Body { get; set; } = "";
        /// <summary>
        /// Send only writes the recipients and body to the device log, while the real
        /// SmsMessage.Send queues the message for sending.
        /// </summary>
        public void Send() => Device.Log("SMS", Device.Recipients(To), Body);
    }

    public class EmailMessage
    {
        public RecipientCollection To { get; } = new RecipientCollection();
        public string Subject { get; set; } = "";
        public string BodyText { get; set; } = "";
        public void Send(string accountName) => Device.Log("EMAIL", accountName, Device.Recipients(To), Subject, BodyText);
    }

    public static class MessagingApplication
    {
        // The device's own compose form: it opens with the message filled in.
        public static void DisplayComposeForm(SmsMessage message) => Device.Log("COMPOSE", Device.Recipients(message.To), message.Body);
    }
}

namespace Microsoft.WindowsMobile.Telephony
{
    public class Phone
    {
        /// <summary>
        /// Only logs the number, while the real Phone.Talk dials it.
        /// </summary>
        public void Talk(string phoneNumber) => Device.Log("DIAL", phoneNumber);
    }
}

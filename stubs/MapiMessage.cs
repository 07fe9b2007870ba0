// Stands in for Aspose.Email's MapiMessage and SaveOptions (a paid licence): an Outlook item
// read through Debian's libpff, written as an RFC 822 .eml file with MimeKit.
using System;
using System.Collections.Generic;
using Aspose.Email.Storage.Pst;
using MimeKit;

namespace Aspose.Email
{
    public class SaveOptions
    {
        /// <summary>
        /// Only the .eml preset exists in this stub, and it carries no settings; Aspose.Email's
        /// SaveOptions also offers presets such as .msg.
        /// </summary>
        public static readonly SaveOptions DefaultEml = new SaveOptions();
    }
}

namespace Aspose.Email.Mapi
{
    public class MapiMessage
    {
        private readonly List<Recipient> recipients = new List<Recipient>();
        private readonly List<KeyValuePair<string, byte[]>> attachments = new List<KeyValuePair<string, byte[]>>();

        internal MapiMessage(IntPtr item)
        {
            IntPtr error = IntPtr.Zero;
            MessageClass = Libpff.GetString(item, 0, 0x001A);
            Subject = Libpff.GetString(item, 0, 0x0037);
            if (Subject.Length > 1 && Subject[0] == '\u0001')
            {
                Subject = Subject.Substring(2);
            }
            SenderName = Libpff.GetString(item, 0, 0x0C1A);
            SenderEmailAddress = Libpff.GetString(item, 0, 0x5D01);
            if (SenderEmailAddress == "")
            {
                SenderEmailAddress = Libpff.GetString(item, 0, 0x0C1F);
            }
            DisplayTo = Libpff.GetString(item, 0, 0x0E04);
            ulong filetime;
            if (Libpff.libpff_message_get_delivery_time(item, out filetime, ref error) == 1 || Libpff.libpff_message_get_client_submit_time(item, out filetime, ref error) == 1)
            {
                DeliveryTime = DateTime.FromFileTimeUtc((long)filetime);
            }
            Libpff.Clear(ref error);
            Body = Libpff.GetText(item, Libpff.libpff_message_get_plain_text_body_size, Libpff.libpff_message_get_plain_text_body);
            BodyHtml = Libpff.GetText(item, Libpff.libpff_message_get_html_body_size, Libpff.libpff_message_get_html_body);
            ReadRecipients(item);
            ReadAttachments(item);
        }

        public string MessageClass { get; private set; }
        public string Subject { get; private set; }
        public string SenderName { get; private set; }
        public string SenderEmailAddress { get; private set; }
        public string DisplayTo { get; private set; }
        public DateTime DeliveryTime { get; private set; }
        public string Body { get; private set; }
        public string BodyHtml { get; private set; }

        /// <summary>
        /// The options argument is never read: this stub always writes a MIME .eml file through
        /// MimeKit, whereas Aspose.Email's Save chooses the format from the SaveOptions it is
        /// given.
        /// </summary>
        public void Save(string fileName, SaveOptions options)
        {
            var message = new MimeMessage();
            message.From.Add(Address(SenderName, SenderEmailAddress));
            foreach (Recipient recipient in recipients)
            {
                var list = recipient.Type == 2 ? message.Cc : recipient.Type == 3 ? message.Bcc : message.To;
                list.Add(Address(recipient.Name, recipient.Address));
            }
            message.Subject = Subject;
            if (DeliveryTime != DateTime.MinValue)
            {
                message.Date = DeliveryTime;
            }
            var builder = new BodyBuilder();
            if (Body != "")
            {
                builder.TextBody = Body;
            }
            else
            {
                builder.HtmlBody = BodyHtml;
            }
            foreach (var attachment in attachments)
            {
                builder.Attachments.Add(attachment.Key, attachment.Value);
            }
            message.Body = builder.ToMessageBody();
            message.WriteTo(fileName);
        }

        // Senders and recipients in a PST often carry an Exchange or Notes name instead of an SMTP address.
        private static MailboxAddress Address(string name, string address)
        {
            MailboxAddress mailbox;
            return new MailboxAddress(name, MailboxAddress.TryParse(address, out mailbox) && mailbox.Address.Contains("@") ? mailbox.Address : "");
        }

        private void ReadRecipients(IntPtr item)
        {
            IntPtr error = IntPtr.Zero;
            IntPtr list = IntPtr.Zero;
            int count;
            if (Libpff.libpff_message_get_recipients(item, ref list, ref error) != 1)
            {
                Libpff.Clear(ref error);
                return;
            }
            if (Libpff.libpff_item_get_number_of_record_sets(list, out count, ref error) == 1)
            {
                for (int i = 0; i < count; i++)
                {
                    uint type;
                    string address = Libpff.GetString(list, i, 0x39FE);
                    recipients.Add(new Recipient
                    {
                        Name = Libpff.GetString(list, i, 0x3001),
                        Address = address != "" ? address : Libpff.GetString(list, i, 0x3003),
                        Type = Libpff.libpff_item_get_entry_value_32bit(list, i, 0x0C15, out type, 0, ref error) == 1 ? type : 1
                    });
                    Libpff.Clear(ref error);
                }
            }
            Libpff.Clear(ref error);
            Libpff.Free(list);
        }

        private void ReadAttachments(IntPtr item)
        {
            IntPtr error = IntPtr.Zero;
            int count;
            if (Libpff.libpff_message_get_number_of_attachments(item, out count, ref error) != 1)
            {
                Libpff.Clear(ref error);
                return;
            }
            for (int i = 0; i < count; i++)
            {
                IntPtr attachment = IntPtr.Zero;
                int type;
                ulong size;
                if (Libpff.libpff_message_get_attachment(item, i, ref attachment, ref error) != 1)
                {
                    break;
                }
                if (Libpff.libpff_attachment_get_type(attachment, out type, ref error) == 1 && type == 'd' && Libpff.libpff_attachment_get_data_size(attachment, out size, ref error) == 1)
                {
                    byte[] data = new byte[size];
                    Libpff.libpff_attachment_data_read_buffer(attachment, data, (UIntPtr)data.Length, ref error);
                    string name = Libpff.GetString(attachment, 0, 0x3707);
                    attachments.Add(new KeyValuePair<string, byte[]>(name != "" ? name : Libpff.GetString(attachment, 0, 0x3704), data));
                }
                Libpff.Free(attachment);
            }
            Libpff.Clear(ref error);
        }

        private class Recipient
        {
            public string Name;
            public string Address;
            public uint Type;
        }
    }
}

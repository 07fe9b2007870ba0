// Stands in for Aspose.Email's ImapClient (a paid licence): the IMAP calls this program makes,
// handed on to MailKit's ImapClient.
using MailKit;
using MailKit.Security;
using MimeKit;

namespace Aspose.Email.Clients
{
    public enum SecurityOptions
    {
        // MailKit chooses TLS by the port and by what the server offers.
        Auto
    }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo
    {
        internal ImapFolderInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class ImapFolderInfoCollection : System.Collections.Generic.List<ImapFolderInfo>
    {
    }

    public class ImapClient
    {
        private readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();

        // Connects and logs in; throws with the server's reason when it cannot.
        public ImapClient(string host, int port, string username, string password, SecurityOptions securityOptions)
        {
            // The securityOptions argument is ignored here, unlike Aspose.Email, where it selects
            // how the connection is secured; MailKit's automatic choice is always used.
            client.Connect(host, port, SecureSocketOptions.Auto);
            client.Authenticate(username, password);
        }

        public ImapFolderInfo CurrentFolder { get; private set; }

        public string Delimiter
        {
            get { return client.PersonalNamespaces[0].DirectorySeparator.ToString(); }
        }

        public bool ExistFolder(string folderName)
        {
            try
            {
                client.GetFolder(folderName);
                return true;
            }
            catch (FolderNotFoundException)
            {
                return false;
            }
        }

        public void CreateFolder(string folderName)
        {
            int last = folderName.LastIndexOf(Delimiter);
            IMailFolder parent = last < 0 ? client.GetFolder(client.PersonalNamespaces[0]) : client.GetFolder(folderName.Substring(0, last));
            parent.Create(folderName.Substring(last + 1), true);
        }

        public ImapFolderInfo GetFolderInfo(string folderName)
        {
            return new ImapFolderInfo(client.GetFolder(folderName).FullName);
        }

        public void SelectFolder(string folderName)
        {
            IMailFolder folder = client.GetFolder(folderName);
            folder.Open(FolderAccess.ReadWrite);
            CurrentFolder = new ImapFolderInfo(folder.FullName);
        }

        public void SubscribeFolder(string folderName)
        {
            client.GetFolder(folderName).Subscribe();
        }

        public void AppendMessage(string folderName, string emlFile)
        {
            client.GetFolder(folderName).Append(MimeMessage.Load(emlFile));
        }
    }
}

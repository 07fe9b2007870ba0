// Stands in for Aspose.Email's PersonalStorage, FolderInfo and MessageInfo (a paid licence):
// reads Outlook PST/OST files through Debian's libpff.
using System;
using System.Collections.Generic;
using System.Text;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        private IntPtr file;

        private PersonalStorage(IntPtr file)
        {
            this.file = file;
            IntPtr error = IntPtr.Zero;
            IntPtr root = IntPtr.Zero;
            Libpff.Check(Libpff.libpff_file_get_root_folder(file, ref root, ref error), error);
            try
            {
                RootFolder = new FolderInfo(this, root, null);
            }
            finally
            {
                Libpff.Free(root);
            }
        }

        public FolderInfo RootFolder { get; private set; }

        public static PersonalStorage FromFile(string path)
        {
            IntPtr error = IntPtr.Zero;
            IntPtr file = IntPtr.Zero;
            Libpff.Check(Libpff.libpff_file_initialize(ref file, ref error), error);
            int opened = Libpff.libpff_file_open(file, Encoding.UTF8.GetBytes(path + "\0"), 1, ref error);
            if (opened != 1)
            {
                IntPtr ignored = IntPtr.Zero;
                Libpff.libpff_file_free(ref file, ref ignored);
                Libpff.Check(opened, error);
            }
            try
            {
                return new PersonalStorage(file);
            }
            catch
            {
                Close(ref file);
                throw;
            }
        }

        public FolderInfo GetFolderById(string entryId)
        {
            IntPtr item = GetItem(uint.Parse(entryId));
            try
            {
                return new FolderInfo(this, item, RootFolder.FindParentPath(entryId));
            }
            finally
            {
                Libpff.Free(item);
            }
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            IntPtr item = GetItem(messageInfo.Identifier);
            try
            {
                return new MapiMessage(item);
            }
            finally
            {
                Libpff.Free(item);
            }
        }

        internal IntPtr GetItem(uint identifier)
        {
            IntPtr error = IntPtr.Zero;
            IntPtr item = IntPtr.Zero;
            Libpff.Check(Libpff.libpff_file_get_item_by_identifier(file, identifier, ref item, ref error), error);
            return item;
        }

        public void Dispose()
        {
            Close(ref file);
        }

        private static void Close(ref IntPtr file)
        {
            if (file != IntPtr.Zero)
            {
                IntPtr error = IntPtr.Zero;
                Libpff.libpff_file_close(file, ref error);
                Libpff.Clear(ref error);
                Libpff.libpff_file_free(ref file, ref error);
                Libpff.Clear(ref error);
                file = IntPtr.Zero;
            }
        }
    }

    public class MessageInfo
    {
        internal MessageInfo(uint identifier)
        {
            Identifier = identifier;
        }

        internal uint Identifier { get; private set; }
    }

    public class FolderInfo
    {
        private const uint ContainerClassEntry = 0x3613;
        private readonly PersonalStorage storage;
        private readonly string fullPath;

        // parentPath is null for the root folder, whose own path is "".
        internal FolderInfo(PersonalStorage storage, IntPtr folder, string parentPath)
        {
            this.storage = storage;
            IntPtr error = IntPtr.Zero;
            int count;
            DisplayName = Libpff.GetText(folder, Libpff.libpff_folder_get_utf8_name_size, Libpff.libpff_folder_get_utf8_name);
            ContainerClass = Libpff.GetString(folder, 0, ContainerClassEntry);
            EntryId = Libpff.GetIdentifier(folder).ToString();
            ContentCount = Libpff.libpff_folder_get_number_of_sub_messages(folder, out count, ref error) == 1 ? count : 0;
            Libpff.Clear(ref error);
            fullPath = parentPath == null ? "" : parentPath + "\\" + DisplayName;
        }

        public string DisplayName { get; private set; }
        public string ContainerClass { get; private set; }
        public string EntryId { get; private set; }
        public int ContentCount { get; private set; }

        // The display names from the root down, each after a '\'; the root folder itself has "".
        public string RetrieveFullPath()
        {
            return fullPath;
        }

        public List<FolderInfo> GetSubFolders()
        {
            var folders = new List<FolderInfo>();
            IntPtr folder = storage.GetItem(uint.Parse(EntryId));
            try
            {
                IntPtr error = IntPtr.Zero;
                int count;
                Libpff.Check(Libpff.libpff_folder_get_number_of_sub_folders(folder, out count, ref error), error);
                for (int i = 0; i < count; i++)
                {
                    IntPtr subFolder = IntPtr.Zero;
                    Libpff.Check(Libpff.libpff_folder_get_sub_folder(folder, i, ref subFolder, ref error), error);
                    try
                    {
                        folders.Add(new FolderInfo(storage, subFolder, fullPath));
                    }
                    finally
                    {
                        Libpff.Free(subFolder);
                    }
                }
            }
            finally
            {
                Libpff.Free(folder);
            }
            return folders;
        }

        public List<MessageInfo> GetContents(bool all)
        {
            var messages = new List<MessageInfo>();
            IntPtr folder = storage.GetItem(uint.Parse(EntryId));
            try
            {
                IntPtr error = IntPtr.Zero;
                for (int i = 0; i < ContentCount; i++)
                {
                    IntPtr message = IntPtr.Zero;
                    Libpff.Check(Libpff.libpff_folder_get_sub_message(folder, i, ref message, ref error), error);
                    messages.Add(new MessageInfo(Libpff.GetIdentifier(message)));
                    Libpff.Free(message);
                }
            }
            finally
            {
                Libpff.Free(folder);
            }
            return messages;
        }

        internal string FindParentPath(string entryId)
        {
            foreach (FolderInfo subFolder in GetSubFolders())
            {
                if (subFolder.EntryId == entryId)
                {
                    return fullPath;
                }
                string found = subFolder.FindParentPath(entryId);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}

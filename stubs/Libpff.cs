// Calls into Debian's libpff (package libpff1), which reads Outlook PST and OST files;
// used by the replacements for Aspose.Email's PersonalStorage, FolderInfo and MapiMessage.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Aspose.Email.Storage.Pst
{
    internal static class Libpff
    {
        private const string Library = "libpff.so.1";

        [DllImport(Library)] public static extern int libpff_file_initialize(ref IntPtr file, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_file_free(ref IntPtr file, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_file_open(IntPtr file, byte[] filename, int accessFlags, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_file_close(IntPtr file, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_file_get_root_folder(IntPtr file, ref IntPtr rootFolder, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_file_get_item_by_identifier(IntPtr file, uint identifier, ref IntPtr item, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_error_sprint(IntPtr error, byte[] text, UIntPtr size);
        [DllImport(Library)] public static extern void libpff_error_free(ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_item_free(ref IntPtr item, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_item_get_identifier(IntPtr item, out uint identifier, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_item_get_number_of_record_sets(IntPtr item, out int count, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_item_get_entry_value_32bit(IntPtr item, int recordSet, uint entryType, out uint value, byte flags, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_item_get_entry_value_utf8_string_size(IntPtr item, int recordSet, uint entryType, out UIntPtr size, byte flags, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_item_get_entry_value_utf8_string(IntPtr item, int recordSet, uint entryType, byte[] text, UIntPtr size, byte flags, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_folder_get_utf8_name_size(IntPtr folder, out UIntPtr size, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_folder_get_utf8_name(IntPtr folder, byte[] name, UIntPtr size, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_folder_get_number_of_sub_folders(IntPtr folder, out int count, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_folder_get_sub_folder(IntPtr folder, int index, ref IntPtr subFolder, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_folder_get_number_of_sub_messages(IntPtr folder, out int count, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_folder_get_sub_message(IntPtr folder, int index, ref IntPtr subMessage, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_delivery_time(IntPtr message, out ulong filetime, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_client_submit_time(IntPtr message, out ulong filetime, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_recipients(IntPtr message, ref IntPtr recipients, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_plain_text_body_size(IntPtr message, out UIntPtr size, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_plain_text_body(IntPtr message, byte[] body, UIntPtr size, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_html_body_size(IntPtr message, out UIntPtr size, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_html_body(IntPtr message, byte[] body, UIntPtr size, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_number_of_attachments(IntPtr message, out int count, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_message_get_attachment(IntPtr message, int index, ref IntPtr attachment, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_attachment_get_type(IntPtr attachment, out int type, ref IntPtr error);
        [DllImport(Library)] public static extern int libpff_attachment_get_data_size(IntPtr attachment, out ulong size, ref IntPtr error);
        [DllImport(Library)] public static extern IntPtr libpff_attachment_data_read_buffer(IntPtr attachment, byte[] buffer, UIntPtr size, ref IntPtr error);

        public delegate int SizeGetter(IntPtr item, out UIntPtr size, ref IntPtr error);
        public delegate int TextGetter(IntPtr item, byte[] text, UIntPtr size, ref IntPtr error);

        // Throws with libpff's own words when a call did not succeed.
        public static void Check(int result, IntPtr error)
        {
            if (result == 1)
            {
                return;
            }
            string message = "libpff: item not available";
            if (error != IntPtr.Zero)
            {
                byte[] text = new byte[1024];
                libpff_error_sprint(error, text, (UIntPtr)text.Length);
                message = Text(text);
                libpff_error_free(ref error);
            }
            throw new IOException(message);
        }

        public static void Free(IntPtr item)
        {
            IntPtr error = IntPtr.Zero;
            if (item != IntPtr.Zero)
            {
                libpff_item_free(ref item, ref error);
            }
            Clear(ref error);
        }

        // A UTF-8 text that libpff writes with its size getter first, or "" where the item has none.
        public static string GetText(IntPtr item, SizeGetter getSize, TextGetter getText)
        {
            IntPtr error = IntPtr.Zero;
            UIntPtr size;
            if (getSize(item, out size, ref error) != 1 || (ulong)size == 0)
            {
                Clear(ref error);
                return "";
            }
            byte[] text = new byte[(int)size];
            if (getText(item, text, size, ref error) != 1)
            {
                Clear(ref error);
                return "";
            }
            return Text(text);
        }

        public static string GetString(IntPtr item, int recordSet, uint entryType)
        {
            return GetText(item,
                (IntPtr i, out UIntPtr size, ref IntPtr e) => libpff_item_get_entry_value_utf8_string_size(i, recordSet, entryType, out size, 0, ref e),
                (IntPtr i, byte[] text, UIntPtr size, ref IntPtr e) => libpff_item_get_entry_value_utf8_string(i, recordSet, entryType, text, size, 0, ref e));
        }

        public static uint GetIdentifier(IntPtr item)
        {
            IntPtr error = IntPtr.Zero;
            uint identifier;
            Check(libpff_item_get_identifier(item, out identifier, ref error), error);
            return identifier;
        }

        public static void Clear(ref IntPtr error)
        {
            if (error != IntPtr.Zero)
            {
                libpff_error_free(ref error);
            }
        }

        private static string Text(byte[] text)
        {
            int length = Array.IndexOf(text, (byte)0);
            return Encoding.UTF8.GetString(text, 0, length < 0 ? text.Length : length);
        }
    }
}

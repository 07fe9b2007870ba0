using System.Collections.Generic;

namespace GalviTra
{
    public class sourceFileList
    {
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public string Status { get; set; }
        public string GMailMailbox { get; set; }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;

namespace GalviTra
{
    public class clsFolderList
    {
        public string FullPath { get; set; }
        public FolderInfo folderInfo { get; set; }
        public TreeNode TreeNode { get; set; }
        public List<ExMailHeaderClass> MessageHeaderList { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalviTra.Tests
{
    // The main window after "Open": a text file named x.pst, the sample .ost and enron.pst, then "Next".
    public class ScannedFiles : IDisposable
    {
        public readonly GalviTra Main;
        public readonly string Enron, Ost, NotPst;
        public readonly int StepsDone;

        public ScannedFiles()
        {
            string samples = Environment.GetEnvironmentVariable("GALVITRA_SAMPLES") ?? "";
            Enron = Path.Combine(samples, "enron.pst");
            Ost = Path.Combine(samples, "pstextractortest@outlook.com.ost");
            NotPst = Path.Combine(Ui.NewFolder(), "x.pst");
            File.WriteAllText(NotPst, "not an Outlook file");
            Main = Ui.Run(() =>
            {
                var main = new GalviTra();
                main.Show();
                return main;
            });
            StepsDone = Ui.Run(() => Ui.Drive(() => Ui.Call(Main, "toolStripButtonOpen_Click", null, EventArgs.Empty),
                f => f is BrowseLoadDialog && Ui.Click(f, "button7"),
                f => Ui.ChooseFiles(f, "\"" + NotPst + "\" \"" + Ost + "\" \"" + Enron + "\""),
                f => f is BrowseLoadDialog && Ui.Click(f, "buttonScanning")));
        }

        public TreeView Tree(string name)
        {
            return (TreeView)Ui.Get(Main, name);
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        public TreeNode Node(string tree, string fullPath)
        {
            return Nodes(Tree(tree).Nodes).Single(n => n.FullPath == fullPath);
        }

        public void Dispose()
        {
            Ui.Run(() => Main.Close());
        }
    }

    [CollectionDefinition("scanned")]
    public class ScannedCollection : ICollectionFixture<ScannedFiles>
    {
    }
}

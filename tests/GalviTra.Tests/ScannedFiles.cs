/*
 * Builds the one scanned main window that the "scanned" test collection shares. A GalviTra window
 * is created and shown on the UI thread, then Open drives its "Open" dialog with the chosen files
 * and presses Next. The step count and the message the scan showed are kept for tests to check.
 * Tree, Nodes and Node find controls and tree nodes by name and full path. xUnit creates the
 * instance once for the collection and calls Dispose after its last test, which closes the window.
 */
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
        public readonly string Enron, Ost, NotPst, Message;
        public readonly int StepsDone;

        public ScannedFiles()
        {
            // Without GALVITRA_SAMPLES the sample names resolve against the current directory.
            string samples = Environment.GetEnvironmentVariable("GALVITRA_SAMPLES") ?? "";
            Enron = Path.Combine(samples, "enron.pst");
            Ost = Path.Combine(samples, "pstextractortest@outlook.com.ost");
            // A fresh temp folder holds the fake x.pst, written as plain text so the scan reports
            // it.
            NotPst = Path.Combine(Ui.NewFolder(), "x.pst");
            File.WriteAllText(NotPst, "not an Outlook file");
            // The tests expect rows and tree roots in this file order.
            Main = Open(out StepsDone, out Message, NotPst, Ost, Enron);
        }

        // Another main window, with these files.
        internal ScannedFiles(params string[] files)
        {
            // Builds a second window; the Enron, Ost and NotPst fields stay null here.
            Main = Open(out StepsDone, out Message, files);
        }

        // Chooses the files in "Open", presses "Next", and reads and closes a message that the scan shows.
        private static GalviTra Open(out int steps, out string message, params string[] files)
        {
            // Created inside Run so the window belongs to the UI thread that serves every later
            // Run call.
            GalviTra main = Ui.Run(() =>
            {
                var window = new GalviTra();
                window.Show();
                return window;
            });
            string shown = null;
            // Four steps: the file chooser button, the quoted names separated by spaces, Next, and
            // the one message box.
            steps = Ui.Run(() => Ui.Drive(() => Ui.Call(main, "toolStripButtonOpen_Click", null, EventArgs.Empty),
                f => f is BrowseLoadDialog && Ui.Click(f, "button7"),
                f => Ui.ChooseFiles(f, string.Join(" ", files.Select(file => "\"" + file + "\""))),
                f => f is BrowseLoadDialog && Ui.Click(f, "buttonScanning"),
                f => Ui.CloseMessage(f, out shown)));
            // Copied from a local because C# lets no lambda assign an out parameter.
            message = shown;
            return main;
        }

        public TreeView Tree(string name)
        {
            return (TreeView)Ui.Get(Main, name);
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            // Flattens the tree lazily and recursively in pre-order: each node, then all its
            // descendants.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        public TreeNode Node(string tree, string fullPath)
        {
            // Single throws unless exactly one node has this path.
            return Nodes(Tree(tree).Nodes).Single(n => n.FullPath == fullPath);
        }

        public void Dispose()
        {
            Ui.Run(() => Main.Close());
        }
    }

    /// <summary>
    /// Makes ScannedFiles one fixture instance shared by every class in the "scanned" collection.
    /// </summary>
    [CollectionDefinition("scanned")]
    public class ScannedCollection : ICollectionFixture<ScannedFiles>
    {
    }
}

/*
 * Checks the PBO jobs end to end against a byte layout that Layout builds separately, so reading
 * and writing are compared with the game's archive format rather than with each other. Each dialog
 * is opened through its menu and closed by Answer, and then its FileOk handler is called directly
 * with a chosen file name, which avoids driving the dialog itself.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Editor.Tests
{
    // The PBO jobs: File > Open, Save As on a folder, File > Export Mission Pack.
    public class PboTests : Harness
    {
        // The archive as the game lays it out: entries (name, 0, five uint32), an empty entry,
        // then the data. Each entry is a name, its text and its timestamp.
        static byte[] Layout(params object[][] entries)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // The closing entry has an empty name, a zero timestamp and zero length, so it writes
            // one 0 byte and five zero uint32 values.
            foreach (object[] entry in entries.Concat(new[] { new object[] { "", "", 0u } }))
            {
                writer.Write(Encoding.ASCII.GetBytes((string)entry[0] + "\0"));
                // Packing, original size and reserved are zero, as Pbo.Pack writes them. The size
                // is the text length, which equals the byte count for ASCII. For example, a.sqs
                // holding hint 1 takes 6 name bytes and 20 value bytes ending in 6.
                foreach (uint value in new uint[] { 0, 0, 0, (uint)entry[2], (uint)((string)entry[1]).Length })
                    writer.Write(value);
            }
            // The data follow all headers in entry order, with nothing between them.
            foreach (object[] entry in entries)
                writer.Write(Encoding.ASCII.GetBytes((string)entry[1]));
            return stream.ToArray();
        }

        static uint Stamp(string file)
        {
            // Whole seconds since the Unix epoch, the same sum Pbo.Pack takes, so the expected
            // timestamps match byte for byte.
            return (uint)(File.GetLastWriteTimeUtc(file) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        void Open(string fileName)
        {
            Answer(() => Click("openToolStripMenuItem"));
            OpenFileDialog dialog = Get<OpenFileDialog>("openFileDialog");
            dialog.FileName = fileName;
            Call("openFileDialog_FileOk", dialog, new CancelEventArgs());
        }

        [Fact]
        public void OpeningAPboUnpacksItAndReplacesItsFolder()
        {
            // named as the test's own folder, so that folder and its node are replaced
            string pbo = Path.Combine(Path.GetTempPath(), Path.GetFileName(dir) + ".pbo");
            // The second name uses a backslash, which unpacking must turn into a scripts
            // subfolder.
            File.WriteAllBytes(pbo, Layout(new object[] { "a.sqs", "hint 1", 0u }, new object[] { @"scripts\b.sqf", "exit", 0u }));
            try
            {
                Open(pbo);
            }
            finally
            {
                // The archive in the temp folder is removed even if opening throws.
                File.Delete(pbo);
            }
            Assert.Equal("hint 1", File.ReadAllText(Path.Combine(dir, "a.sqs")));
            Assert.Equal("exit", File.ReadAllText(Path.Combine(dir, "scripts", "b.sqf")));
            // The missing b.ext shows that the folder was replaced rather than merged, and only
            // one session node may still carry this path.
            Assert.False(File.Exists(Path.Combine(dir, "b.ext")));
            Assert.Single(Session.Nodes.Cast<TreeNode>(), n => n.Name == dir);
            Assert.Equal(new[] { @"\scripts", "a.sqs" }, Own.Nodes.Cast<TreeNode>().Select(n => n.Text));

            Select(Own.Nodes[1]);
            // A file unpacked from the archive loads highlighted like any other.
            Assert.Equal(System.Drawing.Color.Red, ColorAt(0, 4));
        }

        [Fact]
        public void OpeningAScriptAddsItAtTheTopAndShowsIt()
        {
            string script = Path.Combine(dir, "sub", "d.sqf");
            Open(script);
            // The opened script is expected as the last root node, selected and loaded, with its
            // path in the status label fn.
            TreeNode node = Tree.Nodes[Tree.Nodes.Count - 1];
            Assert.Equal("d.sqf", node.Text);
            Assert.Equal(3, node.ImageIndex);
            Assert.Same(node, Tree.SelectedNode);
            Assert.Equal("player setdamage 1", Editor.Text);
            Assert.Equal(script, Get<ToolStripStatusLabel>("fn").Text);
        }

        [Fact]
        public void SaveAsOnAFolderPacksItIntoTheLayout()
        {
            // The nested folder gives a packed name with a backslash. Pbo.addFiles lists a
            // folder's files before its subfolders, so d.sqf comes first.
            string inner = Path.Combine(dir, "sub", "inner", "e.sqs");
            Directory.CreateDirectory(Path.GetDirectoryName(inner));
            File.WriteAllText(inner, "exit");
            string d = Path.Combine(dir, "sub", "d.sqf");
            string pbo = Path.Combine(dir, "out.pbo");
            // Filling the target with 500 bytes makes the byte comparison also show that old
            // content is replaced.
            File.WriteAllText(pbo, new string('x', 500));

            Select(Own.Nodes[0]);
            Answer(() => Click("saveToolStripMenuItem"));
            SaveFileDialog dialog = Get<SaveFileDialog>("savePBOFileDialog");
            // The dialog is expected to be preset to the folder node's name, its full path.
            Assert.Equal(Own.Nodes[0].Name, dialog.FileName);
            dialog.FileName = pbo;
            Call("savePBOFileDialog_FileOk", dialog, new CancelEventArgs());

            Assert.Equal(Layout(new object[] { "d.sqf", "player setdamage 1", Stamp(d) }, new object[] { @"inner\e.sqs", "exit", Stamp(inner) }),
                         File.ReadAllBytes(pbo));
        }

        [Fact]
        public void ExportPacksEveryFolderOfTheSessionOnlyOnOk()
        {
            string target = Path.Combine(dir, "exp");
            Directory.CreateDirectory(target);
            Get<FolderBrowserDialog>("selectExportDirDialog").SelectedPath = target;

            // Closing the confirm box without OK must write nothing.
            Answer(() => Click("exportLastSessionAsMissionPackToolStripMenuItem"));
            Assert.Empty(Directory.GetFiles(target));

            // Pressing OK packs every folder of the startup folder, this test's and any others,
            // into a pbo named after it.
            Answer(() => Click("exportLastSessionAsMissionPackToolStripMenuItem"), "OK");
            Assert.Equal(Directory.GetDirectories(Application.StartupPath).Select(s => Path.GetFileName(s) + ".pbo").OrderBy(s => s),
                         Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(s => s));
            string packed = Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(target, Path.GetFileName(dir) + ".pbo")));
            // Names below the top of the packed folder are joined with a backslash.
            Assert.Contains("a.sqs\0", packed);
            Assert.Contains("sub\\d.sqf\0", packed);
        }
    }
}

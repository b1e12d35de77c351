/*
 * Drives each editor job through the form the way a user would: selecting tree nodes, typing into
 * the rich text box and clicking menu items and buttons, then checking the tree, the text, the
 * colours and the files on disk. The tests rest on the layout that Harness creates, where the own
 * folder node lists \sub, a.sqs and b.ext in that order, so Own.Nodes[0], [1] and [2] stand for
 * them. Several tests also check that moving the selection away from an edited file writes its
 * text back to disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Editor.Tests
{
    // One test a job of the editor, driven through the form's menus, buttons and tree.
    public class JobTests : Harness
    {
        string[] Labels(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// New is expected to add a node at the end of a folder and open a label edit. The folder
        /// is the selection itself when its label starts with a backslash, otherwise the
        /// selection's parent. The edit box is the one TextBox the tree hosts while a label is
        /// being edited, and EndEdit(false) commits the typed label rather than cancelling it.
        /// </summary>
        void New(string label)
        {
            Click("newToolStripMenuItem");
            TreeNode parent = Tree.SelectedNode.Text.StartsWith(@"\") ? Tree.SelectedNode : Tree.SelectedNode.Parent;
            TreeNode node = parent.Nodes[parent.Nodes.Count - 1];
            Tree.Controls.OfType<TextBox>().Single().Text = label;
            node.EndEdit(false);
        }

        [Fact]
        public void StartListsTheStartupFolder()
        {
            // The first root node is the session, with one node per folder of the startup folder.
            // Folder labels carry a leading backslash and come before files.
            Assert.Equal("# last session", Session.Text);
            Assert.Equal(@"\" + Path.GetFileName(dir), Own.Text);
            Assert.Equal(new[] { @"\sub", "a.sqs", "b.ext" }, Labels(Own));
            Assert.Equal(new[] { "d.sqf" }, Labels(Own.Nodes[0]));
        }

        [Fact]
        public void SelectingAFileLoadsHighlightsAndSavesThePreviousOne()
        {
            // Selecting a.sqs loads and colours it. The expected colours are: the comment line
            // green, command words red, the string dark goldenrod, if blue and the underscore
            // variable gray.
            Select(Own.Nodes[1]);
            Assert.Equal(Color.Green, ColorAt(0, 6));
            Assert.Equal(Color.Red, ColorAt(7, 4));
            Assert.Equal(Color.DarkGoldenrod, ColorAt(12, 10));
            Assert.Equal(Color.Blue, ColorAt(23, 2));
            Assert.Equal(Color.Gray, ColorAt(26, 2));
            Assert.Equal(Color.Red, ColorAt(34, 4));

            // The edit goes to the end of a.sqs. Selecting b.ext must then save it, and b.ext is
            // expected to load without its hint turning red.
            Editor.Select(Editor.TextLength, 0);
            Type("\nexit");
            Select(Own.Nodes[2]);
            Assert.EndsWith("exit\nexit", File.ReadAllText(Path.Combine(dir, "a.sqs")));
            Assert.Equal("x\nhint x", Editor.Text);
            Assert.NotEqual(Color.Red, ColorAt(2, 4));
        }

        [Fact]
        public void TypingHighlightsTheLineAndMarksAnOpenBracket()
        {
            Select(Own.Nodes[1]);
            Editor.Select(Editor.TextLength, 0);
            // Typing colours the new line as it goes. After the bracket, the last six characters,
            // hint followed by a space and (, get a yellow background as unbalanced.
            Type("\nhint ");
            Assert.Equal(Color.Red, ColorAt(Editor.TextLength - 5, 4));
            Editor.Select(Editor.TextLength, 0);
            Type("(");
            Editor.Select(Editor.TextLength - 6, 6);
            Assert.Equal(Color.Yellow, Editor.SelectionBackColor);
        }

        [Fact]
        public void WithAlwaysOffTheLineIsHighlightedWhenTheCaretLeavesIt()
        {
            Select(Own.Nodes[1]);
            // With Always off, a line stays black while the caret is on it. It turns red once the
            // newline moves the caret away, leaving exit five characters before the end.
            Click("alwaysToolStripMenuItem");
            Assert.False(Get<ToolStripMenuItem>("alwaysToolStripMenuItem").Checked);
            Editor.Select(Editor.TextLength, 0);
            Type("\nexit");
            Assert.Equal(Color.Black, ColorAt(Editor.TextLength - 4, 4));
            Editor.Select(Editor.TextLength, 0);
            Type("\n");
            Assert.Equal(Color.Red, ColorAt(Editor.TextLength - 5, 4));
        }

        [Fact]
        public void HighlightSyntaxOffThenOnRecoloursThePage()
        {
            Select(Own.Nodes[1]);
            Editor.Select(Editor.TextLength, 0);
            Type("\n");
            // While highlighting is off, typed text stays black. Turning it back on is expected to
            // recolour the page, including this line.
            Click("highlightSyntaxToolStripMenuItem");
            Type("exit");
            Assert.Equal(Color.Black, ColorAt(Editor.TextLength - 4, 4));
            Editor.Select(Editor.TextLength, 0);
            Click("highlightSyntaxToolStripMenuItem");
            Assert.True(Get<ToolStripMenuItem>("highlightSyntaxToolStripMenuItem").Checked);
            Assert.Equal(Color.Red, ColorAt(Editor.TextLength - 4, 4));
        }

        [Fact]
        public void WithAtOpenOffALoadedScriptStaysPlain()
        {
            // With At Open off before the file is loaded, the hint at offset 7 keeps its plain
            // colour.
            Click("atOpenToolStripMenuItem");
            Select(Own.Nodes[1]);
            Assert.NotEqual(Color.Red, ColorAt(7, 4));
        }

        [Fact]
        public void NewMakesFilesBesideTheSelectionAndFolders()
        {
            // New on a file inside sub adds the new file to sub. Existence on disk is checked
            // after the selection has moved to another node.
            Select(Own.Nodes[0].Nodes[0]);
            New("e.sqs");
            Assert.Equal(new[] { "d.sqf", "e.sqs" }, Labels(Own.Nodes[0]));
            Select(Own.Nodes[2]);
            Assert.True(File.Exists(Path.Combine(dir, "sub", "e.sqs")));

            Select(Own);
            // A backslash label on a folder selection makes a folder.
            New(@"\made");
            Assert.True(Directory.Exists(Path.Combine(dir, "made")));

            int count = Own.Nodes.Count;
            // Each refused label opens a box, and Answer returns its caption. A name without an
            // extension gives Unknown Error, a taken folder or file name gives User Error, and no
            // node is left behind.
            Assert.Equal("Unknown Error", Answer(() => New("noext")));
            Assert.Equal("User Error", Answer(() => New(@"\sub")));
            Assert.Equal("User Error", Answer(() => New("a.sqs")));
            Assert.Equal(count, Own.Nodes.Count);
            Select(Own.Nodes[0].Nodes[0]);
            // The refused a.sqs label must not have overwritten the existing file.
            Assert.StartsWith("; note", File.ReadAllText(Path.Combine(dir, "a.sqs")));
        }

        [Fact]
        public void SaveAsCopiesTheSavedFile()
        {
            // Save is refused with a User Error box both with nothing selected and with the
            // session node selected.
            Assert.Equal("User Error", Answer(() => Click("saveToolStripMenuItem")));
            Select(Session);
            Assert.Equal("User Error", Answer(() => Click("saveToolStripMenuItem")));

            Select(Own.Nodes[1]);
            Editor.Select(0, 0);
            Type("exit\n");
            // Save on a file opens the save dialog, which Answer closes. The FileOk handler is
            // then called directly, first with the name the dialog already holds, which writes the
            // typed text into a.sqs, and then with a new path whose old content must be replaced.
            Answer(() => Click("saveToolStripMenuItem"));
            SaveFileDialog dialog = Get<SaveFileDialog>("saveFileDialog");
            Call("saveFileDialog_FileOk", dialog, new System.ComponentModel.CancelEventArgs());
            Assert.StartsWith("exit\n; note", File.ReadAllText(Path.Combine(dir, "a.sqs")));
            dialog.FileName = Path.Combine(dir, "copy.sqs");
            File.WriteAllText(dialog.FileName, "old");
            Call("saveFileDialog_FileOk", dialog, new System.ComponentModel.CancelEventArgs());
            Assert.StartsWith("exit\n; note", File.ReadAllText(dialog.FileName));
        }

        [Fact]
        public void CloseAndRemoveDeletesTheFileOrFolder()
        {
            Select(Own.Nodes[0]);
            New(@"\e");
            New(@"\f");
            Select(Own.Nodes[2]);
            Select(Own.Nodes[0].Nodes[1]);
            // Closing the folder node \e inside sub deletes it from disk. The editor is expected
            // to keep b.ext loaded, so the typed y reaches b.ext when another node is selected.
            Click("closeToolStripMenuItem");
            Assert.False(Directory.Exists(Path.Combine(dir, "sub", "e")));
            Editor.Select(0, 0);
            Type("y");
            Select(Own.Nodes[1]);
            Assert.Equal("yx\nhint x", File.ReadAllText(Path.Combine(dir, "b.ext")));

            Select(Own.Nodes[1]);
            // Closing a file deletes it and drops its node. Closing sub then deletes the folder
            // together with its contents.
            Click("closeToolStripMenuItem");
            Assert.False(File.Exists(Path.Combine(dir, "a.sqs")));
            Assert.Equal(new[] { @"\sub", "b.ext" }, Labels(Own));

            Select(Own.Nodes[0]);
            Click("closeToolStripMenuItem");
            Assert.False(Directory.Exists(Path.Combine(dir, "sub")));
            Assert.False(File.Exists(Path.Combine(dir, "a.sqs")));
        }

        [Fact]
        public void EditMenuAndAutoWordSelection()
        {
            Select(Own.Nodes[2]);
            // Offsets 2 to 5 are hint in b.ext. Cut and undo go through the Edit menu, and pasting
            // at the end appends the copied word right after the final x.
            Editor.Select(2, 4);
            Click("cutToolStripMenuItem");
            Assert.Equal("x\n x", Editor.Text);
            Click("undoToolStripMenuItem");
            Assert.Equal("x\nhint x", Editor.Text);
            Editor.Select(2, 4);
            Click("copyToolStripMenuItem");
            Editor.Select(Editor.TextLength, 0);
            Click("pasteToolStripMenuItem");
            Assert.Equal("x\nhint xhint", Editor.Text);

            // The menu item toggles the box's AutoWordSelection and its own check mark, both
            // expected off at start.
            Click("autoWordSelectionToolStripMenuItem");
            Assert.True(Editor.AutoWordSelection);
            Assert.True(Get<ToolStripMenuItem>("autoWordSelectionToolStripMenuItem").Checked);
        }

        [Fact]
        public void FindFirstPrevNextWithAndWithoutMatchCase()
        {
            Select(Own.Nodes[2]);
            // Find is case-insensitive by default. FindButton searches from the top, and Next and
            // Prev step from the current selection: 0, then 5, then 10, then back to 5.
            Editor.Text = "Hint hint HINT";
            Get<TextBox>("findTextBox").Text = "hint";
            Click("FindButton");
            Assert.Equal(0, Editor.SelectionStart);
            Click("FindNext");
            Assert.Equal(5, Editor.SelectionStart);
            Click("FindNext");
            Assert.Equal(10, Editor.SelectionStart);
            Click("FindPrev");
            Assert.Equal(5, Editor.SelectionStart);

            // With case matching on, only the lower-case hint at 5 matches. Next therefore stays
            // on it, and Prev from the end of the text finds it.
            Click("machCaseToolStripMenuItem");
            Click("FindButton");
            Assert.Equal(5, Editor.SelectionStart);
            Click("FindNext");
            Assert.Equal(5, Editor.SelectionStart);
            Editor.Select(14, 0);
            Click("FindPrev");
            Assert.Equal(5, Editor.SelectionStart);
        }

        [Fact]
        public void ReplaceAndReplaceAllOnAFileAndAFolder()
        {
            // Before any node is selected, ReplaceAll works on the box's text alone.
            Editor.Text = "a";
            Get<TextBox>("findTextBox").Text = "a";
            Get<TextBox>("replaceTextBox").Text = "cc";
            Answer(() => Click("ReplaceAll"));
            Assert.Equal("cc", Editor.Text);

            Select(Own.Nodes[2]);
            Editor.Text = "a b a b a";
            Click("FindButton");
            // Replace swaps the current match and selects the next a, which sits at 5 in the new
            // text.
            Click("ReplaceButton");
            Assert.Equal("cc b a b a", Editor.Text);
            Assert.Equal(5, Editor.SelectionStart);
            Assert.Equal(1, Editor.SelectionLength);

            // ReplaceAll reports in a box captioned Replace. With Report switched off no box
            // opens, so Answer returns null.
            Assert.Equal("Replace", Answer(() => Click("ReplaceAll")));
            Assert.Equal("cc b cc b cc", Editor.Text);
            Click("reportToolStripMenuItem");
            Get<TextBox>("findTextBox").Text = "b";
            Assert.Null(Answer(() => Click("ReplaceAll")));
            Assert.Equal("cc cc cc cc cc", Editor.Text);

            // The sub folder is selected while the editor still holds b.ext, so the typed e is
            // expected to reach b.ext. ReplaceAll then edits every file below sub on disk.
            Select(Own.Nodes[0]);
            Editor.Select(0, 0);
            Type("e");
            Get<TextBox>("findTextBox").Text = "setdamage";
            Get<TextBox>("replaceTextBox").Text = "setdammage";
            Click("ReplaceAll");
            Assert.Equal("player setdammage 1", File.ReadAllText(Path.Combine(dir, "sub", "d.sqf")));
            Assert.Equal("ecc cc cc cc cc", File.ReadAllText(Path.Combine(dir, "b.ext")));
        }

        [Fact]
        public void AboutShowsTheAboutBox()
        {
            Assert.Equal("About OFP Script Editor", Answer(() => Click("aboutToolStripMenuItem")));
        }
    }
}

/*
 * Gives each test a fresh scratch folder of scripts beside the executable and a shown main form.
 * It first resets the shared static flags to true, since the tests run one at a time and a flag
 * switched off through a menu would otherwise carry into the next test. Tests reach the form's
 * private fields and methods by reflection, drive menus and buttons with PerformClick, and read
 * colours by selecting text. A modal box is answered from a timer, so a click that blocks still
 * returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Editor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Editor.Tests
{
    // Lays out a folder of its own in the startup folder, then starts the form as Program does.
    public abstract class Harness : IDisposable
    {
        /// <summary>
        /// The Guid suffix keeps each test's folder distinct. Because the folder sits in the
        /// startup folder, the session tree lists it, and Own looks its node up by this full path.
        /// </summary>
        protected readonly string dir = Path.Combine(Application.StartupPath, "edtest" + Guid.NewGuid().ToString("N"));
        protected readonly Form1 form;

        protected Harness()
        {
            // Module1 is static, so its state outlives a form. Each flag is looked up by name, so
            // renaming a field makes GetField return null and this line throws at run time.
            foreach (string flag in new[] { "highlightSyntax", "highlightAlways", "highlightAtOpen", "textChangedOn" })
                typeof(Form1).Assembly.GetType("Editor.Module1").GetField(flag).SetValue(null, true);
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            // The colour tests check offsets in this text: the comment line runs 0 to 5, hint
            // starts at 7, the quoted string runs 12 to 21, if at 23, _x at 26 and exit at 34.
            File.WriteAllText(Path.Combine(dir, "a.sqs"), "; note\nhint \"hi there\"\nif _x then exit");
            File.WriteAllText(Path.Combine(dir, "b.ext"), "x\nhint x");
            File.WriteAllText(Path.Combine(dir, "sub", "d.sqf"), "player setdamage 1");
            // These files are expected to stay out of the tree, since the start test sees only
            // sub, a.sqs and b.ext.
            foreach (string left in new[] { "x.exe", "y.pbo", "z.txt" })
                File.WriteAllText(Path.Combine(dir, left), "");
            form = new Form1();
            // Show raises the form's Load, so the form is set up before any test body runs.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The check is needed because a test may already have removed the folder or replaced
            // it.
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        protected T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected object Call(string name, params object[] args)
        {
            // Invoke passes the arguments in order and boxes the return value; an exception thrown
            // by the handler arrives wrapped in a TargetInvocationException.
            return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        protected void Click(string item)
        {
            // Menu items and buttons share no PerformClick base, so the field's type picks the
            // cast; any other control fails the Button cast.
            object control = Get<object>(item);
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        protected TreeView Tree { get { return Get<TreeView>("treeView"); } }
        protected RichTextBox Editor { get { return Get<RichTextBox>("richTextBox"); } }
        protected TreeNode Session { get { return Tree.Nodes[0]; } }
        protected TreeNode Own { get { return Session.Nodes[dir]; } }

        protected void Select(TreeNode node)
        {
            Tree.SelectedNode = node;
        }

        protected void Type(string text)
        {
            // Each assignment replaces the selection and leaves the caret after the new character,
            // so every key passes through the box's text-change handling as real typing would.
            foreach (char c in text)
                Editor.SelectedText = c.ToString();
        }

        protected Color ColorAt(int start, int length)
        {
            // This moves the caret, so callers place it again before typing more.
            Editor.Select(start, length);
            return Editor.SelectionColor;
        }

        // Runs the click; a message box or dialog it opens is read and closed from a timer.
        // press names the button to press in that form; without it the form is closed.
        protected string Answer(Action click, string press = null)
        {
            string seen = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The newest open form is taken as the box; while only the main form is open, the
                // tick does nothing and waits for the next one.
                Form box = Application.OpenForms[Application.OpenForms.Count - 1];
                if (box == form)
                    return;
                // Stopping first keeps a later tick from acting on another form while this one
                // closes.
                timer.Stop();
                seen = box.Text;
                // When press is null, or no button has that text, the box is closed instead.
                Button button = press == null ? null : Buttons(box).FirstOrDefault(b => b.Text == press);
                if (button != null)
                    button.PerformClick();
                else
                    box.Close();
            };
            timer.Start();
            // The box's modal loop runs inside click and keeps the timer ticking. If no box opens,
            // seen stays null.
            click();
            timer.Stop();
            return seen;
        }

        /// <summary>
        /// Searches depth first, since a box may keep its buttons inside panels.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button)
                    yield return (Button)c;
                foreach (Button b in Buttons(c))
                    yield return b;
            }
        }
    }
}

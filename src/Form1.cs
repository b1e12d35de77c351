/*
 * A script editor that shows the start-up folder and opened files as a tree and edits one text
 * file at a time in richTextBox. Tree node keys (Name) hold full paths, while labels mark folders
 * with a leading backslash and the session root with "# last session". The fn status label holds
 * the path of the file in the editor. Most handlers first save the editor to that path before
 * changing selection, options or files. fileNameToImIndex turns an extension into an image index
 * that also decides how a node is opened, and the colouring code reads flags in Module1 that the
 * Options menu toggles and bulk operations switch off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;


using System.Runtime.InteropServices;

namespace Editor
{
    public partial class Form1 : Form
    {

       // Textbox processing 
       private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // save the opened file
            if (fn.Text.Length > 0)
            {
                // Writes the current editor text back to its file before fn is cleared, so the
                // edits of the file being left are kept.
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }

            // With fn empty, text typed before the new entry is named is not saved to any file;
            // treeViewAfterLabelEdit sets fn once a file name is given.
            fn.Text = "";
            TreeNode newNode;
            
            // No selection: the new entry becomes a top-level node keyed by the start-up folder,
            // with an empty label until the user types one.
            if (treeView.SelectedNode == null)
            {
                newNode = treeView.Nodes.Add( Application.StartupPath,  "");
            }
            else if (treeView.SelectedNode.Text.StartsWith(@"\"))
            {

                if (treeView.SelectedNode.Text.StartsWith(@"#"))
                    newNode = treeView.SelectedNode.Nodes.Add(Application.StartupPath + treeView.SelectedNode.Text, "", 1);
                else
                    newNode = treeView.SelectedNode.Nodes.Add( treeView.SelectedNode.Name,  "", 1);
                
                // Expanding the folder shows the new child so its label can be edited in place.
                treeView.SelectedNode.Expand();
            }
            else if (treeView.SelectedNode.Parent == null)
            {
                // The session root and top-level file nodes have no parent, so a new entry there
                // is also placed at top level under the start-up folder.
                newNode = treeView.Nodes.Add( Application.StartupPath, "");
            }
            else
            {
                // When a file is selected, the new entry goes beside it: its key is the file's
                // folder, i.e. the path cut at the last backslash or system separator.
                int cut = Math.Max(treeView.SelectedNode.Name.LastIndexOf(@"\"), treeView.SelectedNode.Name.LastIndexOf(Path.DirectorySeparatorChar));
                // Example: a selected file keyed "C:\m\init.sqs" gives cut 4, so the sibling's key
                // is "C:\m".
                newNode = treeView.SelectedNode.Parent.Nodes.Add( treeView.SelectedNode.Name.Substring(0, cut), "",  1);
                treeView.SelectedNode.Parent.Expand();
            }
            // Label editing is switched on only for this one edit and switched off again at the
            // start of treeViewAfterLabelEdit, so existing nodes cannot be renamed by clicking.
            treeView.LabelEdit = true;
            // At this point the node's key holds only the parent folder path;
            // treeViewAfterLabelEdit appends the typed label to it.
            newNode.BeginEdit();
            
            
        }
        // LabelEvent
        private void treeViewAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
                  treeView.LabelEdit = false;
                  // WinForms passes a null label when the edit is cancelled or the text is left
                  // unchanged; since the label starts empty, the unfinished node is dropped in
                  // both cases.
                  if (e.Label == null)
                  {
                      e.Node.Remove();
                      return;

                  }
                  // Folder labels must begin with a backslash and file labels must contain a dot,
                  // so "init" is rejected while "init.sqs" and "\data" are accepted.
                  if ((!e.Label.StartsWith(@"\")) && (e.Label.LastIndexOf(".") == -1))
                  {
                      System.Windows.Forms.MessageBox.Show("Cannot Create File without extension. For folders use \\ as prefix character.", "Unknown Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                      e.Node.Remove();
                      return;
                  }

                  string newName = e.Label;
                  string parentNode = e.Node.Name;
                  // Example: key "C:\m" and label "init.sqs" give the key "C:\m\init.sqs", which
                  // is then tested against the disk.
                  e.Node.Name = parentNode + @"\" + newName;

                  // A folder or file of that name is kept as it is; the new entry is dropped.
                  if (System.IO.Directory.Exists(e.Node.Name) || System.IO.File.Exists(e.Node.Name))
                  {
                      System.Windows.Forms.MessageBox.Show(newName + " exists already.", "User Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                      e.Node.Remove();
                      return;
                  }

                  if (e.Label.StartsWith(@"\"))
                  {
                      // label is directory
                      System.IO.Directory.CreateDirectory(parentNode + @"\" + newName);
                      // A folder is created on disk at once and gets image 1, the same image used
                      // for folders everywhere else.
                      e.Node.ImageIndex = 1;
                  }
                  else
                  {
                      // label is file
                      fn.Text = parentNode + @"\" + newName;
                      // The new file exists only as fn and an empty editor; it reaches the disk
                      // the next time a handler saves the editor to fn.
                      richTextBox.Text = "";
                      e.Node.ImageIndex = fileNameToImIndex(newName);
                  }

        }
        
        
        
        
        
        
        
        // Syntax Highlighter
        // process text change event
        private void richTextBox_TextChanged(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine(" Text Changed ");
            
            // textChangedOn is false during file loads, page highlighting and replace-all, so
            // those bulk text changes skip the per-line colouring below.
            if ((richTextBox.Text.Length > 0) & (Module1.highlightSyntax) & (Module1.textChangedOn))
            {

                // cline is the line holding the caret, and cindex is the offset of that line's
                // first character.
                int cline = richTextBox.GetLineFromCharIndex(richTextBox.SelectionStart);
                int cindex = richTextBox.GetFirstCharIndexOfCurrentLine();

                // A line is re-coloured on every change when highlightAlways is set, or else only
                // once the caret has moved to another line; in that case it is the line just left
                // (lastLine, starting at lastLineStart) that gets coloured.
                if ((Module1.highlightAlways) | (Module1.lastLine != cline))
                {
                    // The selection is saved because highlightLineSyntax moves it over each range
                    // it colours; it is restored afterwards so the caret stays where the user
                    // typed.
                    int selectionStart = richTextBox.SelectionStart;
                    int selectionLength = richTextBox.SelectionLength;
                    // The bound check on lastLine covers lines deleted since it was recorded, for
                    // example lastLine 5 after the text has shrunk to 3 lines.
                    if (Module1.highlightAlways)
                        highlightLineSyntax(cindex, richTextBox.Lines[cline]);
                    else if (Module1.lastLine < richTextBox.Lines.Length)
                        highlightLineSyntax(Module1.lastLineStart, richTextBox.Lines[Module1.lastLine]);
                    richTextBox.SelectionStart = selectionStart;
                    richTextBox.SelectionLength = selectionLength;
                    // Setting black on the restored, usually empty, selection makes the next typed
                    // characters black instead of the last colour applied.
                    richTextBox.SelectionColor = Color.Black;
                }

                // The line and its start are remembered so the next change can tell whether the
                // caret has moved to another line.
                Module1.lastLine = cline;
                Module1.lastLineStart = cindex;
            }
        }
        // process button event
        private void alwaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each toggle keeps the Module1 flag and its menu check mark in step; the flag is read
            // by richTextBox_TextChanged and treeViewAfterSelect.
            if (fn.Text.Length > 0)
            {
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }
            // process changes
            Module1.highlightAlways = !Module1.highlightAlways;
            // mark menuitem checked
            alwaysToolStripMenuItem.Checked = Module1.highlightAlways;
        }
        // process button event
        private void atOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fn.Text.Length > 0)
            {
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }
             // process changes
             Module1.highlightAtOpen = !Module1.highlightAtOpen;
              // mark menuitem checked
              atOpenToolStripMenuItem.Checked = Module1.highlightAtOpen;
        }
        /// <summary>
        /// Switching colouring on recolours the whole page at once; switching it off leaves the
        /// colours already applied in place.
        /// </summary>
        private void highlightSyntaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // save the opened file
            if (fn.Text.Length > 0)
            {
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }
            // process changes
            Module1.highlightSyntax = !Module1.highlightSyntax;
            // mark menuitem checked
            highlightSyntaxToolStripMenuItem.Checked = Module1.highlightSyntax;

            if (Module1.highlightSyntax)
            {
                int selectionStart = richTextBox.SelectionStart;
                int selectionLength;
                selectionLength = richTextBox.SelectionLength;
                
                // While highlightPageSyntax moves the selection around, richTextBox_TextChanged
                // stays idle.
                Module1.textChangedOn = false; //turn off textchanged event
                highlightPageSyntax();
                Module1.textChangedOn = true;
                // highlightPageSyntax leaves the caret at offset 0, so the user's earlier
                // selection is put back here.
                richTextBox.SelectionStart = selectionStart;
                richTextBox.SelectionLength = selectionLength;
                richTextBox.SelectionColor = Color.Black;
            }

        }
        /// <summary>
        /// These Edit menu items call the control's own undo and clipboard methods directly.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Undo();
        }
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Cut();
        }
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Copy();
        }
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.Paste();
        }


        /// <summary>
        /// Takes a one-character string. Only the listed characters split tokens in
        /// highlightLineSyntax, so "_pos", "%1" and "a.b" each stay a single token.
        /// </summary>
        bool isDelimiter(String myString)
        {
            
            // define delimiters
            string[] myDelimiters = {" ", "=", "!", "{", "}", "(", ")", "[", "]", ",",
                                        "-", "+",  "*", "^", "<",  ">", ";", ":" };
            // find if the word is delimited
            foreach (string o in myDelimiters)
            { if (o == myString) { return true; } }
            return false;
            
        }

        /// <summary>
        /// Gets the colour of one token, which the caller has already lowercased. The prefix tests
        /// run before the list lookups, so any token starting with "_" is gray even if it matches a
        /// command.
        /// </summary>
        Color getWordColor(String myWord)
        {
            // set word color
            // define keywords
            string[] Commands = { "abs", "acctime", "acos", "action", "addaction", "addeventhandler",
                                  "addmagazine", "addmagazinecargo", "addmagazinepool", "addrating", "addscore",
                                  "addweapon", "addweaponcargo", "addweaponpool", "alive",
                                  "allowdammage", "allowfleeing", "allowgetin", "ammo", "animate", "animationphase",
                                  "asin", "assignascargo", "assignascommander", "assignasdriver", "assignasgunner", 
                                  "atan", "atan2", "atg", "behaviour", "benchmark", "buildingpos", "buttonaction", 
                                  "buttonsetaction", "cadetmode", "call", "camcommand", "camcommit", "camcommitted",
                                  "camcreate", "camdestroy", "cameraeffect", "camsetbank", "camsetdir", "camsetdive",
                                  "camsetfov", "camsetfovrange", "camsetpos", "camsetrelpos", "camsettarget", 
                                  "camsettarget", "canfire", "canmove", "canstand", "captive", "civilian", "clearmagazinecargo",
                                  "clearmagazinepool", "clearweaponcargo", "clearweaponpool", "closedialog", "combatmode", 
                                  "commander", "commandfire", "commandfollow", "commandmove", "commandstop", "commandtarget",
                                  "commandWatch", "commandwatch", "comment", "cos", "count", "countenemy", "countfriendly", 
                                  "countside", "counttype", "countunknown", "createdialog", "createunit", "createvehicle",
                                  "crew", "ctrlenable", "ctrlenabled", "ctrlsettext", "ctrlshow", "ctrltext", "ctrlvisible",
                                  "cutobj", "cutrsc", "cuttext", "damage", "daytime", "debuglog", "deg", "deleteidentity", "deletestatus",
                                  "deletevehicle", "dialog", "direction", "disableai", "disableuserinput", "distance", "dofire",
                                  "dofollow", "domove", "dostop", "dotarget", "dowatch", "dowatch", "driver", "drop", "east", "enableenddialog",
                                  "enableradio", "enemy", "estimatedtimeleft", "exec", "exit", "exp", "fademusic", "fadesound", "fillweaponsfrompool", "fire",
                                  "flag", "flagowner", "fleeing", "flyinheight", "forceend", "forcemap", "foreach", "format", "formation", "formleader",
                                  "friendly", "fuel", "getdammage", "getdir", "getmarkercolor", "getmarkerpos", "getmarkersize",
                                  "getmarkertype", "getpos", "getwppos", "globalchat", "globalradio", "group", "groupchat", "groupradio",
                                  "grpnull", "gunner", "handshit", "hasweapon", "hint", "hintc", "hintcadet", "in", "in", "inflame", "inflamed",
                                  "isnull", "join", "knowsabout", "land", "lbadd", "lbclear", "lbcolor", "lbcursel", "lbdata", "lbdelete",
                                  "lbpicture", "lbsetcolor", "lbsetcursel", "lbsetdata", "lbsetpicture", "lbsetvalue", "lbsize",
                                  "lbtext", "lbvalue", "leader", "leavevehicle", "leavevehicle", "lightison", "list", "ln", "loadfile", "loadidentity",
                                  "loadstatus", "local", "localize", "lock", "locked", "lockwp", "log", "magazines", "mapanimadd", "mapanimclear",
                                  "mapanimcommit", "mapanimdone", "markercolor", "markerpos", "markersize", "markertype", "missionname", "missionstart",
                                  "mod", "move", "moveincargo", "moveincommander", "moveindriver", "moveingunner", "musicvolume", "name", "nearestbuilding",
                                  "nearestobject", "nil", "object", "objnull", "objstatus", "onbriefinggear", "onbriefinggroup", "onbriefingnotes", 
                                  "onbriefingplan", "onmapsingleclick", "ordergetin", "pi", "pickweaponpool", "player", "playersnumber", "playmove", "playmusic",
                                  "playmusic", "playsound", "position", "preprocessfile", "primaryweapon", "private", "private", "publicvariable", "putweaponpool",
                                  "querymagazinepool", "queryweaponpool", "rad", "random", "rating", "removeaction", "removealleventhandlers", "removeallweapons", 
                                  "removeeventhandler", "removemagazine", "removemagazines", "removeweapon", "requiredversion", "resistance", "resize", "group", "savegame",
                                  "saveIdentity", "savestatus", "savevar", "say", "score", "scudstate", "secondaryweapon", "select", "selectweapon", "set", "setacctime",
                                  "setammocargo", "setbehaviour", "setcaptive", "setcombatmode", "setdamage", "setdammage", "setdir", "setface", "setfaceanimation", "setflagowner", "setflagside", 
                                  "setflagtexture", "setfog", "setformation", "setformdir", "setfuel", "setfuelcargo", "setgroupid", "setidentity", "setmarkercolor", "setmarkerpos",
                                  "setmarkersize", "setmarkertype", "setmimic", "setobjecttexture", "setovercast", "setpos", "setradiomsg", "setrain", "setrepaircargo", "setskill",
                                  "setspeedmode", "setterraingrid", "setpos", "setvelocity", "setviewdistance", "setwppos", "showcinemaborder", "showcompass", "showgps", "showmap", 
                                  "showncompass", "showngps", "shownmap", "shownpad", "shownradio", "shownwarrant", "shownwatch", "showpad", "showradio", 
                                  "showwarrant", "showwatch", "side", "sidechat", "sideradio", "sin", "skill", "skiptime", "sliderposition", "sliderrange",
                                  "slidersetposition", "slidersetrange", "slidersetspeed", "sliderspeed", "someammo", "soundvolume", "speed", "speedmode",
                                  "sqrt", "stop", "stopped", "switchcamera", "switchlight", "tan", "textlog", "tg", "time", "titlecut", "titleobj", "titlersc",
                                  "titletext", "unassignvehicle", "unitready", "units", "vehicle", "vehiclechat", "vehicleradio", "velocity", "waypointposition", 
                                  "weapons", "west"};
            // "&&" and "||" can match because "&" and "|" are not delimiters: in "a && b" the
            // middle token is "&&" and is coloured blue.
            string[] IfThen = {"if", "then", "else", "do", "while", "or", "and", "true", "false", "not", "goto",  "&&", "||"};


            // check to see if it's a variable
            if (myWord.IndexOf('_') == 0) { return Color.Gray; }
            // check to see if it's a global variable
            if (myWord.IndexOf('%') == 0) { return Color.BlueViolet; }

            // find if the word is a command
            foreach (string o in Commands)
            { if (o == myWord) { return Color.Red; } }
            // find if the word is a keyword
            foreach (string o in IfThen)
            { if (o == myWord) { return Color.Blue; } }

            // return black, not a keyword
            return Color.Black;
        }

        /// <summary>
        /// The whole line is coloured by its first character. The raw line is tested without
        /// trimming, so a comment indented with a space falls through to token colouring.
        /// </summary>
        Color getLineColor(String myString)
        {
            // result for comment lines is green
            if (myString.StartsWith(";"))

                return Color.Green;
            if (myString.StartsWith("//"))
                return Color.Green;
            if (myString.StartsWith("#"))
                return Color.DarkBlue;
            if (myString.StartsWith("@"))
                return Color.DarkSlateBlue;
            if (myString.StartsWith("&"))
                return Color.DarkSlateBlue;
            if (myString.StartsWith("~"))
                return Color.DarkSlateBlue;
            // return black, no comments
            return Color.Black;
        }
        /// <summary>
        /// Colours every line through highlightLineSyntax, working out each line's offset from the
        /// previous one.
        /// </summary>
        void highlightPageSyntax()
        {
            // page level syntax highlighting
            int lineStart = -1, lineLength = 0;
            foreach (string line in richTextBox.Lines)
            {
                // Each start is the previous start plus its length plus one character for the line
                // break. For lines "ab" and "c", the starts are 0 and 3.
                lineStart = lineLength + lineStart + 1;
                lineLength = line.Length;
                highlightLineSyntax(lineStart, line);
            }


            
            
            // deselect
            richTextBox.SelectionStart = 0;
            richTextBox.SelectionLength = 0;
            richTextBox.SelectionColor = Color.Black;
            richTextBox.SelectionBackColor = richTextBox.BackColor;

        }
        /// <summary>
        /// Colours one line that begins at offset lineStart. A line with a marker first character
        /// is coloured whole. Otherwise it is split at delimiters into tokens, quoted text is
        /// coloured goldenrod, and the line background turns yellow when quotes or brackets are
        /// left open at its end.
        /// </summary>
        void highlightLineSyntax(int lineStart, String myString)
        {
            String myChar;
            
            int length = myString.Length;
            
            Color lineColor = getLineColor(myString);
            if (lineColor != Color.Black)
            {
                richTextBox.SelectionStart = lineStart;
                richTextBox.SelectionLength = length;
                richTextBox.SelectionColor = lineColor;
                richTextBox.SelectionBackColor = richTextBox.BackColor;
            }
            else
            {
                // startIndex is the offset of the current token in the whole text, and w is its
                // length so far.
                int startIndex = lineStart; // start indice for tokens
                int w = 0;

                // charsSeen counts the characters seen, so charsSeen == length marks the line's
                // last character, where the final token is flushed and the balance check runs.
                int charsSeen = 0;
                string myTerm = ""; // holder
                bool quoteStrings = false;//true if inside \" \" or " "
                int parens = 0, braces = 0, brackets = 0; // to see if balanced or not - using breakpoints, not tokeninzation 


                foreach (char o in myString)
                {
                    myChar = o.ToString();
                    bool isDel = isDelimiter(myChar);

                    charsSeen = charsSeen + 1;
                    // Inside quotes, delimiters are kept as text, so "x y" stays one quoted run.
                    if ((!isDel) | (quoteStrings))
                    {
                        // tokenize text, process tokens;
                        myTerm = myTerm + myChar;
                        w = w + 1;
                    }
                    // if " change behaviour
                    
                    if (myChar == Char.ToString('\"'))
                    {
                        
                        // process text within " "
                        if (quoteStrings)
                        {
                            // Trace for a "x y" b: the opening quote at 2 sets startIndex to 3; at
                            // the closing quote w is 4, so the range from 2 with length 5 colours
                            // "x y" together with both quotes.
                            richTextBox.SelectionStart = startIndex - 1;
                            richTextBox.SelectionLength = w + 1;
                            richTextBox.SelectionColor = Color.DarkGoldenrod;
                            richTextBox.SelectionBackColor = richTextBox.BackColor;
                        }

                        // At an opening quote this moves startIndex past the quote; at a closing
                        // quote it moves startIndex past the quoted run.
                        startIndex = w + startIndex;
                        w = 0;

                        myTerm = "";


                        quoteStrings = !quoteStrings; // turn true/false
                    }

                    // A token ends at a delimiter outside quotes or at the line's last character;
                    // a token that is still empty is black and is not coloured.
                    if (((isDel) && (!quoteStrings)) | (charsSeen == length)) // every delimiter is a breakpont hence a word, also at lienbreak
                    {
                
                        // we got self contained text/delimiter now process it
                        Color Phrase = getWordColor(myTerm.ToLower());

                        if (Phrase != Color.Black)
                        {
                            // we have some colorful phrase/word
                            richTextBox.SelectionStart = startIndex;
                            richTextBox.SelectionLength = w;
                            richTextBox.SelectionColor = Phrase;
                            richTextBox.SelectionBackColor = richTextBox.BackColor;


                        }
                        // The +1 skips the delimiter itself: in "a b", after "a" is handled at the
                        // space, startIndex becomes 2, which is where "b" starts.
                        startIndex = w + startIndex+1;
                        w = 0;
                        myTerm = "";
                        // count delimiters
                        if ((myChar == "(") & (parens >= 0))
                            parens = parens + 1;
                        // Counters only grow while they are not negative, so a closer before its
                        // opener, as in ")(", leaves parens at -1 and the line is marked.
                        if (myChar == ")")
                            parens = parens - 1;
                        if ((myChar == "{") & (braces >= 0))
                            braces = braces + 1;
                        if (myChar == "}")
                            braces = braces - 1;
                        if ((myChar == "[") & (brackets >= 0))
                            brackets = brackets + 1;
                        if (myChar == "]")
                            brackets = brackets - 1;

                        // mark line with yellow if not balanced
                        if (charsSeen == length)
                        {
                            // The continue skips the white reset below, so the yellow stays on an
                            // unbalanced line.
                            if ((quoteStrings) || (parens != 0) || (braces != 0) || (brackets != 0))
                            {
                                richTextBox.SelectionStart = lineStart;
                                richTextBox.SelectionLength = length;
                                richTextBox.SelectionBackColor = Color.Yellow;
                                continue;
                            }
                        }


                    }
                    // reset the line background
                    richTextBox.SelectionStart = lineStart;
                    // Runs for every character not caught above and sets the whole line back to
                    // white, which clears the yellow from a line that has become balanced.
                    richTextBox.SelectionLength = length;
                    richTextBox.SelectionBackColor = Color.White;
                }
          }
        }
        
        
        // File Processing
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // save the opened file

            if (fn.Text.Length > 0)
            {
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }
            // open new
            openFileDialog.ShowDialog();
            // Opening a file is handled in openFileDialog_FileOk, which runs only when the user
            // confirms the dialog.
            return;

            
        }
        
        /// <summary>
        /// Deletes the selected node's file, or its folder with all contents, from the disk and
        /// removes the node from the tree. When no node is selected it only saves.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // save the opened file
            if (fn.Text.Length > 0)
            {
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }
            // when exploring a pbo we should not kill the dir
            if ((treeView.Nodes.Count == 0) || (treeView.SelectedNode == null))
            {
                return;
            }
            else
            {
                // A top-level node added by Open is keyed by that file's real path, so removing it
                // deletes the file on disk as well.
                if (System.IO.File.Exists(treeView.SelectedNode.Name))
                {
                    System.IO.File.Delete(treeView.SelectedNode.Name);
                }
                // The start-up folder itself is never deleted; removing the session root only
                // takes it out of the tree.
                if ((System.IO.Directory.Exists(treeView.SelectedNode.Name)) && (treeView.SelectedNode.Name != Application.StartupPath))
                {
                    System.IO.Directory.Delete(treeView.SelectedNode.Name, true);
                }
                // The open file is forgotten once it is gone from the disk, or the next save would
                // write it back.
                if (!System.IO.File.Exists(fn.Text))
                    fn.Text = "";

                // The node is removed even when nothing on disk matched, as with a new file that
                // has not been saved yet.
                treeView.SelectedNode.Remove();

                
      

            }

        }

        /// <summary>
        /// Saves a copy of the selected file under a name the user chooses, or packs the selected
        /// folder through savePBOFileDialog.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // save the opened file
            if (fn.Text.Length > 0)
            {
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }

            // if there is nothing in tv skip  
            if (treeView.Nodes.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("There is Nothing Loaded", "User Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            
            if (treeView.SelectedNode == null)
            {
                System.Windows.Forms.MessageBox.Show("No Node Selected", "User Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            
            // you cannot save a session, only a folder (or a subfolder in it)
            if (treeView.SelectedNode.Text == "# last session")
            {
                System.Windows.Forms.MessageBox.Show("Saveing a session is not allowed, create a folder instead", "User Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            String filter;
            // save named

            // get filename
            String mFileName = treeView.SelectedNode.Name;

            // Folders go to the .pbo dialog, preset with the folder path; savePBOFileDialog_FileOk
            // does the packing.
            if ((treeView.SelectedNode.Text.StartsWith(@"#")) || (treeView.SelectedNode.Text.StartsWith(@"\")))
            {
                savePBOFileDialog.FileName = treeView.SelectedNode.Name;
                savePBOFileDialog.ShowDialog();
                return;

            }
            // Takes all text after the last dot: for "C:\m\init.sqs" the dot is at 9, llfix is -10
            // and Substring(10, 3) is "sqs". With no dot the whole name is used.
            int llfix = -1 - mFileName.LastIndexOf(@".");
            filter = mFileName.Substring(mFileName.LastIndexOf(@".") + 1, mFileName.Length + llfix);
            saveFileDialog.FileName = treeView.SelectedNode.Name;
            
            saveFileDialog.DefaultExt = filter;
            // The dialog offers only the selected file's own extension, for example "sqs
            // file|*.sqs".
            saveFileDialog.Filter = filter + " file|*." + filter;
            saveFileDialog.ShowDialog();

            return;

            
        }
        
        
        
        private void openPBOFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            String fileName = openFileDialog.FileName;
            // Index 0 means a .pbo extension. Any other name gets a top-level node, and selecting
            // it raises AfterSelect, which loads it when its type is editable.
            if (fileNameToImIndex(fileName) == 0)
            {
                // pbo opens as a directory of the last session, replacing one of the same name
                String dirName = Path.Combine(Application.StartupPath, Path.GetFileNameWithoutExtension(fileName));
                // The session root is found by its key, the start-up folder path.
                TreeNode session = treeView.Nodes[Application.StartupPath];
                // fn is cleared before the same-named folder is deleted and refilled, so no later
                // save writes editor text into it.
                fn.Text = "";
                // Only a direct child of the session with that key is removed; the unpacked folder
                // then gets a fresh node built from disk.
                session.Nodes.RemoveByKey(dirName);
                if (System.IO.Directory.Exists(dirName))
                    System.IO.Directory.Delete(dirName, true);
                Pbo.Unpack(fileName, dirName);
                treeViewAddFolder(session.Nodes.Add(dirName, @"\" + Path.GetFileNameWithoutExtension(fileName), 1), dirName);
                session.Expand();
            }
            else
            {
                // any other file is opened as a top level file node
                treeView.SelectedNode = treeView.Nodes.Add(fileName, Path.GetFileName(fileName), fileNameToImIndex(fileName));
            }
        }

        /// <summary>
        /// The selected node is still the folder chosen in saveToolStripMenuItem_Click, because the
        /// dialog was shown modally from there.
        /// </summary>
        private void savePBOFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // the selected folder is packed, replacing a file that is there
            Pbo.Pack(treeView.SelectedNode.Name, savePBOFileDialog.FileName);
        }

        private void exportLastSessionAsMissionPackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // save the opened file
            if (fn.Text.Length > 0)
            {
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }
            // every folder of the last session becomes <chosen folder>\<folder name>.pbo
            if (selectExportDirDialog.ShowDialog() == DialogResult.OK)
            {
                // Only direct subfolders are listed, and they are read from disk rather than from
                // the tree, so folders removed from the tree but still on disk are packed too.
                foreach (string subDir in System.IO.Directory.GetDirectories(Application.StartupPath))
                    Pbo.Pack(subDir, Path.Combine(selectExportDirDialog.SelectedPath, Path.GetFileName(subDir) + ".pbo"));
            }
        }

        private void changeWorkDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void selectExportDirDialog_HelpRequest(object sender, EventArgs e)
        {

        }
        
        private void savePBOFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            return;
        }

        #region CS_Version
        /// <summary>
        /// Fills currentNode from disk, depth first: each subfolder becomes a node that is filled
        /// recursively, and then the files of startDir are added.
        /// </summary>
        private void treeViewAddFolder(System.Windows.Forms.TreeNode currentNode, string startDir)
        {
            foreach (string subDir in System.IO.Directory.GetDirectories(startDir))
            {
                string dirName = subDir;
                // The folder label keeps its leading backslash (for "C:\m\sub" or "/m/sub" the label
                // is "\sub"). Other handlers test Text.StartsWith("\") to tell folders from files, so
                // this prefix has to be kept.
                int cut = Math.Max(dirName.LastIndexOf(@"\"), dirName.LastIndexOf(Path.DirectorySeparatorChar));
                TreeNode aNode = currentNode.Nodes.Add(subDir, @"\" + dirName.Substring(cut + 1), 1);
            	// The recursion reaches as many levels as the folder tree on disk has.
            	treeViewAddFolder(aNode, subDir);
            }
            foreach (string fileName in System.IO.Directory.GetFiles(startDir))
            {
                // cut is the last separator, so "C:\m\init.sqs" gets the label "init.sqs".
                int cut = Math.Max(fileName.LastIndexOf(@"\"), fileName.LastIndexOf(Path.DirectorySeparatorChar));
                // .exe, .pbo and .txt files are left out; the test is case-sensitive, so "A.PBO"
                // is still listed.
                if ((!fileName.EndsWith(".exe")) & (!fileName.EndsWith(".pbo")) & (!fileName.EndsWith(".txt")))
                    currentNode.Nodes.Add(fileName, fileName.Substring(cut + 1, fileName.Length - (cut + 1)), fileNameToImIndex(fileName));
            }
        }
        #endregion
        
        private void treeViewDoubleClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Saves the file being left, then loads the selected node into the editor when its type is
        /// text. Other types are not loaded, and fn keeps the previous file.
        /// </summary>
        private void treeViewAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // save the opened file
            if (fn.Text.Length > 0)
            {
                richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
            }
            int imageIndex;
            string fileName = e.Node.Name;
            // load something

            imageIndex = fileNameToImIndex(fileName);
            // Indices not listed here, such as 7, 9, 11 and 13, fall through, so the editor keeps
            // showing the previous file and saves still go to it.
            switch (imageIndex)
            {
                // text files
                case 0: // pbo
                    break;
                case 1: // directory

                    break;

                case 2: // sqs
                case 3: // sqf
                    
                    // Page highlighting on load happens only when both highlightSyntax and
                    // highlightAtOpen are set.
                    Module1.textChangedOn = false;
                    
                    // textChangedOn is off during LoadFile, so the load does not trigger per-line
                    // colouring.
                    richTextBox.LoadFile(fileName, RichTextBoxStreamType.PlainText);
                    fn.Text = fileName;
                    
                    if ((Module1.highlightSyntax) && (Module1.highlightAtOpen))
                        highlightPageSyntax();
                    
                    Module1.textChangedOn = true;
                    
                    break;
                case 4: // ext
                case 5: // csv
                case 6: // sqm
                case 8: // html
                case 12:// cpp
                    // These types are loaded without page colouring, and textChangedOn is left on.
                    richTextBox.LoadFile(fileName, RichTextBoxStreamType.PlainText);
                    fn.Text = fileName;

                    break;
            }
        }

        // File Menu
        private void formLoad(object sender, EventArgs e)
        {
            // Starts with no open file. The session root is keyed by the start-up folder and built
            // from disk, so folders unpacked there earlier appear again.
            fn.Text = "";

            


            // mark last session folder
            // pbo opens as a directory in the nav window

            treeView.BackColor = Color.White;
            richTextBox.BackColor = Color.White;

            treeViewAddFolder(treeView.Nodes.Add(
                  Application.StartupPath, "# last session")
                  , Application.StartupPath);
        }
        // dummy
        private void label1_Click(object sender, EventArgs e)
        {
        }


        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
        }
        
        private void savePBOAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies the selected file on disk to the chosen name. The editor text reached that file
        /// through the save at the start of saveToolStripMenuItem_Click when it is the file open.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Saved as itself, the file stays: it already holds the editor text.
            if (Path.GetFullPath(saveFileDialog.FileName) == Path.GetFullPath(treeView.SelectedNode.Name))
                return;

            // File.Copy without overwrite throws when the target exists, so the old target is
            // deleted first.
            if (System.IO.File.Exists(saveFileDialog.FileName))
            {
                System.IO.File.Delete(saveFileDialog.FileName);
            }

            System.IO.File.Copy(treeView.SelectedNode.Name, saveFileDialog.FileName);

        }













        

        // file extension determinator util
        int fileNameToImIndex(String fileName)
        {
            // Maps a name's extension, in any case, to an image index that also serves as its
            // type. Unknown extensions and names without a dot get 1, the folder index. Index 10,
            // the tree's default image, is never returned.
            int mResult;
            String filter;
            int llfix = -1 - fileName.LastIndexOf(@".");
            // Example: "C:\m\init.SQS" yields "SQS", which lowercases to "sqs" and gives index 2.
            filter = fileName.Substring(fileName.LastIndexOf(@".") + 1, fileName.Length + llfix);
            // if there is no extension, it is a dir or pbo
            // 0 - pbo, or oprated as pbo
            // 1 - dir            
            mResult = 1;
            // 3 differents for plain text
            if (filter.ToLower() == "pbo") { mResult = 0; }
            if (filter.ToLower() == "sqs") { mResult = 2; }
            if (filter.ToLower() == "sqf") { mResult = 3; }
            if (filter.ToLower() == "ext") { mResult = 4; }
            if (filter.ToLower() == "csv") { mResult = 5; }
            if (filter.ToLower() == "sqm") { mResult = 6; }
            
            // 7 for bin images
            if (filter.ToLower() == "jpg") { mResult = 7; }
            if (filter.ToLower() == "paa") { mResult = 7; }
            if (filter.ToLower() == "pac") { mResult = 7; }
            // still 8 for web page
            if (filter.ToLower() == "html") { mResult = 8; }
            if (filter.ToLower() == "ogg") { mResult = 9; }

            if (filter.ToLower() == "scc") { mResult = 11; }
            if (filter.ToLower() == "bin") { mResult = 11; }
            if (filter.ToLower() == "cpp") { mResult = 12; }
            if (filter.ToLower() == "p3d") { mResult = 13; }
            return mResult;
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("OperationFlashpoint Script Editor \n" +
                                                    " Created by Sam Doe author@mail.example @ BELTENEX Laboratories \n" +
                                                    " PBO Compression support by Chris Roe, chris.roe@mail.example", "About OFP Script Editor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        
        /// <summary>
        /// Flips the control's own AutoWordSelection and shows its state as the menu check mark.
        /// </summary>
        private void autoWordSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox.AutoWordSelection = !richTextBox.AutoWordSelection;
            autoWordSelectionToolStripMenuItem.Checked = richTextBox.AutoWordSelection;
        }

        private void replaceTextBox_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Find with no range searches the whole text from the start, so this always goes to the
        /// first match. Focus makes the selection visible.
        /// </summary>
        private void FindButton_Click(object sender, EventArgs e) // find first
        {
            if (findTextBox.Text.Length >= 1)
            {
                int findResult;
                if (machCaseToolStripMenuItem.Checked)
                { findResult = richTextBox.Find(findTextBox.Text, RichTextBoxFinds.MatchCase); }
                else
                { findResult = richTextBox.Find(findTextBox.Text); }
                richTextBox.Focus();
                if (findResult != (-1))
                {
                    richTextBox.SelectionStart = findResult;
                    richTextBox.SelectionLength = findTextBox.Text.Length;
                }

            }

        }
        /// <summary>
        /// Searches backwards from 0 up to the selection start, so repeated clicks step back one
        /// match at a time. In "ab ab" with the second "ab" selected at 3, this finds 0. A match
        /// that runs past the caret is not found.
        /// </summary>
        private void FindPrev_Click(object sender, EventArgs e)
        {
            if (findTextBox.Text.Length >= 1)
            {
                int sstart, findResult;
                sstart = richTextBox.SelectionStart;
                if (machCaseToolStripMenuItem.Checked)
                { findResult = richTextBox.Find(findTextBox.Text, 0, sstart, RichTextBoxFinds.MatchCase | RichTextBoxFinds.Reverse); }
                else
                { findResult = richTextBox.Find(findTextBox.Text, 0, sstart, RichTextBoxFinds.Reverse); }


                richTextBox.Focus();
                if (findResult != (-1))
                {
                    richTextBox.SelectionStart = findResult;
                    richTextBox.SelectionLength = findTextBox.Text.Length;
                }
            }
        }
        /// <summary>
        /// The search starts after the current selection, so the selected match is skipped. In "ab
        /// ab" with 0..2 selected, it finds 3. Past the last match the selection is left as it is.
        /// </summary>
        private void FindNext_Click(object sender, EventArgs e)
        {
            if (findTextBox.Text.Length >= 1)
            {
                int sstart, send, findResult;
                sstart = richTextBox.SelectionLength + richTextBox.SelectionStart;
                send = richTextBox.Text.Length;
                if (machCaseToolStripMenuItem.Checked)
                { findResult = richTextBox.Find(findTextBox.Text, sstart, send, RichTextBoxFinds.MatchCase); }
                else
                { findResult = richTextBox.Find(findTextBox.Text, sstart, send, RichTextBoxFinds.None); }


                richTextBox.Focus();
                if (findResult != (-1))
                {
                    richTextBox.SelectionStart = findResult;
                    richTextBox.SelectionLength = findTextBox.Text.Length;
                }
            }
        }
        /// <summary>
        /// Replaces whatever is selected, even if it is not the search text, then selects the next
        /// match after the inserted text.
        /// </summary>
        private void ReplaceButton_Click(object sender, EventArgs e) // replace selection
        {
            if (richTextBox.SelectedText.Length > 0)
            {
                richTextBox.SelectedText = replaceTextBox.Text;
                FindNext_Click(sender, e);
            }
        }

        /// <summary>
        /// Replaces every match either in the editor or in all script files under a selected folder
        /// or the session root.
        /// </summary>
        private void ReplaceAll_Click(object sender, EventArgs e)
        {
            if (findTextBox.Text.Length >= 1)
            {
                // Colouring is off during the many edits and is switched back on afterwards; text
                // that was changed is not recoloured.
                Module1.textChangedOn = false; // turn off textChanged event

                // Folder and session nodes run the replacement over every script file below them;
                // any other node, or none, works only on the text in the editor.
                if ((treeView.SelectedNode != null) && ((treeView.SelectedNode.Text.StartsWith(@"\")) || (treeView.SelectedNode.Text.StartsWith(@"#"))))
                {
                    // save the opened file, as the files below are loaded into the editor
                    if (fn.Text.Length > 0)
                    {
                        richTextBox.SaveFile(fn.Text, RichTextBoxStreamType.PlainText);
                    }
                    // Processing files loads each one into the editor, which is why the open file
                    // is saved first.
                    findReplaceFiles(treeView.SelectedNode.Name);
                }
                else
                {
                    ReplaceAll_inRichTextBox();
                }
                Module1.textChangedOn = true; // turn on highlighting
            }
        }
        /// <summary>
        /// Replaces every match in the editor from the start and optionally reports how many were
        /// replaced.
        /// </summary>
        private void ReplaceAll_inRichTextBox()
        {

            
            // presuppose everything is correct
            if (findTextBox.Text.Length >= 1)
            {
                int sstart, send, findResult;
                int ReplaceCount = 0;
                sstart = 0;
                send = richTextBox.Text.Length;
                while (true)
                {
                    if (machCaseToolStripMenuItem.Checked)
                    { findResult = richTextBox.Find(findTextBox.Text, sstart, send, RichTextBoxFinds.MatchCase); }
                    else
                    { findResult = richTextBox.Find(findTextBox.Text, sstart, send, RichTextBoxFinds.None); }

                    if (findResult == (-1))
                    {
                        break;
                    }

                    richTextBox.SelectionStart = findResult;
                    richTextBox.SelectionLength = findTextBox.Text.Length;
                    richTextBox.SelectedText = replaceTextBox.Text;
                    ReplaceCount = ReplaceCount + 1;

                    // The search resumes after the inserted text, so a replacement containing the
                    // search text is not matched again. Replacing "a" with "aa" in "ab": the next
                    // search starts at 2.
                    sstart = findResult + replaceTextBox.Text.Length;
                    // The end is refreshed because each replacement changes the text length.
                    send = richTextBox.Text.Length;

                }
                // The count is per call, so during findReplaceFiles each file with matches reports
                // on its own.
                if ((reportToolStripMenuItem.Checked) && (ReplaceCount > 0))
                    System.Windows.Forms.MessageBox.Show("Replaced " + ReplaceCount + " items.", "Replace", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Walks subfolders first, then loads each .sqs, .sqf or .sqm file (case-sensitive
        /// suffixes), replaces in it and saves it back. The editor and fn are left on the last file
        /// processed.
        /// </summary>
        private void findReplaceFiles(String startDir)
        {
            foreach (string subDir in System.IO.Directory.GetDirectories(startDir))
            {
                findReplaceFiles(subDir);
            }
            foreach (string fileName in System.IO.Directory.GetFiles(startDir))
            {
                if (fileName.EndsWith(".sqs")
                        || fileName.EndsWith(".sqf")
                        || fileName.EndsWith(".sqm"))
                {
                    // fn follows each loaded file, so a later save-first handler writes to the
                    // right file.
                    richTextBox.LoadFile(fileName, RichTextBoxStreamType.PlainText);
                    fn.Text = fileName;

                    ReplaceAll_inRichTextBox();
                    
                    richTextBox.SaveFile(fileName, RichTextBoxStreamType.PlainText);
                

                }
            }

        }



        /// <summary>
        /// These items do not toggle themselves, so the check mark is flipped here; searches read
        /// Checked each time they run.
        /// </summary>
        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reportToolStripMenuItem.Checked = !reportToolStripMenuItem.Checked;
        }
        private void machCaseToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            machCaseToolStripMenuItem.Checked = !machCaseToolStripMenuItem.Checked;
        }




    }
}

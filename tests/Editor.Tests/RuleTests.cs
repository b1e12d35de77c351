/*
 * Calls the form's private rule methods directly by reflection: the image index a file name maps
 * to, which characters break words, the colour given to a word or a whole line, and the yellow
 * background that highlightLineSyntax gives an unbalanced line.
 */
using System.Drawing;
using Xunit;

namespace Editor.Tests
{
    // The rules that the jobs rest on: file kinds, word breaks, colours and balance marks.
    public class RuleTests : Harness
    {
        [Fact]
        public void ExtensionGivesTheImageIndex()
        {
            // The test expects extensions to match regardless of case and names with several dots
            // to go by their ending. A folder path and an unknown extension both give 1.
            Assert.Equal(0, Call("fileNameToImIndex", "m.PBO"));
            Assert.Equal(1, Call("fileNameToImIndex", @"C:\m\sub"));
            Assert.Equal(2, Call("fileNameToImIndex", "a.b.sqs"));
            Assert.Equal(7, Call("fileNameToImIndex", "t.paa"));
            Assert.Equal(13, Call("fileNameToImIndex", "o.p3d"));
            Assert.Equal(1, Call("fileNameToImIndex", "readme.doc"));
        }

        [Fact]
        public void DelimitersWordAndLineColours()
        {
            Assert.True((bool)Call("isDelimiter", " "));
            Assert.True((bool)Call("isDelimiter", ";"));
            // Quotes and underscores are not delimiters, so strings and underscore variables stay
            // whole.
            Assert.False((bool)Call("isDelimiter", "\""));
            Assert.False((bool)Call("isDelimiter", "_"));

            Assert.Equal(Color.Gray, Call("getWordColor", "_hint"));
            Assert.Equal(Color.BlueViolet, Call("getWordColor", "%1"));
            Assert.Equal(Color.Red, Call("getWordColor", "setdammage"));
            Assert.Equal(Color.Blue, Call("getWordColor", "&&"));
            // Word matching is expected to be case-sensitive, so Hint stays black although hint is
            // a command.
            Assert.Equal(Color.Black, Call("getWordColor", "Hint"));

            Assert.Equal(Color.Green, Call("getLineColor", "// x"));
            Assert.Equal(Color.DarkBlue, Call("getLineColor", "#define"));
            Assert.Equal(Color.DarkSlateBlue, Call("getLineColor", "~5"));
            // Line colours go by the line's first characters, so a comment after a leading space
            // stays black.
            Assert.Equal(Color.Black, Call("getLineColor", " ; x"));
        }

        [Fact]
        public void UnbalancedLinesAreMarkedYellow()
        {
            // Each unbalanced line has a closer before its opener, an unclosed quote, an extra
            // opener or an extra closer. Brackets inside a string are not counted.
            foreach (string line in new[] { ")(", "a = \"open", "{[x]", "x}" })
                Assert.Equal(Color.Yellow, Background(line));
            foreach (string line in new[] { "f(a) [b] {c}", "s = \"a (b\"" })
                Assert.Equal(Color.White, Background(line));
        }

        /// <summary>
        /// Sets the text, runs the line check from offset 0 and reads the background across the
        /// whole line.
        /// </summary>
        Color Background(string line)
        {
            Editor.Text = line;
            Call("highlightLineSyntax", 0, line);
            Editor.Select(0, line.Length);
            return Editor.SelectionBackColor;
        }
    }
}

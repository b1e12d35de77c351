namespace Editor
{
    // Flags shared by the editor's handlers.
    static class Module1
    {
        public static bool highlightSyntax = true; // Options > Highlight Syntax
        public static bool highlightAlways = true; // Highlight Syntax > Always
        public static bool highlightAtOpen = true; // Highlight Syntax > At Open
        public static bool textChangedOn = true;   // text-change processing, off around bulk changes
        public static int lastLine;      // caret line last seen
        public static int lastLineStart; // first character index of that line
    }
}

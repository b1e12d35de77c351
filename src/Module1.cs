namespace Editor
{
    // Flags shared by the editor's handlers.
    static class Module1
    {
        public static bool bp = true; // Options > Highlight Syntax
        public static bool bt = true; // Highlight Syntax > Always
        public static bool br = true; // Highlight Syntax > At Open
        public static bool bn = true; // text-change processing, off around bulk changes
        public static int bl;         // caret line last seen
        public static int bj;         // first character index of that line
    }
}

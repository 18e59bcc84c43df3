namespace Lib
{
    /// <summary>Facts about the running program.</summary>
    public static class Info
    {
        /// <summary>The editions of the program, from the demo up.</summary>
        public enum EditionMode { None, tmpDemo, Simple, praticality, Advanced, Complete, DemoBackup }
    }
}

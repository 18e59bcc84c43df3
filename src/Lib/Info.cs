using System;
using System.Configuration;

namespace Lib
{
    /// <summary>Facts about the running program.</summary>
    public static class Info
    {
        /// <summary>The programs of the family; the Program setting names the one that runs.</summary>
        public enum Programs { pgAccounting, pgGolden, pgPelralixEn, pgSydaLio, pgWelvezaTest, pgAccSarashpaz }

        /// <summary>The editions of the program, from the demo up.</summary>
        public enum EditionMode { None, tmpDemo, Simple, praticality, Advanced, Complete, DemoBackup }

        public static Programs CurrentProgram { get; set; } = (Programs)Enum.Parse(typeof(Programs), ConfigurationManager.AppSettings["Program"] ?? "pgAccounting");
    }
}

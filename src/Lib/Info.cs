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

        /// <summary>The Persian names of the programs, in the order of Programs.</summary>
        private static readonly string[] ProgramNames = { "حسابداری", "حسابداری طلا و جواهر", "حسابداری طلا و جواهر (انگلیسی)", "حسابداری بازرگانی", "حسابداری (آزمایشی)", "حسابداری رستوران" };

        public static string CurrentProgramName { get { return ProgramNames[(int)CurrentProgram]; } }

        /// <summary>The program's key at the licence server and on the dongle.</summary>
        public static string CurrentProgramKey { get { return CurrentProgram.ToString().Substring(2); } }

        /// <summary>The licence check's findings (frmLogin.CheckActivation): whether the program uses a dongle, found one (1) and is activated.</summary>
        public static bool UseDongle { get; internal set; }
        public static int HadDongle { get; internal set; }
        public static bool IsActivated { get; internal set; }

        /// <summary>The edition that the licence grants; the demo edition until a licence is found.</summary>
        public static EditionMode DongleEdition { get; set; } = EditionMode.tmpDemo;

        /// <summary>The edition of the program's last activation, shown beside the demo's name.</summary>
        public static EditionMode RecentDongleEdition { get; set; } = EditionMode.tmpDemo;
    }
}

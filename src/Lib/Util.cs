using System.Linq;
namespace Lib
{
    /// <summary>The session: the user, the current period and its dates, and today's Persian date.</summary>
    public static class Util
    {
        public static int xCurPeriod_ { get; set; } = 1;
        public static string xCurPeriodStartDate { get; set; }
        public static string xCurPeriodEndDate { get; set; }
        public static bool xIsClosedPeriod { get; set; }
        public static string xUserStartDate { get; set; }
        public static string xUserEndDate { get; set; }

        /// <summary>The user's end date, as the forms read it.</summary>
        public static string xUserLastDate { get { return xUserEndDate; } }

        /// <summary>Today's Persian date, yyyy/MM/dd.</summary>
        public static string xCurDate { get; set; }
        public static int xCurUser_ { get; set; }
        public static string xCurUser_Farsi { get; set; }
        public static string xCurUserRole { get; set; }

        /// <summary>The text with the letters that the Farsi keyboard types: Arabic yeh and kaf become Persian ones.</summary>
        public static string ToFarsiKeyboard(this string text)
        {
            return text.Replace('\u064A', '\u06CC').Replace('\u0643', '\u06A9');
        }

        /// <summary>Shows the day's sales and payments in the main window; forms that save an invoice call it.</summary>
        public static System.Action ShowDailySalePrice { get; set; } = () => { };

        /// <summary>The combo's selected value as text, "0" when nothing is selected.</summary>
        public static string ComboNotZero(System.Windows.Forms.ComboBox combo)
        {
            return combo.SelectedValue == null ? "0" : combo.SelectedValue.ToString();
        }

        /// <summary>The program's folder.</summary>
        public static string AppPath { get { return System.IO.Path.GetDirectoryName(typeof(Util).Assembly.Location); } }

        /// <summary>The folder of the background pictures, Skins beside the program, with its separator at the end.</summary>
        public static string SkinsPth { get { return System.IO.Path.Combine(AppPath, "Skins") + System.IO.Path.DirectorySeparatorChar; } }

        /// <summary>Switches the input language to Persian when the station's setting asks for it and one is installed; otherwise to the default.</summary>
        public static void SetKeyBoardFarsi()
        {
            var persian = System.Windows.Forms.InputLanguage.InstalledInputLanguages.Cast<System.Windows.Forms.InputLanguage>()
                .FirstOrDefault(l => l.Culture.TwoLetterISOLanguageName == "fa");
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = Registery.StationRecord[Registery.STR.xKeyBoardFarsi] == "1" && persian != null
                ? persian : System.Windows.Forms.InputLanguage.DefaultInputLanguage;
        }
    }
}

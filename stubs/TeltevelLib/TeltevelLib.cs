// Stand-in for the licence, dongle and backup-service library (its devices and servers are not
// here). The licence check stays in force: no dongle is found, the licence server refuses every
// request and activation never succeeds, so the program runs as its demo edition. The backup
// calls do the real work on this machine with pg_dump.
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Npgsql;

namespace TeltevelLib
{
    /// <summary>What the dongle reader reports: "serial$useDongle$isActivated$errorCode$pi".</summary>
    public class Dongle
    {
        public int ErrorCode;

        public Dongle() : this(new string[0]) { }

        public Dongle(string[] parts)
        {
            Func<int, string> part = i => i < parts.Length ? parts[i] : "";
            DongleSerial = part(0);
            UseDongle = part(1) == "1";
            IsActivated = part(2) == "1";
            int.TryParse(part(3), out ErrorCode);
            PI = part(4);
        }

        public string DongleSerial { get; private set; }
        public bool UseDongle { get; private set; }
        public bool IsActivated { get; private set; }
        public string PI { get; private set; }
    }

    public class TinyDongle
    {
        /// <summary>Reports a dongle error; the answer says whether to look for the dongle again. No dongle is here, so never.</summary>
        public static bool TinyError(ref int errorCode, bool flag) { return false; }
    }

    public static class Activation
    {
        public static string biosId() { return Environment.MachineName; }
    }

    public static class Util
    {
        public static BackupTimer NetService { get; } = new BackupTimer();
    }

    public class BackupTimer
    {
        private const int ChunkSize = 1 << 20;

        /// <summary>The dongle reader's reply; no dongle is attached here.</summary>
        public string ReadDongle(string programKey) { return ""; }

        /// <summary>The licensed modules from the licence server, which refuses: none.</summary>
        public string GetACModules(string programKey) { return ""; }

        /// <summary>Tells the licence server that this station left; it does not listen.</summary>
        public void IAmWent(string biosId, string localIp, string programKey) { }

        /// <summary>Writes a pg_dump backup of the database into copyPath (gzip when compress) and returns its path, or "" on failure.</summary>
        public string GetBackupAtServer(string dataBase, string mailAccount, string electronicAccount, string copyPath, bool compress, bool autoLogBackup, string connectionString)
        {
            try
            {
                var server = new NpgsqlConnectionStringBuilder(SqlConnection.ToNpgsql(connectionString));
                Directory.CreateDirectory(copyPath);
                var file = Path.Combine(copyPath, dataBase + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + (compress ? ".sql.gz" : ".sql"));
                var start = new ProcessStartInfo("pg_dump", string.Format("-h {0} -p {1} -U \"{2}\" {3}-f \"{4}\" \"{5}\"",
                    server.Host, server.Port, server.Username, compress ? "-Z 9 " : "", file, dataBase))
                { UseShellExecute = false, RedirectStandardError = true };
                start.EnvironmentVariables["PGPASSWORD"] = server.Password;
                using (var process = Process.Start(start))
                {
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode == 0 ? file : "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>The next chunk of the file from offset; offset moves on, and turns negative after the last chunk. outValue is the file's length.</summary>
        public byte[] SendBackupFile(string fileName, ref long offset, out long outValue)
        {
            using (var stream = File.OpenRead(fileName.Replace('\\', Path.DirectorySeparatorChar)))
            {
                outValue = stream.Length;
                stream.Position = offset;
                var chunk = new byte[Math.Max(0, Math.Min(ChunkSize, stream.Length - offset))];
                stream.Read(chunk, 0, chunk.Length);
                offset += chunk.Length;
                if (offset >= stream.Length)
                    offset = -1;
                return chunk;
            }
        }
    }

    /// <summary>The activation dialog: the licence server refuses every serial.</summary>
    public class frmActivate : Form
    {
        public frmActivate(string programName, int programId)
        {
            Text = "فعالسازی " + programName;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 110);
            var serial = new TextBox { Location = new Point(20, 40), Width = 320 };
            var activate = new Button { Text = "فعالسازی", Location = new Point(20, 72), Width = 90 };
            activate.Click += (s, e) => MessageBox.Show("سرور مجوز، درخواست فعالسازی را نپذیرفت.", Text);
            Controls.Add(new Label { Text = "شماره سریال:", Location = new Point(20, 14), AutoSize = true });
            Controls.Add(serial);
            Controls.Add(activate);
        }

        public static bool xDurringActivation { get; private set; }
        public static string DongleSerial { get; set; }

        /// <summary>The dongle of the program; none is attached here.</summary>
        public static Dongle GetDongle(string programKey) { return new Dongle(); }

        protected override void OnShown(EventArgs e) { xDurringActivation = true; base.OnShown(e); }
        protected override void OnFormClosed(FormClosedEventArgs e) { xDurringActivation = false; base.OnFormClosed(e); }
    }
}

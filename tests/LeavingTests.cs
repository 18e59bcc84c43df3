/*
 * Covers signing in through frmLogin, the lock mode of that form, and the client backup path. For
 * the backup, frmClientBackup validates a folder, then the server's backup file is fetched in
 * chunks through the network service and rebuilt in that folder. Each test runs inside Ui.Run, and
 * the backup test removes the folder and the registry row it added whatever the outcome.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Lib;
using Xunit;
using SR = Lib.Registery.SR;

namespace Start.Tests
{
    public class LeavingTests
    {
        /// <summary>
        /// Fills both boxes and clicks OK, returning the messages of any dialogs the click opened;
        /// an accepted sign-in returns none.
        /// </summary>
        private static List<string> SignIn(frmLogin login, string user, string password)
        {
            Ui.Find<TextBox>(login, "tbUserName").Text = user;
            Ui.Find<TextBox>(login, "tbPassword").Text = password;
            return Ui.Answering(() => Ui.Click(Ui.Find<Button>(login, "btnOK")));
        }

        [Fact]
        public void SignInLoadsTheSessionAndTheLicenceCheckLeavesTheDemoEdition()
        {
            Ui.Run(() =>
            {
                // The current user and edition are first set to other values, so the assertions
                // below show that sign-in and the licence check changed them.
                Util.xCurUser_ = 0;
                Info.DongleEdition = Info.EditionMode.Complete;
                var login = new frmLogin();
                login.Show();
                Assert.Empty(SignIn(login, "admin", "admin"));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                // User 1 is admin in the test database.
                Assert.Equal(1, Util.xCurUser_);
                Assert.False(Info.IsActivated);
                Assert.Equal(0, Info.HadDongle);
                Assert.Equal(Info.EditionMode.tmpDemo, Info.DongleEdition);
            });
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndALockedProgramOpensOnlyForTheSignedInUser()
        {
            // A second valid user, used to show that the lock refuses anyone but the signed-in
            // user.
            Db.Scalar("insert into dbo.tUser (xUserName, xPassword, xFullName) values ('u1601', 'p1601', 'کاربر دوم') returning x_");
            Ui.Run(() =>
            {
                // Signs in first, so admin is the current user when the lock form opens.
                Login.SignIn("admin", "admin");
                var login = new frmLogin();
                login.Show();
                Assert.Equal(new[] { "نام کاربری یا کلمه عبور نادرست است." }, SignIn(login, "admin", "wrong"));
                // A refused sign-in leaves DialogResult at None, so the form stays open.
                Assert.Equal(DialogResult.None, login.DialogResult);

                // LuckUser puts the form into lock mode.
                var locked = new frmLogin { LuckUser = true };
                locked.Show();
                Assert.Equal(new[] { "تنها کاربر جاری با کلمه عبور خود می‌تواند قفل برنامه را باز کند." }, SignIn(locked, "u1601", "p1601"));
                Assert.Equal(DialogResult.None, locked.DialogResult);
                // The refusal leaves the current user unchanged.
                Assert.Equal(1, Util.xCurUser_);
                Assert.Empty(SignIn(locked, "admin", "admin"));
                Assert.Equal(DialogResult.OK, locked.DialogResult);
            });
        }

        [Fact]
        public void TheServersBackupFileIsCopiedChunkByChunkIntoTheFolderThatTheClientGives()
        {
            // A large row makes the compressed backup longer than one chunk.
            Db.Scalar("insert into dbo._registry (xKind, xOwner, xRegister_name, xValue) select 'STR', 'test1602', 'x', string_agg(md5(random()::text), '') from generate_series(1, 100000) returning x_");
            // The client folder under the temp path, created before the form checks it.
            string folder = Path.Combine(Path.GetTempPath(), "client1602");
            Directory.CreateDirectory(folder);
            // The finally block runs whether Ui.Run returns or throws.
            try
            {
                Ui.Run(() =>
                {
                    Login.SignIn("admin", "admin");
                    // The backup copy below runs with this machine acting as the server.
                    Assert.True(Login.IsThisServer());
                    var client = new frmClientBackup();
                    client.Show();
                    // A missing subfolder is refused with one message, and the form stays open.
                    Ui.Find<TextBox>(client, "tbPath").Text = folder + "/missing";
                    Assert.Single(Ui.Answering(() => Ui.Click(Ui.Find<Button>(client, "btnOK"))));
                    Assert.Equal(DialogResult.None, client.DialogResult);
                    Ui.Find<TextBox>(client, "tbPath").Text = folder;
                    Ui.Click(Ui.Find<Button>(client, "btnOK"));
                    Assert.Equal(DialogResult.OK, client.DialogResult);

                    // As frmMain_FormClosing makes and copies the backup.
                    var service = TeltevelLib.Util.NetService;
                    // The path is normalised by turning slashes into backslashes and collapsing
                    // doubled backslashes, so the prefix check and FileInfo below both see one
                    // form of the path.
                    var backfile = service.GetBackupAtServer(Login.DataBase, Registery.SystemRecord[SR.حساب_پستی], Registery.SystemRecord[SR.حساب_الکترونیک],
                        Registery.SystemRecord[SR.مسیر_کپی_فایل_پشتیبان], Registery.SystemRecord[SR.فشرده_سازی_فایل] == "1",
                        Registery.SystemRecord[SR.ایجاد_پشتیبان_خودکار_لاگ] == "1", Lib.Datum.Organ.GetConnectionStr(1000)).Replace("/", "\\").Replace("\\\\", "\\");
                    Assert.StartsWith("\\var\\lib\\Start\\Backup\\", backfile);
                    var name = new FileInfo(backfile).Name;
                    // SendBackupFile advances the offset through ref, and a negative value ends
                    // the loop.
                    long offset = 0;
                    int chunks = 0;
                    while (offset >= 0)
                    {
                        // The offset before the call decides the file mode: the first chunk
                        // creates the file and every later chunk appends to it.
                        var current = offset;
                        long length;
                        var data = service.SendBackupFile(backfile, ref offset, out length);
                        using (var file = new FileStream(client.ClientPath + "\\" + name, current == 0 ? FileMode.Create : FileMode.Append))
                            file.Write(data, 0, data.Length);
                        chunks++;
                    }
                    // Two chunks, because the large registry row pushed the backup past one chunk.
                    Assert.Equal(2, chunks);
                    Assert.Equal(File.ReadAllBytes(backfile), File.ReadAllBytes(Path.Combine(folder, name)));
                    // The server-side backup is removed once it has been compared.
                    File.Delete(backfile);
                });
            }
            finally
            {
                Directory.Delete(folder, true);
                // Removes the large row added at the start.
                Db.Scalar("delete from dbo._registry where xOwner = 'test1602'");
            }
        }
    }
}

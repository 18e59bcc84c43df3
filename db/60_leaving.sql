-- Leaving, locking and changing user.

-- The backup settings that closing the program uses: the mail and electronic accounts, the folder
-- where the server writes the backup file, compression, and the automatic log backup.
insert into dbo._registry (xKind, xOwner, xRegister_name, xValue) values
    ('SR', '', 'حساب_پستی', ''),
    ('SR', '', 'حساب_الکترونیک', ''),
    ('SR', '', 'مسیر_کپی_فایل_پشتیبان', '/var/lib/Start/Backup'),
    ('SR', '', 'فشرده_سازی_فایل', '1'),
    ('SR', '', 'ایجاد_پشتیبان_خودکار_لاگ', '0');

-- Change user, as a form of the menu (the main window's change-user button asks for it by name).
insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values (1501, 'frmLogin', 'تغییر کاربر', 1);

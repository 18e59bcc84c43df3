-- The main window: the rest of the program's actions, the menu, the favourites, the shortcuts,
-- the codes that link the modules, and the default settings.

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values
    (1, 'frmArticleListNotValid', 'فهرست اسناد ناقص', 0),
    (2, 'frmMergeCode', 'ترکیب کدها', 1),
    (3, 'frmFavorite', 'علاقه‌مندی‌ها', 0),
    (4, 'frmUserSettings', 'تنظیمات کاربر', 1),
    (5, 'frmCurrentPeriod', 'دوره مالی جاری', 1),
    (6, 'FarsiGitaKeyBoard', 'صفحه کلید فارسی', 3),
    (7, 'ShowAssistant', 'دستیار', 3),
    (8, 'ReceivedChequeAlarm', 'چک‌های دریافتی سررسید شده', 1),
    (9, 'IssuedChequeAlarm', 'چک‌های پرداختی سررسید شده', 1),
    (10, 'FinallyInvoiceList', 'فاکتورهای نهایی نشده', 1),
    (11, 'LorretroCalendarEntry', 'تقویم', 1);

-- Menus: xMenu the menu number; groups (xIsParent) hold actions and separators ("-") in xRow
-- order; xType2 is the lowest edition that may use an item (0: every edition).
create table dbo.tMenu (
    x_ int primary key,
    xMenu int not null,
    xParent_ int references dbo.tMenu,
    xLevel int not null,
    xRow int not null,
    xMenuName varchar(200) not null,
    xAction_ int not null default 0,
    xIsParent boolean not null default false,
    xType2 int not null default 0
);

-- Menu 1: every form and operation of the program, under the module groups (200 trading, 201
-- treasury, 202 accounting, 203 depot, 205 production) and the system group.
insert into dbo.tMenu (x_, xMenu, xParent_, xLevel, xRow, xMenuName, xIsParent) values
    (202, 1, null, 1, 1, 'حسابداری', true),
    (200, 1, null, 1, 2, 'بازرگانی', true),
    (203, 1, null, 1, 3, 'انبار', true),
    (201, 1, null, 1, 4, 'خزانه‌داری', true),
    (205, 1, null, 1, 5, 'تولید', true),
    (100, 1, null, 1, 6, 'سیستم', true);
insert into dbo.tMenu (x_, xMenu, xParent_, xLevel, xRow, xMenuName, xAction_)
select 1000 + k, 1, p, 2, row_number() over (partition by p order by k), n, a from (select row_number() over () k, * from (values
    (202, 'سند حسابداری جدید', 1500), (202, 'مدیریت اسناد', 1312), (202, 'اسناد موقت', 1201), (202, 'فهرست اسناد ناقص', 1),
    (202, 'ترکیب کدها', 2), (202, 'درج کد تفضیل', 1000), (202, 'تقویم', 11), (202, '-', 0), (202, 'به روز رسانی مانده حسابها', 1304),
    (200, 'پنجره‌های فروش، خرید، پرداخت و دریافت', 1300), (200, 'فروش، خرید، پرداخت و دریافت', 1311), (200, 'مرتب سازی شماره فاکتور', 700),
    (200, 'فاکتورهای نهایی نشده', 10), (200, 'گزارش روزانه', 1200), (200, 'سفارشات وب', 1400), (200, '-', 0),
    (200, 'محاسبه قیمت تمام شده کالا', 1302),
    (203, 'فهرست کالاها', 800), (203, 'تغییر قیمت کالا', 900), (203, '-', 0), (203, 'به روز رسانی اسناد انبار', 1303),
    (201, 'چک‌های دریافتی سررسید شده', 8), (201, 'چک‌های پرداختی سررسید شده', 9),
    (205, 'گزارش فرآیند تولید', 1100),
    (100, 'علاقه‌مندی‌ها', 3), (100, 'تنظیمات کاربر', 4), (100, 'دوره مالی جاری', 5), (100, 'تغییر کاربر', 1501), (100, 'تصویر زمینه', 1301),
    (100, '-', 0), (100, 'صفحه کلید فارسی', 6), (100, 'دستیار', 7), (100, 'تنظیمات پنل وب', 1401), (100, '-', 0),
    (100, 'فعال سازی', 1308), (100, 'ماشین حساب', 1305), (100, 'راهنما', 1306), (100, 'درباره برنامه', 1309),
    (100, 'به روز رسانی برنامه', 1307), (100, 'پشتیبانی از راه دور', 1310)
) as item (p, n, a)) as numbered;

-- The items of menu xMenu that the edition may use; -2 (and 0) is any edition.
create function dbo._Menu(xMenu int, xEdition int)
    returns table (x_ int, xParent_ int, xLevel int, xRow int, xMenuName varchar, xAction_ int, xAction_Name varchar, xIsParent boolean,
        xType int, xType2 int)
    language sql stable as $$
    select m.x_, m.xParent_, m.xLevel, m.xRow, m.xMenuName, m.xAction_, coalesce(a.xAction_Name, ''), m.xIsParent, coalesce(a.xType, 0), m.xType2
    from dbo.tMenu m left join dbo._Action a on a.x_ = m.xAction_
    where m.xMenu = _Menu.xMenu and (_Menu.xEdition in (-2, 0) or m.xType2 <= _Menu.xEdition)
$$;

-- Each user's favourites: groups (xParent_ 0) and the buttons in them, with their tile places.
create table dbo.tFavorite (
    x_ serial primary key,
    xUser_ int not null references dbo.tUser,
    xParent_ int not null default 0,
    xIsParent boolean not null default false,
    xRow int not null default 0,
    xName varchar(200) not null,
    xAction_ int not null default 0,
    xRowIndex int not null default 0,
    xColIndex int not null default 0
);

-- The admin's favourites; group 5 is the web orders'.
insert into dbo.tFavorite (x_, xUser_, xParent_, xIsParent, xRow, xName, xAction_, xRowIndex, xColIndex) values
    (1, 1, 0, true, 1, 'اسناد', 0, 0, 0),
    (2, 1, 0, true, 2, 'فروش و خرید', 0, 0, 0),
    (3, 1, 0, true, 3, 'انبار', 0, 0, 0),
    (5, 1, 0, true, 4, 'سفارشات وب', 0, 0, 0),
    (11, 1, 1, false, 1, 'سند جدید', 1500, 0, 0),
    (12, 1, 1, false, 2, 'مدیریت اسناد', 1312, 1, 0),
    (13, 1, 1, false, 3, 'اسناد موقت', 1201, 2, 0),
    (21, 1, 2, false, 1, 'ثبت سریع', 1300, 0, 0),
    (22, 1, 2, false, 2, 'مرتب سازی فاکتور', 700, 1, 0),
    (23, 1, 2, false, 3, 'گزارش روزانه', 1200, 2, 0),
    (31, 1, 3, false, 1, 'فهرست کالاها', 800, 0, 0),
    (32, 1, 3, false, 2, 'تغییر قیمت کالا', 900, 1, 0),
    (51, 1, 5, false, 1, 'سفارشات وب', 1400, 0, 0);
select setval('dbo.tfavorite_x__seq', 100);

-- The favourites of the user (the edition does not limit them: every action is in every edition).
create function dbo._Favorite(xUser_ int, xEdition int)
    returns table (x_ int, xParent_ int, xIsParent boolean, xRow int, xName varchar, xAction_ int, xRowIndex int, xColIndex int)
    language sql stable as $$
    select x_, xParent_, xIsParent, xRow, xName, xAction_, xRowIndex, xColIndex from dbo.tFavorite where tFavorite.xUser_ = _Favorite.xUser_
$$;

-- The user's favourite buttons, whose tile places the main window saves.
create function dbo._Favorite1(xUser_ int)
    returns table (x_ int, xAction_ int, xRowIndex int, xColIndex int)
    language sql stable as $$
    select x_, xAction_, xRowIndex, xColIndex from dbo.tFavorite where tFavorite.xUser_ = _Favorite1.xUser_ and not xIsParent
$$;

create function dbo.spFavorite_Update(x_ int, xRowIndex int, xColIndex int) returns int language sql as $$
    update dbo.tFavorite set xRowIndex = spFavorite_Update.xRowIndex, xColIndex = spFavorite_Update.xColIndex
    where tFavorite.x_ = spFavorite_Update.x_ returning x_
$$;

-- The favourites editor: the user's rows, saving one (a new one when x_ is null) and deleting one with its buttons.
create function dbo.spFavorite_Select(xUser_ int)
    returns table (x_ int, xParent_ int, xIsParent boolean, xRow int, xName varchar, xAction_ int)
    language sql stable as $$
    select x_, xParent_, xIsParent, xRow, xName, xAction_ from dbo.tFavorite where tFavorite.xUser_ = spFavorite_Select.xUser_ order by xParent_, xRow
$$;

create function dbo.spFavorite_Save(x_ int, xParent_ int, xIsParent boolean, xRow int, xName varchar, xAction_ int, xUser_ int = null)
    returns int language plpgsql as $$
begin
    if spFavorite_Save.x_ is null then
        insert into dbo.tFavorite (xUser_, xParent_, xIsParent, xRow, xName, xAction_)
        values (spFavorite_Save.xUser_, spFavorite_Save.xParent_, spFavorite_Save.xIsParent, spFavorite_Save.xRow, spFavorite_Save.xName, spFavorite_Save.xAction_)
        returning tFavorite.x_ into x_;
    else
        update dbo.tFavorite set xParent_ = spFavorite_Save.xParent_, xIsParent = spFavorite_Save.xIsParent, xRow = spFavorite_Save.xRow,
            xName = spFavorite_Save.xName, xAction_ = spFavorite_Save.xAction_
        where tFavorite.x_ = spFavorite_Save.x_;
    end if;
    return x_;
end $$;

create function dbo.spFavorite_Delete(x_ int) returns int language sql as $$
    delete from dbo.tFavorite where tFavorite.x_ = spFavorite_Delete.x_ or tFavorite.xParent_ = spFavorite_Delete.x_ returning 1
$$;

-- The keys shown beside the menu's actions (xKey a Keys value: 78 N, 77 M, 114 F3, 116 F5, 67 C).
create table dbo.tShortcut (
    xAction_ int primary key references dbo._Action,
    xCtrl int not null default 0,
    xSHIFT int not null default 0,
    xAlt int not null default 0,
    xKey int not null
);
insert into dbo.tShortcut (xAction_, xCtrl, xSHIFT, xAlt, xKey) values
    (1500, 1, 0, 0, 78), (1312, 1, 0, 0, 77), (800, 0, 0, 0, 114), (1300, 0, 0, 0, 116), (1305, 1, 0, 1, 67);

create function dbo.spShortcut_Select() returns table (xAction_ int, xCtrl int, xSHIFT int, xAlt int, xKey int)
    language sql stable as $$ select xAction_, xCtrl, xSHIFT, xAlt, xKey from dbo.tShortcut $$;

-- The accounts that the modules post to (the sales account, the cash account, ...).
create table dbo.tLinkerCode (
    xLinker varchar(50) primary key,
    xCode_ int references dbo.tCode
);

create function dbo.spLinkerCode_Select() returns table (xLinker varchar, xCode_ int)
    language sql stable as $$ select xLinker, xCode_ from dbo.tLinkerCode $$;

-- Default settings: the database's version and date (the day it was made), the company, and the admin's window.
insert into dbo._registry (xKind, xOwner, xRegister_name, xValue) select 'SR', '', 'UpdateDatabaseDate', xDate from dbo.spGetShamsiDate();
insert into dbo._registry (xKind, xOwner, xRegister_name, xValue) values
    ('SR', '', 'xDBVersion', '1.0.0.0'),
    ('SR', '', 'نام_شرکت_یا_شخص', 'شرکت نمونه'),
    ('UR', '1', 'xFavoriteVisible', '1'),
    ('UR', '1', 'xInDockWindow', '1');

-- The chart of accounts: each code has a number, a name and its parent code.
create table dbo.tCode (
    x_ serial primary key,
    xCode varchar(20) not null unique,
    xName varchar(200) not null,
    xParentCode_ int references dbo.tCode
);

create table dbo.tUnit (
    x_ serial primary key,
    xUnit_Name varchar(50) not null
);

-- Goods, and the headers (groups) they sit under.
create table dbo.tMatter (
    x_ serial primary key,
    xMatterCode varchar(30) not null,
    xBarCode varchar(50),
    xMatterName varchar(200) not null,
    xParent_ int references dbo.tMatter,
    xIsHeader boolean not null default false,
    xMatterKind_ int,
    xUnit_ int references dbo.tUnit,
    xBuyPrice bigint,
    xCustomerPrice bigint,
    xPackageCount int,
    xSellTax numeric(5, 2),
    xBuyTax numeric(5, 2),
    xShowExpress boolean not null default false
);

create table dbo.tArticleKind (
    x_ int primary key,
    xArticleKind_Name varchar(50) not null,
    xIsAuto boolean not null default false
);

-- Vouchers and their lines; amounts are whole rials, dates Persian yyyy/MM/dd.
create table dbo.tArticle (
    x_ serial primary key,
    xPeriod_ int not null,
    xNo int,
    xTempNo int,
    xDate char(10) not null,
    xArticleKind_ int not null default 1 references dbo.tArticleKind,
    xComments varchar(500),
    xArticleState int not null default 0
);

create table dbo.tArticleDetails (
    x_ serial primary key,
    xArticle_ int not null references dbo.tArticle,
    xCode_ int not null references dbo.tCode,
    xDebit bigint not null default 0,
    xCredit bigint not null default 0,
    xComments varchar(500)
);

-- Financial periods (years); a closed period keeps its figures.
create table dbo.tPeriod (
    x_ serial primary key,
    xPeriodName varchar(100) not null,
    xStartDate char(10) not null,
    xEndDate char(10) not null,
    xIsClosed boolean not null default false
);

-- The program's users; an admin may use every action.
create table dbo.tUser (
    x_ serial primary key,
    xUserName varchar(50) not null unique,
    xPassword varchar(100) not null,
    xFullName varchar(100) not null,
    xRole varchar(50) not null default '',
    xPeriod_ int references dbo.tPeriod,
    xIsAdmin boolean not null default false
);

-- The actions of the program (forms, operations and toggles) and those granted to each user.
-- xType: 0 a form docked in dock mode, 1 a modal form, 2 an operation, 3 a toggle.
create table dbo._Action (
    x_ int primary key,
    xAction_Name varchar(100) not null unique,
    xAction_Farsi varchar(200) not null,
    xType int not null default 0
);

create table dbo._UserAction (
    xUser_ int not null references dbo.tUser,
    xAction_ int not null references dbo._Action,
    primary key (xUser_, xAction_)
);

-- Settings: the system record (xKind SR), each user's record (UR, xOwner the user id) and each
-- station's record (STR, xOwner the machine name).
create table dbo._registry (
    x_ serial primary key,
    xKind varchar(3) not null,
    xOwner varchar(100) not null default '',
    xRegister_name varchar(200) not null,
    xValue text not null default '',
    unique (xKind, xOwner, xRegister_name)
);

create table dbo.tDepot (
    x_ serial primary key,
    xDepot_Name varchar(100) not null
);

-- Persons (customers, suppliers, staff) by kind; xNo is the floating code.
create table dbo.tPersonKind (
    x_ serial primary key,
    xPersonKind_Name varchar(100) not null,
    xNatureCode int,
    xParentCode_ int references dbo.tCode
);

create table dbo.tPerson (
    x_ serial primary key,
    xNo int not null,
    xPersonName varchar(200) not null,
    xPersonKind_ int not null references dbo.tPersonKind,
    xNationalNo varchar(20),
    xPhone varchar(50),
    xAddress varchar(500)
);

-- Invoice types; xType_ 1 purchase, 2 sale, 3 purchase return, 4 sale return. Purchases and
-- sale returns bring goods in, sales and purchase returns take them out.
create table dbo.tFactorType (
    x_ int primary key,
    xFactorType_Name varchar(100) not null,
    xType_ int not null
);

-- Invoices, on an account code; money is whole rials.
create table dbo.tFactor (
    x_ serial primary key,
    xPeriod_ int not null,
    xFactorType_ int not null references dbo.tFactorType,
    xNo int not null,
    xDate char(10) not null,
    xPaperNo varchar(50),
    xCode_ int references dbo.tCode,
    xDescription varchar(500),
    xSum bigint not null default 0,
    xDiscount bigint not null default 0,
    xDiscountDetailsSum bigint not null default 0,
    xTaxSum bigint not null default 0,
    xCash bigint not null default 0,
    xBonPrice bigint not null default 0,
    xBankAccountPrice bigint not null default 0,
    xIsFinal boolean not null default false
);
create unique index IX_tFactor on dbo.tFactor (xNo, xPeriod_, xFactorType_);

-- Invoice lines: goods out of or into a depot.
create table dbo.tFactorDetails (
    x_ serial primary key,
    xFactor_ int not null references dbo.tFactor on delete cascade,
    xMatter_ int not null references dbo.tMatter,
    xDepot_ int not null references dbo.tDepot,
    xAmount numeric(18, 3) not null default 0,
    xCount int not null default 0,
    xPrice bigint not null default 0,
    xPriceSum bigint not null default 0
);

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

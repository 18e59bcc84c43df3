-- The menu operations: the quick windows' documents and the period's calculations.

-- On invoice lines: the finished (average) cost of the goods, their buy price, and the making
-- charge of a gold line; on goods: the average making charge per unit.
alter table dbo.tFactorDetails add xFinishedPrice bigint, add xBuyPrice bigint, add xWage bigint not null default 0;
alter table dbo.tMatter add xWageAvgPrice bigint;

-- Depot documents, made from the invoices: one for each invoice and depot, goods in (purchases
-- and sale returns) or out (sales and purchase returns).
create table dbo.tDepotArticle (
    x_ serial primary key,
    xPeriod_ int not null,
    xNo int not null,
    xDate char(10) not null,
    xDepot_ int not null references dbo.tDepot,
    xFactor_ int not null references dbo.tFactor on delete cascade,
    xIsInput boolean not null
);

create table dbo.tDepotArticleDetails (
    x_ serial primary key,
    xDepotArticle_ int not null references dbo.tDepotArticle on delete cascade,
    xMatter_ int not null references dbo.tMatter,
    xAmount numeric(18, 3) not null default 0,
    xCount int not null default 0,
    xPrice bigint not null default 0
);

-- Each code's debit, credit and balance (debit less credit) in a period, its subcodes included.
create table dbo.tCodeFlow (
    xPeriod_ int not null,
    xCode_ int not null references dbo.tCode,
    xDebit bigint not null,
    xCredit bigint not null,
    xRemain bigint not null,
    primary key (xPeriod_, xCode_)
);

-- The quick windows (frmPayIO): the invoices of a type (xIsFactor, xType a tFactorType) or the
-- receipts or payments (tPayment.xType) of the period dated xDate, and a new one with the next number.
create function dbo.spPayIO_Select(xIsFactor boolean, xType int, xPeriod_ int, xDate varchar)
    returns table (x_ int, xNo int, xCode varchar, xName varchar, xPrice bigint) language sql stable as $$
    select f.x_, f.xNo, c.xCode, c.xName, f.xSum + f.xTaxSum - f.xDiscount - f.xDiscountDetailsSum
    from dbo.tFactor f left join dbo.tCode c on c.x_ = f.xCode_
    where xIsFactor and f.xFactorType_ = spPayIO_Select.xType and f.xPeriod_ = spPayIO_Select.xPeriod_ and f.xDate = spPayIO_Select.xDate
    union all
    select p.x_, p.xNo, c.xCode, c.xName, p.xPrice
    from dbo.tPayment p join dbo.tCode c on c.x_ = p.xCode_
    where not xIsFactor and p.xType = spPayIO_Select.xType and p.xPeriod_ = spPayIO_Select.xPeriod_ and p.xDate = spPayIO_Select.xDate
    order by 2
$$;

create function dbo.spPayIO_Insert(xIsFactor boolean, xType int, xPeriod_ int, xDate varchar, xCode_ int, xPrice bigint)
    returns table (xNo int) language plpgsql as $$
#variable_conflict use_variable
begin
    if xIsFactor then
        return query insert into dbo.tFactor as f (xPeriod_, xFactorType_, xNo, xDate, xCode_, xSum)
            values (xPeriod_, xType, (select coalesce(max(o.xNo), 0) + 1 from dbo.tFactor o where o.xPeriod_ = xPeriod_ and o.xFactorType_ = xType),
                xDate, xCode_, xPrice)
            returning f.xNo;
    else
        return query insert into dbo.tPayment as p (xPeriod_, xType, xNo, xDate, xCode_, xPrice)
            values (xPeriod_, xType, (select coalesce(max(o.xNo), 0) + 1 from dbo.tPayment o where o.xPeriod_ = xPeriod_ and o.xType = xType),
                xDate, xCode_, xPrice)
            returning p.xNo;
    end if;
end $$;

-- UpdateAmount: each item's average cost from its purchases in the period (their sum over their
-- amount, in whole rials), stored on the period's sale lines; null for an item not bought.
create function dbo.spCalcCurPeriodFinishedPrice(xPeriod_ int) returns table (xCount int) language sql as $$
    with cost as (
        select l.xMatter_, round(sum(l.xPriceSum) / nullif(sum(l.xAmount), 0))::bigint as xPrice
        from dbo.tFactorDetails l join dbo.tFactor f on f.x_ = l.xFactor_ join dbo.tFactorType t on t.x_ = f.xFactorType_
        where f.xPeriod_ = spCalcCurPeriodFinishedPrice.xPeriod_ and t.xType_ = 1
        group by l.xMatter_),
    sale as (
        update dbo.tFactorDetails l set xFinishedPrice = (select cost.xPrice from cost where cost.xMatter_ = l.xMatter_)
        from dbo.tFactor f join dbo.tFactorType t on t.x_ = f.xFactorType_
        where f.x_ = l.xFactor_ and f.xPeriod_ = spCalcCurPeriodFinishedPrice.xPeriod_ and t.xType_ = 2
        returning 1)
    select count(*)::int from sale
$$;

-- UpdateDepotArticle: the period's depot documents made anew from its invoices, numbered by date.
create function dbo.spUpdateDepotArticle(xPeriod_ int) returns table (xCount int) language sql as $$
    delete from dbo.tDepotArticle where xPeriod_ = spUpdateDepotArticle.xPeriod_;
    insert into dbo.tDepotArticle (xPeriod_, xNo, xDate, xDepot_, xFactor_, xIsInput)
    select f.xPeriod_, row_number() over (order by f.xDate, f.x_, l.xDepot_), f.xDate, l.xDepot_, f.x_, t.xType_ in (1, 4)
    from dbo.tFactor f
        join dbo.tFactorType t on t.x_ = f.xFactorType_
        join (select distinct xFactor_, xDepot_ from dbo.tFactorDetails) l on l.xFactor_ = f.x_
    where f.xPeriod_ = spUpdateDepotArticle.xPeriod_;
    insert into dbo.tDepotArticleDetails (xDepotArticle_, xMatter_, xAmount, xCount, xPrice)
    select a.x_, l.xMatter_, l.xAmount, l.xCount, l.xPrice
    from dbo.tDepotArticle a join dbo.tFactorDetails l on l.xFactor_ = a.xFactor_ and l.xDepot_ = a.xDepot_
    where a.xPeriod_ = spUpdateDepotArticle.xPeriod_
    order by a.x_, l.x_;
    select count(*)::int from dbo.tDepotArticle where xPeriod_ = spUpdateDepotArticle.xPeriod_;
$$;

-- UpdateCode: each code's flow in the period's vouchers, its lines and its subcodes' lines.
create function dbo.spCalcCodeFlowInCurPeriod(xPeriod_ int) returns table (xCount int) language sql as $$
    delete from dbo.tCodeFlow where xPeriod_ = spCalcCodeFlowInCurPeriod.xPeriod_;
    insert into dbo.tCodeFlow (xPeriod_, xCode_, xDebit, xCredit, xRemain)
    with recursive tree (x_, xLine_) as (
        select x_, x_ from dbo.tCode
        union all
        select c.xParentCode_, tree.xLine_ from tree join dbo.tCode c on c.x_ = tree.x_ where c.xParentCode_ is not null)
    select spCalcCodeFlowInCurPeriod.xPeriod_, tree.x_, sum(d.xDebit), sum(d.xCredit), sum(d.xDebit - d.xCredit)
    from tree
        join dbo.tArticleDetails d on d.xCode_ = tree.xLine_
        join dbo.tArticle a on a.x_ = d.xArticle_
    where a.xPeriod_ = spCalcCodeFlowInCurPeriod.xPeriod_
    group by tree.x_;
    select count(*)::int from dbo.tCodeFlow where xPeriod_ = spCalcCodeFlowInCurPeriod.xPeriod_;
$$;

-- UpdateAmount in the gold programs: each invoice line's buy price, the price of the goods' last
-- purchase in the period up to the invoice's date, else the item's own buy price.
create function dbo.spCalcFactorMatterBuyPrice(xPeriod_ int) returns table (xCount int) language sql as $$
    with line as (
        update dbo.tFactorDetails l set xBuyPrice = coalesce((
            select b.xPrice
            from dbo.tFactorDetails b join dbo.tFactor bf on bf.x_ = b.xFactor_ join dbo.tFactorType bt on bt.x_ = bf.xFactorType_
            where bt.xType_ = 1 and bf.xPeriod_ = f.xPeriod_ and b.xMatter_ = l.xMatter_ and bf.xDate <= f.xDate
            order by bf.xDate desc, b.x_ desc limit 1), m.xBuyPrice)
        from dbo.tFactor f, dbo.tMatter m
        where f.x_ = l.xFactor_ and m.x_ = l.xMatter_ and f.xPeriod_ = spCalcFactorMatterBuyPrice.xPeriod_
        returning 1)
    select count(*)::int from line
$$;

-- UpdateAmount in the gold programs: the average making charge per unit of each gold item (one
-- bought with a making charge) over its purchases in the period.
create function dbo.spCalcGoldenWageAvgPrice(xPeriod_ int) returns table (xCount int) language sql as $$
    with wage as (
        select l.xMatter_, round(sum(l.xWage) / nullif(sum(l.xAmount), 0))::bigint as xWage
        from dbo.tFactorDetails l join dbo.tFactor f on f.x_ = l.xFactor_ join dbo.tFactorType t on t.x_ = f.xFactorType_
        where f.xPeriod_ = spCalcGoldenWageAvgPrice.xPeriod_ and t.xType_ = 1
        group by l.xMatter_
        having sum(l.xWage) > 0),
    item as (
        update dbo.tMatter m set xWageAvgPrice = wage.xWage from wage where m.x_ = wage.xMatter_
        returning 1)
    select count(*)::int from item
$$;

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values
    (1300, 'ALLPayIO', 'پنجره‌های فروش، خرید، پرداخت و دریافت', 2),
    (1301, 'SetBackGround', 'تصویر زمینه', 2),
    (1302, 'UpdateAmount', 'محاسبه قیمت تمام شده کالا', 2),
    (1303, 'UpdateDepotArticle', 'به روز رسانی اسناد انبار', 2),
    (1304, 'UpdateCode', 'به روز رسانی مانده حسابها', 2),
    (1305, 'CALC', 'ماشین حساب', 2),
    (1306, 'HELP', 'راهنما', 2),
    (1307, 'AccUpdate', 'به روز رسانی برنامه', 2),
    (1308, 'frmActivate', 'فعال سازی', 2),
    (1309, 'AccPrograms', 'درباره برنامه', 2),
    (1310, 'AnyDesk', 'پشتیبانی از راه دور', 2),
    (1311, 'frmPayIO', 'فروش', 0),
    (1312, 'frmArticleMrg', 'مدیریت اسناد', 0);

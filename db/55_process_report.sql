-- The production process report (ProcessLsitViewer in frmProcessReport).

-- Processes: each is a group of links in a viewer's side panel.
create table dbo.tProcess (
    x_ serial primary key,
    xProcessName varchar(100) not null
);

-- A link is a step of a process. It is offered in the viewer that the link it follows opens
-- (xParent_; none: the first viewer) and lists the period's lines of invoices of its invoice type
-- xType_ (tFactorType.x_), or, when xType_ is 0, the period's voucher lines.
create table dbo.tProcessLink (
    x_ serial primary key,
    xProcess_ int not null references dbo.tProcess,
    xParent_ int references dbo.tProcessLink,
    xProcessName varchar(100) not null,
    xType_ int not null default 0
);

-- The links offered below link xParent_ (0: the first viewer), each process as a row of its own
-- (xIsParent, no xPR_) followed by its links (xPR_ the link).
create function dbo.spProcessLinked_Select(xParent_ int)
    returns table (x_ int, xIsParent boolean, xProcessName varchar, xProcess_ int, xPR_ int, xType_ int)
    language sql stable as $$
    select p.x_, true, p.xProcessName, p.x_, null::int, 0 from dbo.tProcess p
    where exists (select from dbo.tProcessLink l where l.xProcess_ = p.x_ and coalesce(l.xParent_, 0) = spProcessLinked_Select.xParent_)
    union all
    select l.x_, false, l.xProcessName, l.xProcess_, l.x_, l.xType_ from dbo.tProcessLink l
    where coalesce(l.xParent_, 0) = spProcessLinked_Select.xParent_
$$;

-- A line of the report (a type, since two of its columns share their names with parameters).
create type dbo.tpProcessReport as (xDetails_ int, xType_ int, xMaster_ int, xMatter_ int, xKind varchar, xFactorInfo varchar,
    xFullName varchar, xMatterCode varchar, xMatterName varchar, xDepot_Name varchar, xAmount numeric, xUnit_Name varchar,
    xPrice bigint, xPriceSum bigint, xPureMatterProperties varchar);

-- The lines of link xPR_ in the period. xMode 1 (a link of an invoice type) lists invoice lines
-- (xType_ the invoice type, xKind 'F', xMaster_ the invoice); xMode 2 lists voucher lines (no
-- xType_, xKind 'A', xMaster_ the voucher); xMode -1 (no link) lists none. Below the line
-- xDetails_ of the viewer above (an invoice line when xType_ > 0, a voucher line when 0; -1 none)
-- only the lines that follow it: after an invoice line, the invoice lines of its goods and the
-- voucher lines on its invoice's account; after a voucher line, the lines of invoices on its
-- account and the voucher lines on its account.
create function dbo.spProcessReport_Select(xPeriod_ int, xPR_ int, xDetails_ int = -1, xType_ int = 0, xMode int = -1)
    returns setof dbo.tpProcessReport
    language sql stable as $$
    with up as (
        select d.xMatter_, f.xCode_ from dbo.tFactorDetails d join dbo.tFactor f on f.x_ = d.xFactor_
        where spProcessReport_Select.xType_ > 0 and d.x_ = spProcessReport_Select.xDetails_
        union all
        select null, a.xCode_ from dbo.tArticleDetails a
        where spProcessReport_Select.xType_ = 0 and a.x_ = spProcessReport_Select.xDetails_
    )
    select * from (
        select d.x_, f.xFactorType_, f.x_, d.xMatter_, 'F'::varchar, (t.xFactorType_Name || ' ' || f.xNo || ' - ' || f.xDate)::varchar,
            c.xName, m.xMatterCode, m.xMatterName, dp.xDepot_Name, d.xAmount, u.xUnit_Name, d.xPrice, d.xPriceSum, f.xDescription
        from dbo.tProcessLink l
            join dbo.tFactor f on f.xFactorType_ = l.xType_
            join dbo.tFactorType t on t.x_ = f.xFactorType_
            join dbo.tFactorDetails d on d.xFactor_ = f.x_
            join dbo.tMatter m on m.x_ = d.xMatter_
            join dbo.tDepot dp on dp.x_ = d.xDepot_
            left join dbo.tUnit u on u.x_ = m.xUnit_
            left join dbo.tCode c on c.x_ = f.xCode_
        where spProcessReport_Select.xMode = 1 and l.x_ = spProcessReport_Select.xPR_ and f.xPeriod_ = spProcessReport_Select.xPeriod_
            and (spProcessReport_Select.xDetails_ = -1
                or exists (select from up where up.xMatter_ = d.xMatter_ or up.xMatter_ is null and up.xCode_ = f.xCode_))
        union all
        select a.x_, null, v.x_, null, 'A', ('سند ' || v.xNo || ' - ' || v.xDate)::varchar,
            c.xName, null, null, null, null, null, null, a.xDebit - a.xCredit, a.xComments
        from dbo.tArticle v
            join dbo.tArticleDetails a on a.xArticle_ = v.x_
            join dbo.tCode c on c.x_ = a.xCode_
        where spProcessReport_Select.xMode = 2 and v.xPeriod_ = spProcessReport_Select.xPeriod_
            and (spProcessReport_Select.xDetails_ = -1 or exists (select from up where up.xCode_ = a.xCode_))
    ) lines
    order by 3, 1
$$;

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values (1100, 'frmProcessReport', 'گزارش فرآیند تولید', 0);

-- Goods stock: the goods list, an item's stock by depot and its ledger in a depot.

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values (800, 'frmMatterList', 'فهرست کالاها', 2);

-- Stock movements: the invoice lines, in (xSign 1) for purchases and sale returns, out (-1) for
-- sales and purchase returns.
create view dbo.vMatterFlow as
select f.xPeriod_, f.x_ as xFactor_, l.x_ as xFactorDetails_, f.xDate, t.xFactorType_Name || ' ' || f.xNo as xDocument,
    l.xMatter_, l.xDepot_, case when t.xType_ in (1, 4) then 1 else -1 end as xSign, l.xAmount, l.xCount, l.xPriceSum
from dbo.tFactorDetails l
    join dbo.tFactor f on f.x_ = l.xFactor_
    join dbo.tFactorType t on t.x_ = f.xFactorType_;

-- The goods (not their groups) with unit and group.
create function dbo.spMatterList()
    returns table (x_ int, xMatterCode varchar, xMatterName varchar, xUnit_Name varchar, xGroupName varchar)
    language sql stable as $$
    select m.x_, m.xMatterCode, m.xMatterName, u.xUnit_Name, g.xMatterName
    from dbo.tMatter m
        left join dbo.tUnit u on u.x_ = m.xUnit_
        left join dbo.tMatter g on g.x_ = m.xParent_
    where not m.xIsHeader
    order by m.xMatterCode
$$;

-- An item's balances in each depot it moved in during the period (xDepot_ -1: every depot): quantity,
-- count, and value at the average price it came in at.
create function dbo.spMatterListWithDepot(xPeriod_ int, xDepot_ int, xMatter_ int)
    returns table (xMatter_ int, xMatterName varchar, xDepot_ int, xDepot_Name varchar, xCondition varchar,
        xCountRemain bigint, xAmountRemain numeric, xPriceRemain bigint)
    language sql stable as $$
    select m.x_, m.xMatterName, d.x_, d.xDepot_Name,
        case sign(s.xAmount) when 1 then 'موجود' when 0 then 'ناموجود' else 'منفی' end,
        s.xCount, s.xAmount, coalesce(round(s.xAmount * s.xInPrice), 0)::bigint
    from (select v.xMatter_, v.xDepot_, sum(v.xSign * v.xAmount) as xAmount, sum(v.xSign * v.xCount) as xCount,
                sum(v.xPriceSum) filter (where v.xSign = 1) / nullif(sum(v.xAmount) filter (where v.xSign = 1), 0) as xInPrice
            from dbo.vMatterFlow v
            where v.xPeriod_ = spMatterListWithDepot.xPeriod_ and v.xMatter_ = spMatterListWithDepot.xMatter_
                and (spMatterListWithDepot.xDepot_ = -1 or v.xDepot_ = spMatterListWithDepot.xDepot_)
            group by v.xMatter_, v.xDepot_) s
        join dbo.tMatter m on m.x_ = s.xMatter_
        join dbo.tDepot d on d.x_ = s.xDepot_
    order by d.x_
$$;

-- An item's movements in a depot during the period, in date order, with the running quantity balance.
create function dbo.spMatterBook(xPeriod_ int, xMatter_ int, xDepot_ int)
    returns table (xFactor_ int, xDate char(10), xDocument varchar, xIn numeric, xOut numeric, xRemain numeric)
    language sql stable as $$
    select v.xFactor_, v.xDate, v.xDocument, case when v.xSign = 1 then v.xAmount end, case when v.xSign = -1 then v.xAmount end,
        sum(v.xSign * v.xAmount) over (order by v.xDate, v.xFactor_, v.xFactorDetails_)
    from dbo.vMatterFlow v
    where v.xPeriod_ = spMatterBook.xPeriod_ and v.xMatter_ = spMatterBook.xMatter_ and v.xDepot_ = spMatterBook.xDepot_
    order by v.xDate, v.xFactor_, v.xFactorDetails_
$$;

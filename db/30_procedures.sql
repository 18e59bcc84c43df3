-- Today's Persian (Shamsi) date as yyyy/MM/dd, by the 33-year-cycle arithmetic.
create function dbo.spGetShamsiDate() returns table (xDate char(10)) language plpgsql stable as $$
declare
    gy int := extract(year from current_date);
    gm int := extract(month from current_date);
    gd int := extract(day from current_date);
    gy2 int := case when gm > 2 then gy + 1 else gy end;
    days int := 355666 + 365 * gy + (gy2 + 3) / 4 - (gy2 + 99) / 100 + (gy2 + 399) / 400 + gd
        + (array[0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334])[gm];
    jy int; jm int; jd int;
begin
    jy := -1595 + 33 * (days / 12053);
    days := days % 12053;
    jy := jy + 4 * (days / 1461);
    days := days % 1461;
    if days > 365 then
        jy := jy + (days - 1) / 365;
        days := (days - 1) % 365;
    end if;
    if days < 186 then
        jm := 1 + days / 31; jd := 1 + days % 31;
    else
        jm := 7 + (days - 186) / 30; jd := 1 + (days - 186) % 30;
    end if;
    return query select (to_char(jy, 'FM0000') || '/' || to_char(jm, 'FM00') || '/' || to_char(jd, 'FM00'))::char(10);
end $$;

create function dbo.spCode_Combo() returns table (x_ int, xCode varchar, xName varchar, xParentCode_ int)
    language sql stable as $$ select x_, xCode, xName, xParentCode_ from dbo.tCode order by xCode $$;

create function dbo.spMatter_Combo(xPeriod_ int = null, xWithAll int = 0, xIsHeader int = 0, xWithNull int = 0,
    xMatterKind_ int = null, xShowRemain boolean = false)
    returns table (x_ int, xMatterCode varchar, xBarCode varchar, xMatterName varchar, xUnit_ int, xUnit_Name varchar,
        xBuyPrice bigint, xMatterPath varchar, xPackageCount int, xSellTax numeric, xBuyTax numeric, xAmountRemain numeric,
        xShowExpress boolean, xCustomerPrice bigint, xParent_ int)
    language sql stable as $$
    select m.x_, m.xMatterCode, m.xBarCode, m.xMatterName, m.xUnit_, u.xUnit_Name, m.xBuyPrice,
        (coalesce(h.xMatterName || ' - ', '') || m.xMatterName)::varchar, m.xPackageCount, m.xSellTax, m.xBuyTax,
        null::numeric, m.xShowExpress, m.xCustomerPrice, m.xParent_
    from dbo.tMatter m
        left join dbo.tUnit u on u.x_ = m.xUnit_
        left join dbo.tMatter h on h.x_ = m.xParent_
    where m.xIsHeader = (spMatter_Combo.xIsHeader = 1)
        and (spMatter_Combo.xMatterKind_ is null or m.xMatterKind_ = spMatter_Combo.xMatterKind_)
    order by m.xMatterCode
$$;

-- Moves every reference to code 1 over to code 2: 0 when done; -1, with nothing changed, when the
-- codes are the same or either is missing. A table added later that refers to a code is moved here too.
create function dbo.spMergeCode(xCode1_ int, xCode2_ int) returns table (xResult int) language plpgsql as $$
begin
    if xCode1_ = xCode2_ or (select count(*) from dbo.tCode where x_ in (xCode1_, xCode2_)) < 2 then
        return query select -1;
        return;
    end if;
    update dbo.tArticleDetails set xCode_ = xCode2_ where xCode_ = xCode1_;
    update dbo.tPayment set xCode_ = xCode2_ where xCode_ = xCode1_;
    update dbo.tFactor set xCode_ = xCode2_ where xCode_ = xCode1_;
    update dbo.tCode set xParentCode_ = xCode2_ where xParentCode_ = xCode1_ and x_ <> xCode2_;
    return query select 0;
end $$;

-- The vouchers of the period dated in the range that are not valid: without lines, or whose lines
-- don't balance (xDiffer is debit less credit).
create function dbo.spArticleListNotValid(xPeriod_ int, xDate1 varchar, xDate2 varchar)
    returns table (x_ int, xNo int, xTempNo int, xDate char(10), xArticleKind_Name varchar, xComments varchar,
        xArticleState int, xDebit bigint, xCredit bigint, xDiffer bigint)
    language sql stable as $$
    select a.x_, a.xNo, a.xTempNo, a.xDate, k.xArticleKind_Name, a.xComments, a.xArticleState,
        coalesce(sum(d.xDebit), 0)::bigint, coalesce(sum(d.xCredit), 0)::bigint, coalesce(sum(d.xDebit) - sum(d.xCredit), 0)::bigint
    from dbo.tArticle a
        join dbo.tArticleKind k on k.x_ = a.xArticleKind_
        left join dbo.tArticleDetails d on d.xArticle_ = a.x_
    where a.xPeriod_ = spArticleListNotValid.xPeriod_ and a.xDate between xDate1 and xDate2
    group by a.x_, k.xArticleKind_Name
    having count(d.x_) = 0 or sum(d.xDebit) <> sum(d.xCredit)
    order by a.xDate, a.xNo
$$;

-- Balances the automatic vouchers of the period dated in the range whose lines don't balance:
-- each gets one more line, on the code of its last line, for the difference.
create function dbo.spArticleListNotValid_Repair(xPeriod_ int, xDate1 varchar, xDate2 varchar) returns void language sql as $$
    insert into dbo.tArticleDetails (xArticle_, xCode_, xDebit, xCredit, xComments)
    select a.x_, (select l.xCode_ from dbo.tArticleDetails l where l.xArticle_ = a.x_ order by l.x_ desc limit 1),
        greatest(sum(d.xCredit) - sum(d.xDebit), 0), greatest(sum(d.xDebit) - sum(d.xCredit), 0), 'اصلاح خودکار'
    from dbo.tArticle a
        join dbo.tArticleKind k on k.x_ = a.xArticleKind_ and k.xIsAuto
        join dbo.tArticleDetails d on d.xArticle_ = a.x_
    where a.xPeriod_ = spArticleListNotValid_Repair.xPeriod_ and a.xDate between xDate1 and xDate2
    group by a.x_
    having sum(d.xDebit) <> sum(d.xCredit)
$$;

create function dbo.spArticle_Select(xArticle_ int)
    returns table (x_ int, xNo int, xTempNo int, xDate char(10), xArticleKind_Name varchar, xComments varchar)
    language sql stable as $$
    select a.x_, a.xNo, a.xTempNo, a.xDate, k.xArticleKind_Name, a.xComments
    from dbo.tArticle a join dbo.tArticleKind k on k.x_ = a.xArticleKind_
    where a.x_ = spArticle_Select.xArticle_
$$;

create function dbo.spArticleDetails_Select(xArticle_ int)
    returns table (xCode varchar, xName varchar, xDebit bigint, xCredit bigint, xComments varchar)
    language sql stable as $$
    select c.xCode, c.xName, d.xDebit, d.xCredit, d.xComments
    from dbo.tArticleDetails d join dbo.tCode c on c.x_ = d.xCode_
    where d.xArticle_ = spArticleDetails_Select.xArticle_
    order by d.x_
$$;

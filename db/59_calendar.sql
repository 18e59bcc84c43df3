-- The calendar and new voucher entry (frmWriting with no voucher).

-- The kinds that a user writes by hand (the automatic kind is the program's own).
create function dbo.spArticleKind_Combo() returns table (x_ int, xArticleKind_Name varchar)
    language sql stable as $$ select x_, xArticleKind_Name from dbo.tArticleKind where not xIsAuto order by x_ $$;

-- A new voucher of the period, numbered next after the period's last; its id and number.
create function dbo.spArticle_Insert(xPeriod_ int, xDate varchar, xArticleKind_ int, xComments varchar)
    returns table (x_ int, xNo int) language sql as $$
    insert into dbo.tArticle (xPeriod_, xNo, xTempNo, xDate, xArticleKind_, xComments)
    select n.xPeriod_, n.xNo, n.xNo, n.xDate, n.xArticleKind_, n.xComments
    from (select spArticle_Insert.xPeriod_, coalesce(max(a.xNo), 0) + 1 as xNo, spArticle_Insert.xDate, spArticle_Insert.xArticleKind_,
            spArticle_Insert.xComments
        from dbo.tArticle a where a.xPeriod_ = spArticle_Insert.xPeriod_) n
    returning x_, xNo
$$;

create function dbo.spArticleDetails_Insert(xArticle_ int, xCode_ int, xDebit bigint, xCredit bigint, xComments varchar = null)
    returns int language sql as $$
    insert into dbo.tArticleDetails (xArticle_, xCode_, xDebit, xCredit, xComments)
    values (xArticle_, xCode_, xDebit, xCredit, xComments) returning x_
$$;

-- The calendar's month: the period's vouchers dated in the range, with their debit totals.
create function dbo.spArticle_Calendar(xPeriod_ int, xDate1 varchar, xDate2 varchar)
    returns table (x_ int, xNo int, xDate char(10), xArticleKind_Name varchar, xComments varchar, xDebit bigint)
    language sql stable as $$
    select a.x_, a.xNo, a.xDate, k.xArticleKind_Name, a.xComments, coalesce(sum(d.xDebit), 0)::bigint
    from dbo.tArticle a
        join dbo.tArticleKind k on k.x_ = a.xArticleKind_
        left join dbo.tArticleDetails d on d.xArticle_ = a.x_
    where a.xPeriod_ = spArticle_Calendar.xPeriod_ and a.xDate between xDate1 and xDate2
    group by a.x_, k.xArticleKind_Name
    order by a.xDate, a.xNo
$$;

-- A new voucher, as a form of the menu.
insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values (1500, 'frmWriting', 'سند حسابداری جدید', 1);

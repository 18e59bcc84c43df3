-- The start-up reminders: the day's figures, the due cheques, the invoices still to be made final
-- and the draft vouchers. The invoice's state is tFactor.xIsFinal; the voucher's is
-- tArticle.xArticleState: 0 draft, 1 final.

-- Cheques received from (xType 1) or issued to (xType 2) a person, as frmCheque.ChequeType;
-- xState 0 not yet cashed, 1 cashed.
create table dbo.tCheque (
    x_ serial primary key,
    xType int not null,
    xNo varchar(30) not null,
    xPerson_ int not null references dbo.tPerson,
    xBank varchar(100),
    xDueDate char(10) not null,
    xPrice bigint not null default 0,
    xState int not null default 0
);

-- Receipts and payments: an amount received from (xType 1) or paid to (xType 2) an account.
create table dbo.tPayment (
    x_ serial primary key,
    xPeriod_ int not null,
    xType int not null,
    xNo int not null,
    xDate char(10) not null,
    xCode_ int not null references dbo.tCode,
    xPrice bigint not null default 0,
    xDescription varchar(500)
);

-- The day's count and total of each invoice type (final price), then of receipts and payments.
create function dbo.spDailyReport(xPeriod_ int, xDate varchar)
    returns table (xKind varchar, xCount int, xPrice bigint) language sql stable as $$
    select xKind, xCount, xPrice from (
        select t.x_ as xRow, t.xFactorType_Name as xKind, count(f.x_)::int as xCount,
            coalesce(sum(f.xSum + f.xTaxSum - f.xDiscount - f.xDiscountDetailsSum), 0)::bigint as xPrice
        from dbo.tFactorType t
            left join dbo.tFactor f on f.xFactorType_ = t.x_ and f.xPeriod_ = spDailyReport.xPeriod_ and f.xDate = spDailyReport.xDate
        group by t.x_
        union all
        select 4 + k.xType, k.xName, count(p.x_)::int, coalesce(sum(p.xPrice), 0)::bigint
        from (values (1, 'دریافت'), (2, 'پرداخت')) k (xType, xName)
            left join dbo.tPayment p on p.xType = k.xType and p.xPeriod_ = spDailyReport.xPeriod_ and p.xDate = spDailyReport.xDate
        group by k.xType, k.xName) r
    order by xRow
$$;

-- The cheques of the type that are due by the date and not yet cashed.
create function dbo.spChequeAlarmList(xType int, xDate varchar)
    returns table (x_ int, xNo varchar, xPersonName varchar, xBank varchar, xDueDate char(10), xPrice bigint)
    language sql stable as $$
    select c.x_, c.xNo, p.xPersonName, c.xBank, c.xDueDate, c.xPrice
    from dbo.tCheque c join dbo.tPerson p on p.x_ = c.xPerson_
    where c.xType = spChequeAlarmList.xType and c.xState = 0 and c.xDueDate <= spChequeAlarmList.xDate
    order by c.xDueDate, c.x_
$$;

-- The invoices of the period, or only those not yet final.
create function dbo.spFactorList(xPeriod_ int, xNotFinal boolean)
    returns table (x_ int, xDate char(10), xNo int, xFactorType_Name varchar, xCode varchar, xName varchar, xFinalPrice bigint)
    language sql stable as $$
    select f.x_, f.xDate, f.xNo, t.xFactorType_Name, c.xCode, c.xName, f.xSum + f.xTaxSum - f.xDiscount - f.xDiscountDetailsSum
    from dbo.tFactor f
        join dbo.tFactorType t on t.x_ = f.xFactorType_
        left join dbo.tCode c on c.x_ = f.xCode_
    where f.xPeriod_ = spFactorList.xPeriod_ and not (xNotFinal and f.xIsFinal)
    order by f.xDate, f.xFactorType_, f.xNo
$$;

-- The vouchers of the period, or only the drafts, with their debit total.
create function dbo.spArticleList(xPeriod_ int, xDraft boolean)
    returns table (x_ int, xNo int, xDate char(10), xArticleKind_Name varchar, xComments varchar, xSum bigint)
    language sql stable as $$
    select a.x_, a.xNo, a.xDate, k.xArticleKind_Name, a.xComments, coalesce(sum(d.xDebit), 0)::bigint
    from dbo.tArticle a
        join dbo.tArticleKind k on k.x_ = a.xArticleKind_
        left join dbo.tArticleDetails d on d.xArticle_ = a.x_
    where a.xPeriod_ = spArticleList.xPeriod_ and not (xDraft and a.xArticleState <> 0)
    group by a.x_, k.xArticleKind_Name
    order by a.xDate, a.xNo
$$;

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values
    (1200, 'frmDailyReports', 'گزارش روزانه', 1),
    (1201, 'frmWritingList', 'اسناد موقت', 1);

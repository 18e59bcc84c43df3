-- Web orders, their counters on the main window, the invoice made from an order, and the web panel settings.

-- The states of a web order (frmOrderList.OrderStatus): new, then invoiced once its sale invoice is made.
create table dbo.tOrderState (
    x_ int primary key,
    xOrderState_Name varchar(50) not null
);
insert into dbo.tOrderState (x_, xOrderState_Name) values (1, 'جدید'), (2, 'فاکتور شده');

-- Orders that customers place on the web site; money is whole rials, dates Persian yyyy/MM/dd.
create table dbo.tOrder (
    x_ serial primary key,
    xDate char(10) not null,
    xCustomer varchar(200) not null,
    xSum bigint not null default 0,
    xOrderState_ int not null default 1 references dbo.tOrderState,
    xIsPaid boolean not null default false,
    xFactor_ int references dbo.tFactor
);

-- The orders of one state, or all of them, the newest first.
create function dbo.spOrder_Select(xState int = null)
    returns table (x_ int, xDate char(10), xCustomer varchar, xSum bigint, xOrderState_ int, xOrderState_Name varchar,
        xIsPaid boolean, xFactor_ int)
    language sql stable as $$
    select o.x_, o.xDate, o.xCustomer, o.xSum, o.xOrderState_, s.xOrderState_Name, o.xIsPaid, o.xFactor_
    from dbo.tOrder o join dbo.tOrderState s on s.x_ = o.xOrderState_
    where spOrder_Select.xState is null or o.xOrderState_ = spOrder_Select.xState
    order by o.xDate desc, o.x_ desc
$$;

-- The counts that the main window shows: new orders, and orders not paid.
create function dbo.spOrder_Count() returns table (xNew int, xNotPaid int) language sql stable as $$
    select count(*) filter (where xOrderState_ = 1)::int, count(*) filter (where not xIsPaid)::int from dbo.tOrder
$$;

-- Makes the sale invoice of a new order in the period, dated xDate, with the next sale number: the
-- order's sum, paid into the bank when the order was paid on the site. The order becomes invoiced.
-- Returns the invoice id; none when the order is not new.
create function dbo.spOrder_Factor(xOrder_ int, xPeriod_ int, xDate varchar) returns table (xFactor_ int) language sql as $$
    with o as (
        select * from dbo.tOrder where x_ = spOrder_Factor.xOrder_ and xOrderState_ = 1 for update
    ), f as (
        insert into dbo.tFactor (xPeriod_, xFactorType_, xNo, xDate, xDescription, xSum, xBankAccountPrice)
        select spOrder_Factor.xPeriod_, 2,
            coalesce((select max(xNo) from dbo.tFactor where tFactor.xPeriod_ = spOrder_Factor.xPeriod_ and xFactorType_ = 2), 0) + 1,
            spOrder_Factor.xDate, 'سفارش وب ' || o.x_ || ' - ' || o.xCustomer, o.xSum, case when o.xIsPaid then o.xSum else 0 end
        from o
        returning x_
    )
    update dbo.tOrder set xOrderState_ = 2, xFactor_ = f.x_ from f where tOrder.x_ = spOrder_Factor.xOrder_
    returning f.x_
$$;

-- The web panel settings: web orders shown, and the minutes within which the last price download
-- counts as a connection. The daily sales and payments are shown on the main window.
insert into dbo._registry (xKind, xOwner, xRegister_name, xValue) values
    ('SR', '', 'تشخیص_تلفیق_وبسرویس', '1'),
    ('SR', '', 'مهلت_اتصال_وبسرویس', '10'),
    ('SR', '', 'شمارش_گردش_روزانه', '1');

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values
    (1400, 'frmOrderList', 'سفارشات وب', 0),
    (1401, 'WebPanelSettings', 'تنظیمات پنل وب', 3);

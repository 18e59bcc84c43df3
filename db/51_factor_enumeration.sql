-- Invoice numbering (frmFactorEnumeration): list an invoice type's invoices of a date range,
-- propose consecutive numbers for them and write the new numbers.

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values (700, 'frmFactorEnumeration', 'مرتب سازی شماره فاکتور', 0);

-- The invoice types; the form passes xWithAll 0, which lists the types alone.
create function dbo.spFactorType_Combo(xWithAll int = 0)
    returns table (x_ int, xFactorType_Name varchar)
    language sql stable as $$
    select x_, xFactorType_Name from dbo.tFactorType order by x_
$$;

-- The invoices of the period, range and type, with their totals; xNewNo is empty until a new
-- number is given. xFinalPrice is the balance: the net amount less what was paid.
create function dbo.spFactorEnumeration_Select(xPeriod_ int, xDate1 char(10), xDate2 char(10), xFactorType_ int)
    returns table (x_ int, xDate char(10), xNo int, xNewNo int, xPaperNo varchar, xCode varchar, xFullName varchar,
        xDescription varchar, xSum bigint, xDiscount bigint, xTaxSum bigint, xFinalPrice bigint)
    language sql stable as $$
    select f.x_, f.xDate, f.xNo, null::int, f.xPaperNo, c.xCode, c.xName, f.xDescription, f.xSum,
        f.xDiscount + f.xDiscountDetailsSum, f.xTaxSum,
        f.xSum + f.xTaxSum - f.xDiscount - f.xDiscountDetailsSum - f.xCash - f.xBonPrice - f.xBankAccountPrice
    from dbo.tFactor f
        left join dbo.tCode c on c.x_ = f.xCode_
    where f.xPeriod_ = spFactorEnumeration_Select.xPeriod_ and f.xFactorType_ = spFactorEnumeration_Select.xFactorType_
        and f.xDate between spFactorEnumeration_Select.xDate1 and spFactorEnumeration_Select.xDate2
    order by f.xDate, f.xNo
$$;

-- Consecutive numbers in date and number order for the same invoices, from their smallest number on.
create function dbo.spFactorEnumeration_Auto(xPeriod_ int, xDate1 char(10), xDate2 char(10), xFactorType_ int)
    returns table (xFactor_ int, xNewNo int)
    language sql stable as $$
    select x_, (min(xNo) over () + row_number() over (order by xDate, xNo) - 1)::int
    from dbo.spFactorEnumeration_Select(xPeriod_, xDate1, xDate2, xFactorType_)
$$;

-- Gives invoice x_ its new number, when it is one of the listed range and type.
create function dbo.spFactorEnumeration_Update(x_ int, xNewNo int, xDate1 char(10), xDate2 char(10), xFactorType_ int)
    returns int language sql as $$
    update dbo.tFactor f set xNo = spFactorEnumeration_Update.xNewNo
    where f.x_ = spFactorEnumeration_Update.x_ and f.xFactorType_ = spFactorEnumeration_Update.xFactorType_
        and f.xDate between spFactorEnumeration_Update.xDate1 and spFactorEnumeration_Update.xDate2
    returning f.x_
$$;

-- The invoice form: an invoice's header and its lines.
create function dbo.spFactor_Select(xFactor_ int)
    returns table (x_ int, xFactorType_Name varchar, xNo int, xDate char(10), xCode varchar, xFullName varchar,
        xDescription varchar, xSum bigint, xDiscount bigint, xTaxSum bigint, xFinalPrice bigint)
    language sql stable as $$
    select f.x_, t.xFactorType_Name, f.xNo, f.xDate, c.xCode, c.xName, f.xDescription, f.xSum,
        f.xDiscount + f.xDiscountDetailsSum, f.xTaxSum, f.xSum + f.xTaxSum - f.xDiscount - f.xDiscountDetailsSum
    from dbo.tFactor f
        join dbo.tFactorType t on t.x_ = f.xFactorType_
        left join dbo.tCode c on c.x_ = f.xCode_
    where f.x_ = spFactor_Select.xFactor_
$$;

create function dbo.spFactorDetails_Select(xFactor_ int)
    returns table (xMatterCode varchar, xMatterName varchar, xDepot_Name varchar, xAmount numeric, xUnit_Name varchar,
        xPrice bigint, xPriceSum bigint)
    language sql stable as $$
    select m.xMatterCode, m.xMatterName, d.xDepot_Name, l.xAmount, u.xUnit_Name, l.xPrice, l.xPriceSum
    from dbo.tFactorDetails l
        join dbo.tMatter m on m.x_ = l.xMatter_
        join dbo.tDepot d on d.x_ = l.xDepot_
        left join dbo.tUnit u on u.x_ = m.xUnit_
    where l.xFactor_ = spFactorDetails_Select.xFactor_
    order by l.x_
$$;

-- Bulk price change (frmRegMatterPrices): the sell levels, each item's sell price at each level,
-- the kinds of change and the procedures of the dialog.

create table dbo.tMatterSellLevel (
    x_ serial primary key,
    xMatterSellLevel_Name varchar(100) not null
);

insert into dbo.tMatterSellLevel (xMatterSellLevel_Name) values ('فروش عمده'), ('فروش خرده'), ('فروش همکار');

create table dbo.tMatterSellPrice (
    xMatter_ int not null references dbo.tMatter on delete cascade,
    xMatterSellLevel_ int not null references dbo.tMatterSellLevel,
    xPrice bigint not null,
    primary key (xMatter_, xMatterSellLevel_)
);

-- The titles of the program's choice lists: xKind picks the list, xIntValue is the value of a title.
create table dbo._SearchTitle (
    x_ serial primary key,
    xKind int not null,
    xTitle varchar(200) not null,
    xIntValue int not null
);

-- List 23, the kinds of price change; the dialog takes the fourth (xIntValue 4) as the one
-- without a sell level and rounding.
insert into dbo._SearchTitle (xKind, xTitle, xIntValue) values
    (23, 'افزایش قیمت فروش', 1),
    (23, 'کاهش قیمت فروش', 2),
    (23, 'تعیین قیمت فروش از قیمت خرید', 3),
    (23, 'افزایش قیمت خرید', 4);

-- The titles of list xKind in value order (so the kind of value 4 is the fourth). As in spMatter_Combo,
-- xWithAll adds no "all" row: no caller asks for one.
create function dbo._SearchTitle_Select(xWithAll int, xKind int) returns table (xTitle varchar, xIntValue int)
    language sql stable as $$
    select xTitle, xIntValue from dbo._SearchTitle where xKind = _SearchTitle_Select.xKind order by xIntValue
$$;

-- The goods groups (xIsHeader 1) or items under the parent xParent_ (-2: under any), shown with
-- their group's name. As in spMatter_Combo, xWithAll and xWithNull add no rows: no caller asks for them.
create function dbo.spMatterHeader_Combo(xIsHeader int, xWithAll int, xParent_ int, xWithNull boolean)
    returns table (x_ int, xMatterCode varchar, xMatterPath varchar)
    language sql stable as $$
    select m.x_, m.xMatterCode, (coalesce(h.xMatterName || ' - ', '') || m.xMatterName)::varchar
    from dbo.tMatter m left join dbo.tMatter h on h.x_ = m.xParent_
    where m.xIsHeader = (spMatterHeader_Combo.xIsHeader = 1) and spMatterHeader_Combo.xParent_ in (-2, m.xParent_)
    order by m.xMatterCode
$$;

-- The sell levels; xWithAll and xWithNull add no rows, as above.
create function dbo.spMatterSellLevel_Combo(xWithAll int, xWithNull int) returns table (x_ int, xMatterSellLevel_Name varchar)
    language sql stable as $$ select x_, xMatterSellLevel_Name from dbo.tMatterSellLevel order by x_ $$;

-- Changes the prices of the item xMatter_, or with -2 of every item of the group xMatterHeader_, by
-- xRate percent: kind 1 raises and kind 2 lowers (to no less than 0) the sell price at level
-- xMatterSellLevel_, kind 3 sets that price to the buy price raised by the rate, kind 4 raises the
-- buy price. xRound turns the last two digits of the new sell price to zero. Returns the number of
-- prices changed.
create function dbo.spMatterRegPrice(xMatterHeader_ int, xMatter_ int, xMatterSellLevel_ int, xRate real, xRound boolean, xKind int)
    returns table (xCount int) language plpgsql as $$
#variable_conflict use_column
declare
    n int;
begin
    if spMatterRegPrice.xKind = 4 then
        update dbo.tMatter m set xBuyPrice = round(m.xBuyPrice * (100 + spMatterRegPrice.xRate::numeric) / 100)
        where not m.xIsHeader and (m.x_ = spMatterRegPrice.xMatter_ or spMatterRegPrice.xMatter_ = -2 and m.xParent_ = spMatterRegPrice.xMatterHeader_);
    else
        insert into dbo.tMatterSellPrice (xMatter_, xMatterSellLevel_, xPrice)
        select g.x_, spMatterRegPrice.xMatterSellLevel_, case when spMatterRegPrice.xRound then trunc(g.xNew / 100) * 100 else round(g.xNew) end
        from (select m.x_, case spMatterRegPrice.xKind
                    when 1 then p.xPrice * (100 + spMatterRegPrice.xRate::numeric) / 100
                    when 2 then p.xPrice * greatest(100 - spMatterRegPrice.xRate::numeric, 0) / 100
                    when 3 then m.xBuyPrice * (100 + spMatterRegPrice.xRate::numeric) / 100 end as xNew
            from dbo.tMatter m
                left join dbo.tMatterSellPrice p on p.xMatter_ = m.x_ and p.xMatterSellLevel_ = spMatterRegPrice.xMatterSellLevel_
            where not m.xIsHeader and (m.x_ = spMatterRegPrice.xMatter_ or spMatterRegPrice.xMatter_ = -2 and m.xParent_ = spMatterRegPrice.xMatterHeader_)) g
        where g.xNew is not null
        on conflict (xMatter_, xMatterSellLevel_) do update set xPrice = excluded.xPrice;
    end if;
    get diagnostics n = row_count;
    return query select n;
end $$;

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values (900, 'frmRegMatterPrices', 'تغییر قیمت کالا', 1);

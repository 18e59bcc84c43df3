-- Detail codes for persons: a person's detail code is a code under a parent code, linked to the person.
alter table dbo.tCode add xPerson_ int references dbo.tPerson;

-- The person kinds (those of a nature, when one is given); WithAll 1 adds a row for every kind.
create function dbo.spPersonKind_Combo(WithAll int = 0, xNatureCode int = null)
    returns table (x_ int, xPersonKind_Name varchar, xNatureCode int, xParentCode_ int)
    language sql stable as $$
    select -1, 'همه'::varchar, null::int, null::int where spPersonKind_Combo.WithAll = 1
    union all
    (select k.x_, k.xPersonKind_Name, k.xNatureCode, k.xParentCode_ from dbo.tPersonKind k
    where spPersonKind_Combo.xNatureCode is null or k.xNatureCode = spPersonKind_Combo.xNatureCode
    order by k.xPersonKind_Name)
$$;

-- The persons of the kind, with their detail code under the parent code (xCode, xHasCode 1) if they have one.
create function dbo.spRegPersonCode_Select(xParentCode_ int = null, xPersonKind_ int = null)
    returns table (xPerson_ int, xNo int, xCode varchar, xPersonName varchar, xHasCode int)
    language sql stable as $$
    select p.x_, p.xNo, c.xCode, p.xPersonName, (c.x_ is not null)::int
    from dbo.tPerson p
        left join dbo.tCode c on c.xPerson_ = p.x_ and c.xParentCode_ = spRegPersonCode_Select.xParentCode_
    where p.xPersonKind_ = spRegPersonCode_Select.xPersonKind_
    order by p.xNo
$$;

create type dbo.tRegPersonCode as (xPerson_ int, xHasCode int, xFCode varchar);

-- Gives the person a detail code under the parent code, unless it has one: the parent's number
-- followed by the next three-digit number among its codes, named after the person. Returns the
-- person with xHasCode 1 and the code in xFCode, or xHasCode 0 when the parent or the person is missing.
create function dbo.spRegPersonCode_Insert(xParentCode_ int = null, xPerson_ int = null)
    returns setof dbo.tRegPersonCode language sql as $$
    with had as (
        select c.xCode from dbo.tCode c
        where c.xParentCode_ = spRegPersonCode_Insert.xParentCode_ and c.xPerson_ = spRegPersonCode_Insert.xPerson_
    ), made as (
        insert into dbo.tCode (xCode, xName, xParentCode_, xPerson_)
        select pc.xCode || lpad((coalesce((select max(substr(c.xCode, length(pc.xCode) + 1)::int) from dbo.tCode c
                where c.xParentCode_ = pc.x_ and c.xCode ~ ('^' || pc.xCode || '[0-9]+$')), 0) + 1)::text, 3, '0'),
            p.xPersonName, pc.x_, p.x_
        from dbo.tCode pc, dbo.tPerson p
        where pc.x_ = spRegPersonCode_Insert.xParentCode_ and p.x_ = spRegPersonCode_Insert.xPerson_ and not exists (select from had)
        returning xCode
    )
    select spRegPersonCode_Insert.xPerson_, (f.xCode is not null)::int, f.xCode
    from (select coalesce((select xCode from had limit 1), (select xCode from made)) as xCode) f
$$;

-- The person's record, with its detail codes and the names of their parent codes.
create function dbo.spPerson_Select(xPerson_ int)
    returns table (xPersonName varchar, xPersonKind_Name varchar, xNationalNo varchar, xPhone varchar, xAddress varchar, xCodes text)
    language sql stable as $$
    select p.xPersonName, k.xPersonKind_Name, p.xNationalNo, p.xPhone, p.xAddress,
        (select string_agg(c.xCode || ' (' || pc.xName || ')', '، ' order by c.xCode)
        from dbo.tCode c join dbo.tCode pc on pc.x_ = c.xParentCode_ where c.xPerson_ = p.x_)
    from dbo.tPerson p join dbo.tPersonKind k on k.x_ = p.xPersonKind_
    where p.x_ = spPerson_Select.xPerson_
$$;

insert into dbo._Action (x_, xAction_Name, xAction_Farsi, xType) values (1000, 'RegPersonCode', 'درج کد تفضیل', 1);

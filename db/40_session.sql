-- The session: sign-in, the current period, the user's actions and the registry.

-- One open period for the current Persian year.
insert into dbo.tPeriod (xPeriodName, xStartDate, xEndDate)
select 'سال مالی ' || left(xDate, 4), left(xDate, 4) || '/01/01', left(xDate, 4) || '/12/30' from dbo.spGetShamsiDate();

-- The admin user (password in the README) works in that period.
insert into dbo.tUser (xUserName, xPassword, xFullName, xRole, xPeriod_, xIsAdmin)
values ('admin', 'admin', 'مدیر سیستم', 'مدیر', 1, true);

create function dbo.spUser_Login(xUserName varchar, xPassword varchar)
    returns table (x_ int, xFullName varchar, xRole varchar, xPeriod_ int)
    language sql stable as $$
    select u.x_, u.xFullName, u.xRole, u.xPeriod_ from dbo.tUser u
    where u.xUserName = spUser_Login.xUserName and u.xPassword = spUser_Login.xPassword
$$;

create function dbo.spPeriod_Select(xPeriod_ int = null)
    returns table (x_ int, xPeriodName varchar, xStartDate char(10), xEndDate char(10), xIsClosed boolean)
    language sql stable as $$
    select x_, xPeriodName, xStartDate, xEndDate, xIsClosed from dbo.tPeriod
    where spPeriod_Select.xPeriod_ is null or x_ = spPeriod_Select.xPeriod_ order by xStartDate
$$;

-- Every action of the program, and whether the user may use it: an admin may use all of them.
create function dbo.spCanUser(xUser_ int)
    returns table (xAction_ int, xType int, xAction_Name varchar, xAction_Farsi varchar, xAllowed boolean)
    language sql stable as $$
    select a.x_, a.xType, a.xAction_Name, a.xAction_Farsi,
        exists (select from dbo.tUser u where u.x_ = spCanUser.xUser_ and u.xIsAdmin)
            or exists (select from dbo._UserAction ua where ua.xUser_ = spCanUser.xUser_ and ua.xAction_ = a.x_)
    from dbo._Action a
$$;

-- The system record, the user's record and the station's record.
create function dbo.spRegistry_Select(xUser varchar, xStation varchar)
    returns table (xKind varchar, xRegister_name varchar, xValue text)
    language sql stable as $$
    select xKind, xRegister_name, xValue from dbo._registry
    where xKind = 'SR' or (xKind = 'UR' and xOwner = xUser) or (xKind = 'STR' and xOwner = xStation)
$$;

create function dbo.spRegistry_Save(xKind varchar, xOwner varchar, xRegister_name varchar, xValue text)
    returns int language sql as $$
    insert into dbo._registry (xKind, xOwner, xRegister_name, xValue) values (xKind, xOwner, xRegister_name, xValue)
    on conflict on constraint _registry_xkind_xowner_xregister_name_key do update set xValue = excluded.xValue
    returning x_
$$;

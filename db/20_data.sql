insert into dbo.tArticleKind (x_, xArticleKind_Name, xIsAuto) values
    (1, 'عمومی', false),
    (2, 'افتتاحیه', false),
    (3, 'اختتامیه', false),
    (4, 'خودکار', true);

insert into dbo.tFactorType (x_, xFactorType_Name, xType_) values
    (1, 'فاکتور خرید', 1),
    (2, 'فاکتور فروش', 2),
    (3, 'برگشت از خرید', 3),
    (4, 'برگشت از فروش', 4);

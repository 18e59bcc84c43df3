insert into dbo.tArticleKind (x_, xArticleKind_Name, xIsAuto) values
    (1, 'عمومی', false),
    (2, 'افتتاحیه', false),
    (3, 'اختتامیه', false),
    (4, 'خودکار', true);

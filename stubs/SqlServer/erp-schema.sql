-- Stand-in for SQL Server: the ERP tables the Zid integration reads and writes (SQL Server types; SqlServerStub --catalog NAME creates a catalog from this file).
CREATE TABLE [dbo].[daldatraVertexSetting] (
    [ID] uniqueidentifier NULL,
    [Company] nvarchar(512) NULL,
    [TokenAPI] nvarchar(max) NULL,
    [ApiAuthorization] nvarchar(max) NULL,
    [StoreId] nvarchar(256) NULL,
    [MatReference] int NULL,
    [ProductReference] int NULL,
    [MatPrice] int NULL,
    [VrtxUPC] int NULL,
    [VrtxModel] int NULL,
    [VatType] nvarchar(50) NULL,
    [SpecialPrice] int NULL,
    [SpecialPriceDate] datetime NULL,
    [Brand] int NULL
);

CREATE TABLE [dbo].[daldatraVertexImport] (
    [ID] uniqueidentifier NULL,
    [BSellType] uniqueidentifier NULL,
    [BReSellType] uniqueidentifier NULL,
    [CustAcc] uniqueidentifier NULL,
    [DefaultStore] uniqueidentifier NULL,
    [CostjobID] uniqueidentifier NULL,
    [SellmanID] uniqueidentifier NULL,
    [UnKnownMatID] uniqueidentifier NULL,
    [UserID] uniqueidentifier NULL,
    [bSellBill] bit NULL,
    [bReturnBill] bit NULL,
    [bCustomers] bit NULL,
    [DateStartSync] datetime NULL
);

CREATE TABLE [dbo].[daldatraMaterial] (
    [ID] uniqueidentifier NULL,
    [Number] int NULL,
    [Name] nvarchar(512) NULL,
    [Code] nvarchar(256) NULL,
    [DefUnit] int NULL,
    [Unit2Rate] float NULL,
    [Unit3Rate] float NULL,
    [Unit4Rate] float NULL,
    [Unit5Rate] float NULL,
    [Barcode1] nvarchar(256) NULL,
    [Barcode2] nvarchar(256) NULL,
    [Barcode3] nvarchar(256) NULL,
    [Barcode4] nvarchar(256) NULL,
    [Barcode5] nvarchar(256) NULL
);

CREATE TABLE [dbo].[daldatraBillStatus] (
    [ID] uniqueidentifier NULL,
    [Number] int NULL,
    [Slug] nvarchar(256) NULL
);

CREATE TABLE [dbo].[daldatraBillType] (
    [ID] uniqueidentifier NULL,
    [Number] int NULL,
    [Name] nvarchar(512) NULL,
    [DefAccID] uniqueidentifier NULL,
    [DefExtraAccID] uniqueidentifier NULL,
    [DefDiscAccID] uniqueidentifier NULL,
    [bAutoPost] bit NULL,
    [bAutoEntry] bit NULL
);

CREATE TABLE [dbo].[daldatraCust] (
    [ID] uniqueidentifier NULL,
    [Number] int NULL,
    [Name] nvarchar(512) NULL,
    [Suffix] nvarchar(256) NULL,
    [Mobile] nvarchar(100) NULL,
    [Email] nvarchar(256) NULL,
    [City] nvarchar(256) NULL,
    [Country] nvarchar(256) NULL,
    [TaxNum] nvarchar(100) NULL,
    [RegistrationNum] nvarchar(100) NULL,
    [type] int NULL,
    [CreatedAt] datetime NULL,
    [UpdatedAt] datetime NULL
);

CREATE TABLE [dbo].[daldatraLogFile] (
    [ID] uniqueidentifier NULL,
    [UserID] uniqueidentifier NULL,
    [DID] int NULL,
    [LogTime] datetime NULL,
    [Computer] nvarchar(256) NULL,
    [SysUser] nvarchar(256) NULL,
    [Type] int NULL,
    [SubType] int NULL,
    [RecID] uniqueidentifier NULL,
    [RecNum] nvarchar(100) NULL,
    [RecTypeID] uniqueidentifier NULL,
    [FromDate] datetime NULL,
    [ToDate] datetime NULL,
    [CustID] uniqueidentifier NULL,
    [AccID] uniqueidentifier NULL,
    [Notes] nvarchar(max) NULL
);

CREATE TABLE [dbo].[daldatraAcc] (
    [ID] uniqueidentifier NULL,
    [Number] int NULL,
    [Name] nvarchar(512) NULL,
    [LatinName] nvarchar(512) NULL,
    [Code] nvarchar(256) NULL,
    [ParentID] uniqueidentifier NULL,
    [FinalAccID] uniqueidentifier NULL,
    [ActivityID] uniqueidentifier NULL,
    [CurrencyID] uniqueidentifier NULL,
    [CustID] uniqueidentifier NULL,
    [CurrencyVal] float NULL,
    [CreatedAt] datetime NULL,
    [UpdatedAt] datetime NULL
);

CREATE TABLE [dbo].[daldatraCurrency] (
    [ID] uniqueidentifier NULL,
    [Number] int NULL,
    [Name] nvarchar(256) NULL,
    [LatinName] nvarchar(256) NULL,
    [Code] nvarchar(50) NULL,
    [CurrencyVal] float NULL,
    [ISOCode] nvarchar(10) NULL,
    [UpdatedAt] datetime NULL
);

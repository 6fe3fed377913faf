CREATE TABLE [Settings] (
    [id] LONG CONSTRAINT PK PRIMARY KEY,
    [value] MEMO,
    [date] TEXT(50)
);

CREATE TABLE [usrSettings] (
    [id] LONG CONSTRAINT PK PRIMARY KEY,
    [value] MEMO
);

CREATE TABLE Account (
    Version TEXT(50),
    Agent TEXT(255),
    LastBackup DATETIME,
    LastBackupWeb DATETIME,
    En YESNO,
    LastMessage DATETIME,
    UserName TEXT(255),
    DocPath TEXT(255),
    RemoteAccess YESNO
);

CREATE TABLE Users (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    UserName TEXT(255),
    FirstName TEXT(255),
    LastName TEXT(255)
);

CREATE TABLE HesabVars (
    eval MEMO
);

CREATE TABLE DisplayData (
    Ido LONG DEFAULT 0,
    Idx LONG DEFAULT 0,
    IdM LONG DEFAULT 0,
    Idu LONG DEFAULT 0,
    Idol LONG,
    Code LONG,
    Name TEXT(255),
    Logo TEXT(255)
);

CREATE TABLE Codes (
    Flag TEXT(50)
);

CREATE TABLE AnbarSale (
    SNSale TEXT(50)
);

CREATE TABLE AnbarFactorSaleHistory (
    SNSale TEXT(50)
);

CREATE TABLE AnbarRecive (
    SNRecive TEXT(50)
);

CREATE TABLE AnbarFactorReciveHistory (
    SNRecive TEXT(50)
);

CREATE TABLE [SMS] (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    [Text] MEMO
);

CREATE TABLE [Pattern] (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    PatternCode TEXT(50),
    ResetCode TEXT(50),
    Start LONG
);

CREATE TABLE GLOS (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255),
    Type LONG,
    [Desc] MEMO,
    DateAndTime DATETIME,
    UserID LONG
);

CREATE TABLE CustomShow (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255),
    FormName TEXT(255),
    ColumnName TEXT(255),
    ColumnNameFa TEXT(255),
    RegTime DATETIME DEFAULT Now(),
    EditTime DATETIME,
    UserID LONG
);

CREATE TABLE CustomSort (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255),
    FormName TEXT(255),
    Level1Name TEXT(255),
    Level1Asc YESNO,
    Level2Name TEXT(255),
    Level2Asc YESNO,
    UseCustomShow YESNO,
    RegTime DATETIME DEFAULT Now(),
    EditTime DATETIME,
    UserID LONG
);

CREATE TABLE Reminder (
    ID LONG
);

CREATE TABLE [Note] (
    ID LONG,
    [Date] DATETIME,
    [Note] MEMO
);

CREATE TABLE items (
    ID LONG,
    CrentPriceSell NUMBER,
    CrentPriceBuy NUMBER,
    CrentCostDiscount NUMBER,
    MaximumPriceSell NUMBER,
    MaximumPriceBuy NUMBER,
    MaximumCostDiscount NUMBER,
    ActiveMinimumQuantity NUMBER,
    ActiveMinimumCost NUMBER,
    ActiveMinimumCostDiscount NUMBER,
    ActiveMaximumQuantity NUMBER,
    ActiveMaximumCost NUMBER,
    ActiveMaximumCostDiscount NUMBER,
    LastOfferQuantity NUMBER,
    LastOfferCost NUMBER,
    LastOfferCureQuantity NUMBER,
    LastOfferCostDiscount NUMBER,
    ActiveMinimumQuantityDate DATETIME,
    ActiveMaximumQuantityDate DATETIME
);

CREATE TABLE Factors (
    DocNo LONG,
    DocDate DATETIME,
    DocState YESNO,
    HaveDoc YESNO,
    Price NUMBER,
    SupPrice NUMBER,
    PayCash NUMBER,
    RemainTarh NUMBER,
    TarhPrice NUMBER,
    TotalPrice NUMBER,
    Rahgiri NUMBER,
    Received LONG,
    ChequeState LONG,
    ChequeDate TEXT(50),
    Tarazkolli TEXT(50)
);

CREATE TABLE TaxFactors (
    DocNo LONG,
    DocDate DATETIME,
    DocState YESNO,
    HaveDoc YESNO,
    Price NUMBER,
    SupPrice NUMBER,
    PayCash NUMBER,
    RemainTarh NUMBER,
    TarhPrice NUMBER,
    TotalPrice NUMBER,
    Rahgiri NUMBER,
    Received LONG,
    ChequeState LONG,
    ChequeDate TEXT(50),
    Tarazkolli TEXT(50)
);

CREATE TABLE cusPerslist (
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusFax TEXT(50),
    cusMob TEXT(50),
    cusEmail TEXT(255),
    cusAddress MEMO,
    cusIsActiv LONG,
    cusRegID TEXT(50),
    cusPerTyp LONG,
    cusIsSef LONG,
    cusDatSys DATETIME,
    cusTimSys TEXT(50),
    cusCreAmo NUMBER,
    cusCreFi NUMBER,
    cusDebAmo NUMBER,
    cusDebFi NUMBER,
    cusFami TEXT(255),
    cuslocname TEXT(255),
    cusHamname TEXT(255)
);

CREATE TABLE docRec (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    docRecDat DATETIME,
    docRecPri NUMBER,
    docRecExp MEMO,
    docRecRefNo TEXT(50),
    docRecNo LONG,
    docRecDate DATETIME,
    docRecTypeKind LONG,
    docRecTypeId LONG,
    docRecTypeName TEXT(255),
    docRecDescription MEMO,
    docRecNumber LONG,
    docRecIssueDate DATETIME,
    docRecPrice NUMBER,
    docRecNoDoc TEXT(50),
    docRecAcceptType LONG,
    docRecReleaseID LONG,
    docRecNoDocument TEXT(50),
    docRecType LONG
);

CREATE TABLE docPay (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    docPayDat DATETIME,
    docPayPri NUMBER,
    docPayExp MEMO,
    docPayRefNo TEXT(50),
    docPayNo LONG,
    docPayDate DATETIME,
    docPayTypeKind LONG,
    docPayTypeId LONG,
    docPayTypeName TEXT(255),
    docPayDescription MEMO,
    docPayNumber LONG,
    docPayIssueDate DATETIME,
    docPayPrice NUMBER,
    docPayNoDoc TEXT(50),
    docPayAcceptType LONG,
    docPayReleaseID LONG,
    docPayNoDocument TEXT(50),
    docPayType LONG
);

CREATE TABLE docFun (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    docFunDat DATETIME,
    docFunPri NUMBER,
    docFunExp MEMO,
    docFunRefNo TEXT(50),
    docFunNo LONG,
    docFunDate DATETIME,
    docFunTypeKind LONG,
    docFunTypeId LONG,
    docFunTypeName TEXT(255),
    docFunDescription MEMO,
    docFunNumber LONG,
    docFunIssueDate DATETIME,
    docFunPrice NUMBER,
    docFunNoDoc TEXT(50),
    docFunAcceptType LONG,
    docFunReleaseID LONG,
    docFunNoDocument TEXT(50),
    docFunType LONG
);

CREATE TABLE docHar (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    docHarDat DATETIME,
    docHarPri NUMBER,
    docHarExp MEMO,
    docHarRefNo TEXT(50),
    docHarNo LONG,
    docHarDate DATETIME,
    docHarTypeKind LONG,
    docHarTypeId LONG,
    docHarTypeName TEXT(255),
    docHarDescription MEMO,
    docHarNumber LONG,
    docHarIssueDate DATETIME,
    docHarPrice NUMBER,
    docHarNoDoc TEXT(50),
    docHarAcceptType LONG,
    docHarReleaseID LONG,
    docHarNoDocument TEXT(50),
    docHarType LONG
);

CREATE TABLE Income (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    IncomeDat DATETIME,
    IncomePri NUMBER,
    IncomeExp MEMO,
    IncomeRefNo TEXT(50),
    IncomeNo LONG,
    IncomeDate DATETIME,
    IncomeTypeKind LONG,
    IncomeTypeId LONG,
    IncomeTypeName TEXT(255),
    IncomeDescription MEMO,
    IncomeNumber LONG,
    IncomeIssueDate DATETIME,
    IncomePrice NUMBER,
    IncomeNoDoc TEXT(50),
    IncomeAcceptType LONG,
    IncomeReleaseID LONG,
    IncomeNoDocument TEXT(50),
    IncomeType LONG
);

CREATE TABLE Cost (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    CostDat DATETIME,
    CostPri NUMBER,
    CostExp MEMO,
    CostRefNo TEXT(50),
    CostNo LONG,
    CostDate DATETIME,
    CostTypeKind LONG,
    CostTypeId LONG,
    CostTypeName TEXT(255),
    CostDescription MEMO,
    CostNumber LONG,
    CostIssueDate DATETIME,
    CostPrice NUMBER,
    CostNoDoc TEXT(50),
    CostAcceptType LONG,
    CostReleaseID LONG,
    CostNoDocument TEXT(50),
    CostType LONG
);

CREATE TABLE Creditor (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    CreditorDat DATETIME,
    CreditorPri NUMBER,
    CreditorExp MEMO,
    CreditorRefNo TEXT(50),
    CreditorNo LONG,
    CreditorDate DATETIME,
    CreditorTypeKind LONG,
    CreditorTypeId LONG,
    CreditorTypeName TEXT(255),
    CreditorDescription MEMO,
    CreditorNumber LONG,
    CreditorIssueDate DATETIME,
    CreditorPrice NUMBER,
    CreditorNoDoc TEXT(50),
    CreditorAcceptType LONG,
    CreditorReleaseID LONG,
    CreditorNoDocument TEXT(50),
    CreditorType LONG
);

CREATE TABLE Debtor (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    DebtorDat DATETIME,
    DebtorPri NUMBER,
    DebtorExp MEMO,
    DebtorRefNo TEXT(50),
    DebtorNo LONG,
    DebtorDate DATETIME,
    DebtorTypeKind LONG,
    DebtorTypeId LONG,
    DebtorTypeName TEXT(255),
    DebtorDescription MEMO,
    DebtorNumber LONG,
    DebtorIssueDate DATETIME,
    DebtorPrice NUMBER,
    DebtorNoDoc TEXT(50),
    DebtorAcceptType LONG,
    DebtorReleaseID LONG,
    DebtorNoDocument TEXT(50),
    DebtorType LONG
);

CREATE TABLE docWag (
    ID LONG,
    docID LONG,
    docNum LONG,
    docTyp LONG,
    cusID LONG,
    cusName TEXT(255),
    cusFamily TEXT(255),
    cusTel TEXT(50),
    cusIsActiv LONG,
    cusPerTyp LONG,
    cusCreAmo NUMBER,
    cusDebAmo NUMBER,
    cr LONG,
    de LONG,
    docPri NUMBER,
    docDat DATETIME,
    docTim TEXT(50),
    [number] TEXT(50),
    facPri NUMBER,
    docFacPri NUMBER,
    docExp MEMO,
    docWeight NUMBER,
    docCostPri NUMBER,
    docTax NUMBER,
    docTaxPri NUMBER,
    docTaxNum TEXT(50),
    docCoin NUMBER,
    docCoinPri NUMBER,
    docCoinRate NUMBER,
    docdis NUMBER,
    docBarkhord NUMBER,
    carePri NUMBER,
    docFacID LONG,
    docFactorID LONG,
    docFactorInstallment LONG,
    docRefNo TEXT(50),
    docCanDes TEXT(255),
    docSys LONG,
    docisSys LONG,
    docHasCheque LONG,
    docisRepat LONG,
    docisExist LONG,
    docTill LONG,
    docDep LONG,
    docTer LONG,
    docTasTyp LONG,
    docFunNam TEXT(255),
    docHarNam TEXT(255),
    DocsID LONG,
    DocsName TEXT(255),
    Price NUMBER,
    NoDocument TEXT(50),
    [User] LONG,
    UserID LONG,
    Description MEMO,
    docWagDat DATETIME,
    docWagPri NUMBER,
    docWagExp MEMO,
    docWagRefNo TEXT(50),
    docWagNo LONG,
    docWagDate DATETIME,
    docWagTypeKind LONG,
    docWagTypeId LONG,
    docWagTypeName TEXT(255),
    docWagDescription MEMO,
    docWagNumber LONG,
    docWagIssueDate DATETIME,
    docWagPrice NUMBER,
    docWagNoDoc TEXT(50),
    docWagAcceptType LONG,
    docWagReleaseID LONG,
    docWagNoDocument TEXT(50),
    docWagType LONG
);

CREATE TABLE docRecSet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE docPaySet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE docFunSet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE docHarSet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE IncomeSet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE CostSet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE CreditorSet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE DebtorSet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE docWagSet (
    tableName TEXT(50),
    tableRowID LONG
);

CREATE TABLE workerList (
    ID LONG,
    logCusID LONG
);

CREATE TABLE workerSalaryFinal (
    workerID LONG,
    salaryPri NUMBER
);

CREATE TABLE Currencies (
    CurrenciesID LONG,
    Symbol TEXT(50)
);

CREATE TABLE Docs (
    Id LONG,
    Jid LONG,
    NameId LONG,
    FactorId LONG,
    Code LONG,
    GroupId LONG,
    Title TEXT(255),
    Description MEMO,
    Comment MEMO,
    Credit NUMBER,
    Debit NUMBER,
    Display YESNO,
    DocsID LONG,
    Name TEXT(255),
    NoDoc TEXT(50)
);

CREATE TABLE Doc (
    Id LONG,
    [No] LONG,
    [Date] DATETIME,
    Ref LONG,
    RefCode LONG,
    Jid LONG,
    [Remove] YESNO,
    ExStockID LONG,
    OutgTypeID LONG,
    Accept YESNO,
    StockID LONG,
    DelegateID LONG,
    Agent TEXT(255)
);

CREATE TABLE Indexing (
    StuffId LONG,
    NameName TEXT(255),
    FactorId LONG,
    PlanCode LONG,
    UnitCode LONG
);

CREATE TABLE Stuffs (
    Id LONG
);

CREATE TABLE [Plan] (
    DayCode LONG,
    Code LONG
);

CREATE TABLE Product (
    ID LONG,
    PartNumber TEXT(50),
    Name TEXT(255),
    Dimension NUMBER,
    ProductBrandID LONG
);

CREATE TABLE ProductBrand (
    ID LONG,
    Name TEXT(255)
);

CREATE TABLE ProductGroup (
    ID LONG
);

CREATE TABLE ProductUnit (
    ID LONG,
    Name TEXT(255),
    SubProductUnitID LONG,
    ParentID LONG,
    Dimension NUMBER
);

CREATE TABLE Unit (
    ID LONG,
    Name TEXT(255),
    UnitID LONG
);

CREATE TABLE ProductProductUnit (
    ID LONG,
    ProductID LONG,
    ProductUnitID LONG,
    ProductFormID LONG
);

CREATE TABLE Form (
    ID LONG,
    Name TEXT(255)
);

CREATE TABLE ProductDoc (
    DocID LONG,
    ProductProductUnitID LONG,
    DimensionQty NUMBER,
    QtySub NUMBER
);

CREATE TABLE OutgType (
    ID LONG,
    Name TEXT(255),
    InOrOut LONG
);

CREATE TABLE Warehouse (
    ID LONG,
    Name TEXT(255),
    WorkID LONG
);

CREATE TABLE ProductWarehouse (
    WarehouseID LONG,
    ProductID LONG
);

CREATE TABLE ProductStart (
    Qty NUMBER,
    ExWorkID LONG,
    ExStockID LONG
);

CREATE TABLE ExStock (
    ID LONG,
    ExWorkID LONG
);

CREATE TABLE EndExStock (
    ID LONG
);

CREATE TABLE [Year] (
    ExWorkID LONG,
    StartDate DATETIME,
    EndDate DATETIME
);

CREATE TABLE [گردش_اقلام] (
    [KALA] LONG,
    [DOCID] LONG
);

CREATE TABLE [اسناد] (
    [ID] LONG,
    [PERSON] LONG,
    [LOCATION] LONG,
    [SHELF] LONG,
    [STORE] LONG,
    [PROJECT] LONG,
    [EMPLOYEE] LONG,
    [DESCRIPTION] MEMO,
    [DB] DATETIME
);

CREATE TABLE [اشخاص] (
    [ID] LONG,
    [حسابنام] TEXT(255),
    [TYPE] LONG
);

CREATE TABLE Invoice (
    id LONG,
    Invoicedate DATETIME,
    personid LONG,
    personname TEXT(255),
    prc NUMBER,
    Invoicedesc MEMO,
    Invoicetype TEXT(50),
    BankID LONG,
    BankName TEXT(255),
    ftype LONG,
    factorID LONG,
    userid LONG,
    Invoicepeygiri TEXT(50)
);

CREATE TABLE BOInvoice (
    id LONG,
    BOInvoicedate DATETIME,
    personid LONG,
    personname TEXT(255),
    prc NUMBER,
    BOInvoicedesc MEMO,
    BOInvoicetype TEXT(50),
    BankID LONG,
    BankName TEXT(255),
    ftype LONG,
    factorID LONG,
    userid LONG,
    BOInvoicepeygiri TEXT(50)
);

INSERT INTO Account (Version, Agent, LastBackup, LastBackupWeb, En, LastMessage, UserName, DocPath, RemoteAccess) VALUES ('4.8.0.0', '', Null, Null, False, Null, '', '', False);

INSERT INTO Users (ID, UserName, FirstName, LastName) VALUES (1, 'admin', 'مدیر', 'سیستم');

INSERT INTO [Settings] ([id], [value], [date]) VALUES (1, '', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (2, '', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (3, '', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (4, 'B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#B Yekan, 10pt#15/250/20#15/130/20#15/130/20#80', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (5, 'False#1#', '');

INSERT INTO [Settings] ([id], [value], [date]) VALUES (6, '0#-2', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (7, 'ریال', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (8, '1 1 1', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (9, '2#2#2#2#2#2#2##2#2#1#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2###2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#0#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2##################################################', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (10, '|*#|*#|*#', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (11, '0#174#19#19#0', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (12, '1396/01/01', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (13, '0', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (14, '500', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (15, '9%', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (16, 'Tahoma, 10pt#Tahoma, 10pt#Tahoma, 10pt', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (17, '', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (18, '', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (19, 'False%$&2%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&2%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&2%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&2%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&2%$&%$&%$&%$&%$&False%$&False%$&', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (20, 'False|*#1|*#1|*#2|*#5|*#5', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (21, 'False|*#1|*#0|*#|*#|*#|*#|*#587|*#False|*#|*#|*#|*#', '');

INSERT INTO [Settings] ([id], [value], [date]) VALUES (22, '0|*#0|*#False|*#0|*#0|*#0|*#0', Null);

INSERT INTO [Settings] ([id], [value], [date]) VALUES (23, '', 'False');

INSERT INTO [Settings] ([id], [value], [date]) VALUES (24, '', Null);

INSERT INTO [usrSettings] ([id], [value]) VALUES (6, '2#2#2#2#2#2#2##2#2#1#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2###2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#0#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2##################################################');

CREATE TABLE [Check] (
    ID COUNTER CONSTRAINT PK PRIMARY KEY,
    CheckID LONG,
    CheckNumber TEXT(50),
    PersonID LONG,
    PersonName TEXT(255),
    BankID LONG,
    BankName TEXT(255),
    CheckTo TEXT(255),
    CheckDate DATETIME,
    CheckPrice NUMBER,
    CheckBank TEXT(255),
    CheckBranch TEXT(255),
    CheckStatus TEXT(50),
    CheckDesc MEMO,
    CheckAccountNumber TEXT(50),
    CheckDate2 DATETIME,
    CheckType TEXT(50),
    FinanceType LONG,
    FinanceID LONG,
    CheckSayyad TEXT(50),
    UserID LONG,
    CheckBookID LONG,
    CheckSheetID LONG
);

CREATE TABLE CheckReminder (
    ID COUNTER CONSTRAINT PK PRIMARY KEY,
    CheckReminderID LONG,
    CheckReminderDate DATETIME,
    CheckReminderTitle TEXT(255),
    CheckReminderNumber LONG,
    CheckID LONG,
    UserID LONG
);

CREATE TABLE CheckMessage (
    ID COUNTER CONSTRAINT PK PRIMARY KEY,
    ReminderCheckID LONG,
    MessageDate DATETIME,
    MessageText MEMO,
    UserID LONG
);

CREATE TABLE Bank (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    BankName TEXT(255)
);

CREATE TABLE CheckBook (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    BankID LONG,
    AccountNumber TEXT(50),
    FirstNumber TEXT(50),
    SheetCount LONG
);

CREATE TABLE CheckSheet (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    CheckBookID LONG,
    SheetNumber TEXT(50),
    Used YESNO
);

-- storehouse
INSERT INTO OutgType (ID, Name, InOrOut) VALUES (1, 'ورود به انبار', 1);
INSERT INTO OutgType (ID, Name, InOrOut) VALUES (2, 'خروج از انبار', -1);
INSERT INTO OutgType (ID, Name, InOrOut) VALUES (3, 'برگشت به انبار', 1);
INSERT INTO OutgType (ID, Name, InOrOut) VALUES (4, 'برگشت از انبار', -1);
INSERT INTO OutgType (ID, Name, InOrOut) VALUES (5, 'انتقال از انبار دیگر', 1);
INSERT INTO OutgType (ID, Name, InOrOut) VALUES (6, 'انتقال به انبار دیگر', -1);
INSERT INTO OutgType (ID, Name, InOrOut) VALUES (7, 'تولید محصول', 1);
INSERT INTO OutgType (ID, Name, InOrOut) VALUES (8, 'مصرف در تولید', -1);

CREATE TABLE Transfer (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    [Date] DATETIME,
    FromStoreID LONG,
    ToStoreID LONG,
    Description MEMO
);

CREATE TABLE TransferRow (
    ID COUNTER CONSTRAINT PK PRIMARY KEY,
    TransferID LONG,
    ProductID LONG,
    Qty NUMBER
);

CREATE TABLE Formula (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    ProductID LONG,
    Title TEXT(255)
);

CREATE TABLE FormulaRow (
    ID COUNTER CONSTRAINT PK PRIMARY KEY,
    FormulaID LONG,
    ProductID LONG,
    Qty NUMBER
);

CREATE TABLE Manufacture (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    [Date] DATETIME,
    FormulaID LONG,
    Qty NUMBER,
    StoreID LONG,
    Description MEMO
);

CREATE TABLE Request (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    [Date] DATETIME,
    PersonID LONG,
    Description MEMO
);

CREATE TABLE RequestRow (
    ID COUNTER CONSTRAINT PK PRIMARY KEY,
    RequestID LONG,
    ProductID LONG,
    Qty NUMBER
);

CREATE TABLE Transit (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    [Date] DATETIME,
    PersonID LONG,
    Title TEXT(255),
    Price NUMBER,
    Description MEMO
);

-- lists
ALTER TABLE cusPerslist ADD COLUMN cusGroupID LONG;

CREATE TABLE PersonGroup (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255)
);

ALTER TABLE Users ADD COLUMN [Password] TEXT(255);

CREATE TABLE UserAccess (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    UserID LONG,
    FormTag TEXT(255),
    TypesEnable LONG
);

CREATE TABLE BankAccount (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    BankID LONG,
    AccountNumber TEXT(50),
    Title TEXT(255)
);

CREATE TABLE PosDevice (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255),
    BankAccountID LONG
);

ALTER TABLE ProductGroup ADD COLUMN Name TEXT(255);

CREATE TABLE ProductSubGroup (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    GroupID LONG,
    Name TEXT(255)
);

CREATE TABLE Service (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255),
    Price NUMBER
);

CREATE TABLE CostType (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255)
);

CREATE TABLE IncomeType (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255)
);

CREATE TABLE Tell (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255),
    Phone TEXT(50),
    Mobile TEXT(50),
    Address MEMO
);

ALTER TABLE Reminder ADD COLUMN Title TEXT(255);
ALTER TABLE Reminder ADD COLUMN [Date] DATETIME;
ALTER TABLE Reminder ADD COLUMN Description MEMO;

CREATE TABLE Comment (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    [Date] DATETIME,
    Title TEXT(255),
    Description MEMO
);

CREATE TABLE Asset (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    Name TEXT(255),
    [Date] DATETIME,
    Price NUMBER,
    Description MEMO
);

CREATE TABLE Dealing (
    ID LONG CONSTRAINT PK PRIMARY KEY,
    [Date] DATETIME,
    PersonID LONG,
    Title TEXT(255),
    Price NUMBER,
    Description MEMO
);

-- financial documents
ALTER TABLE Cost ADD COLUMN TypeID LONG;

ALTER TABLE Income ADD COLUMN TypeID LONG;

ALTER TABLE docRec ADD COLUMN empID LONG;

ALTER TABLE docPay ADD COLUMN empID LONG;

CREATE VIEW FinRecMast_FinAccounts_ISVW AS SELECT d.docID AS ISV, 1 AS RecTypeID, d.docExp AS Notes, d.[number] AS Factor, '' AS CompanyName, (SELECT u.UserName FROM Users AS u WHERE u.ID = d.UserID) AS UserName, (SELECT c.cusName FROM cusPerslist AS c WHERE c.cusID = d.cusID) AS RecDTWhomTo, '' AS RecDTNumber, 0 AS RecAmntCurrency, d.docPri AS RecAmntAmount, d.docPri AS RecAmntConvetCurrency, d.docDat AS RecAmntDT, d.docExp AS RecAmntPrice, '' AS RecAmntCurrencyName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS ASubTypeName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS GroupName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS Name FROM docRec AS d;

CREATE VIEW FinPayMast_FinAccounts_ISVW AS SELECT d.docID AS ISV, 1 AS PayTypeID, d.docExp AS Notes, d.[number] AS Factor, '' AS CompanyName, (SELECT u.UserName FROM Users AS u WHERE u.ID = d.UserID) AS UserName, (SELECT c.cusName FROM cusPerslist AS c WHERE c.cusID = d.cusID) AS PayDTWhomTo, '' AS PayDTNumber, 0 AS PayAmntCurrency, d.docPri AS PayAmntAmount, d.docPri AS PayAmntConvetCurrency, d.docDat AS PayAmntDT, d.docExp AS PayAmntPrice, '' AS PayAmntCurrencyName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS ASubTypeName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS GroupName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS Name FROM docPay AS d;

CREATE VIEW FinCostMast AS SELECT d.docID AS CMID, d.docExp AS CMDetails, d.docExp AS Notes, d.[number] AS Factor, '' AS CompanyName, (SELECT u.UserName FROM Users AS u WHERE u.ID = d.UserID) AS UserName, (SELECT c.cusName FROM cusPerslist AS c WHERE c.cusID = d.cusID) AS CMDTWhomTo, '' AS CMDTNumber, 0 AS CMPriceCurrency, d.docPri AS CMPriceAmount, d.docPri AS CMPriceConvetCurrency, d.docDat AS CMPriceDT, d.docExp AS CMPricePrice, '' AS CMPriceCurrencyName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS ASubTypeName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS GroupName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS Name FROM Cost AS d;

CREATE VIEW FinIncomeMast AS SELECT d.docID AS IMID, d.docExp AS IMDetails, d.docExp AS Notes, d.[number] AS Factor, '' AS CompanyName, (SELECT u.UserName FROM Users AS u WHERE u.ID = d.UserID) AS UserName, (SELECT c.cusName FROM cusPerslist AS c WHERE c.cusID = d.cusID) AS IMDTWhomTo, '' AS IMDTNumber, 0 AS IMPriceCurrency, d.docPri AS IMPriceAmount, d.docPri AS IMPriceConvetCurrency, d.docDat AS IMPriceDT, d.docExp AS IMPricePrice, '' AS IMPriceCurrencyName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS ASubTypeName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS GroupName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS Name FROM Income AS d;

CREATE VIEW FinFundMast_FinAccounts_ISVW AS SELECT d.docID AS ISV, d.docExp AS Notes, d.[number] AS Factor, '' AS CompanyName, (SELECT u.UserName FROM Users AS u WHERE u.ID = d.UserID) AS UserName, (SELECT c.cusName FROM cusPerslist AS c WHERE c.cusID = d.cusID) AS FMDTWhomTo, '' AS FMDTNumber, 0 AS FMPriceCurrency, d.docPri AS FMPriceAmount, d.docPri AS FMPriceConvetCurrency, d.docDat AS FMPriceDT, d.docExp AS FMPricePrice, '' AS FMPriceCurrencyName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS ASubTypeName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS GroupName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS Name FROM docFun AS d;

CREATE VIEW FinHarvestMast_FinAccounts_ISVW AS SELECT d.docID AS ISV, d.docExp AS Notes, d.[number] AS Factor, '' AS CompanyName, (SELECT u.UserName FROM Users AS u WHERE u.ID = d.UserID) AS UserName, (SELECT c.cusName FROM cusPerslist AS c WHERE c.cusID = d.cusID) AS HMDTWhomTo, '' AS HMDTNumber, 0 AS HMPriceCurrency, d.docPri AS HMPriceAmount, d.docPri AS HMPriceConvetCurrency, d.docDat AS HMPriceDT, d.docExp AS HMPricePrice, '' AS HMPriceCurrencyName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS ASubTypeName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS GroupName, CASE d.de WHEN 1 THEN 'نقد' WHEN 2 THEN 'کارتخوان' WHEN 3 THEN 'چک' WHEN 4 THEN 'حواله' ELSE '' END AS Name FROM docHar AS d;

-- invoices
ALTER TABLE Factors ADD COLUMN FactorType LONG;
ALTER TABLE Factors ADD COLUMN PersonID LONG;
ALTER TABLE Factors ADD COLUMN StoreID LONG;
ALTER TABLE Factors ADD COLUMN Discount NUMBER;
ALTER TABLE Factors ADD COLUMN Description MEMO;
ALTER TABLE Factors ADD COLUMN UserID LONG;

CREATE TABLE FactorRow (
    ID COUNTER CONSTRAINT PK PRIMARY KEY,
    FactorID LONG,
    FactorType LONG,
    ProductID LONG,
    Qty NUMBER,
    Price NUMBER,
    Discount NUMBER
);

-- products
ALTER TABLE Product ADD COLUMN GroupID LONG;
ALTER TABLE Product ADD COLUMN SubGroupID LONG;
ALTER TABLE Product ADD COLUMN UnitID LONG;
ALTER TABLE Product ADD COLUMN BuyPrice NUMBER;
ALTER TABLE Product ADD COLUMN SellPrice NUMBER;
ALTER TABLE Product ADD COLUMN Active YESNO;
ALTER TABLE Product ADD COLUMN Barcode TEXT(50);
ALTER TABLE Product ADD COLUMN Serial TEXT(50);
ALTER TABLE Product ADD COLUMN StoreID LONG;
ALTER TABLE Product ADD COLUMN Description MEMO;

-- Schema and seed data of the statements database that FileImport and Reports share.
-- Every table and column here is one the code reads or writes.

CREATE TABLE tblSettings (
    ID                  integer PRIMARY KEY AUTOINCREMENT,
    SettingName         varchar(100) NOT NULL,
    SettingValue        varchar(255),
    SettingDefaultValue varchar(255),
    IsDefault           integer DEFAULT 0
);

CREATE TABLE tblPortfolios (
    ID          integer PRIMARY KEY AUTOINCREMENT,
    Name        varchar(100),
    Description varchar(255),
    Notes       text,
    IsActive    integer DEFAULT 1,
    SortOrder   integer DEFAULT 0
);

CREATE TABLE tblCompany (
    ID                     integer PRIMARY KEY AUTOINCREMENT,
    PortfolioID            integer,
    Company                varchar(100),
    CompanyTableName       varchar(100),
    StockSymbol            varchar(20),
    FiscalYearEnd          varchar(20),
    SIC                    varchar(20),
    BusinessAddress        varchar(255),
    BusinessPhone          varchar(50),
    CIK                    varchar(20),
    Comments               text,
    IsPerformanceComplete  varchar(10),
    FairValueNumberOfYears varchar(10),
    FairValueDiscountRate  varchar(10),
    FairValueGrowth        varchar(10),
    SortOrder              varchar(10),
    IsActive               varchar(10),
    IsDefault              varchar(10),
    Name                   varchar(100),
    TickerSymbol           varchar(20),
    SICID                  integer,
    Description            varchar(255),
    Notes                  text
);

CREATE TABLE tblStatementType (
    ID   integer PRIMARY KEY,
    Name varchar(100)
);

CREATE TABLE tblFinancialTerm (
    ID              integer PRIMARY KEY AUTOINCREMENT,
    StatementTypeID integer,
    Name            varchar(100),
    Description     varchar(255),
    IsActive        integer DEFAULT 1,
    SortOrder       integer DEFAULT 0
);

CREATE TABLE tblFinancialTermInformation (
    ID          integer PRIMARY KEY AUTOINCREMENT,
    TermID      integer,
    Description text
);

CREATE TABLE tblRatio (
    ID             integer PRIMARY KEY AUTOINCREMENT,
    Name           varchar(100),
    Formula        varchar(255),
    Description    varchar(255),
    SortOrder      integer DEFAULT 0,
    IsDefaultRatio integer DEFAULT 0,
    IsActive       integer DEFAULT 1,
    IsDefault      integer DEFAULT 0
);

CREATE TABLE tblReport (
    ID             integer PRIMARY KEY,
    ParentReportID integer DEFAULT 0,
    Name           varchar(100),
    Description    varchar(255),
    IsDefault      integer DEFAULT 0,
    SortOrder      integer DEFAULT 0
);

CREATE TABLE tblIndustryAverage (
    ID            integer PRIMARY KEY AUTOINCREMENT,
    CompanyID     integer,
    RatioID       integer,
    IndustryValue real
);

CREATE TABLE tblPeriod (
    ID            integer PRIMARY KEY AUTOINCREMENT,
    PeriodTypeID  integer,
    CompanyID     integer,
    DataTableName varchar(100),
    ColumnName    varchar(20),
    Year          integer,
    Month         integer,
    Quarter       integer
);

CREATE TABLE luFinancialStatements (
    pkID     integer PRIMARY KEY,
    ID       integer,
    StmtName varchar(100)
);

CREATE TABLE luFinancialTerms (
    pkID              integer PRIMARY KEY,
    LUStatementTypeID integer,
    ValueName         varchar(100),
    isActive          integer DEFAULT 1,
    SortOrder         integer DEFAULT 0
);

CREATE TABLE tblLocalDataChanges (
    ID    integer PRIMARY KEY AUTOINCREMENT,
    query text
);

CREATE TABLE tblStatementData001 (
    ID        integer PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    TermID    integer NOT NULL,
    period001 VARCHAR(20),
    period002 VARCHAR(20)
);

CREATE TABLE tblStatementData002 (
    ID        integer PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    TermID    integer NOT NULL,
    period001 VARCHAR(20),
    period002 VARCHAR(20)
);

INSERT INTO tblSettings (SettingName, SettingValue, SettingDefaultValue, IsDefault) VALUES
    ('PROGRAM_PROG_CHK_OPEN', '', '', 1),
    ('PROGRAM_ARCHIVE_OPTION', '', '', 1),
    ('PROGRAM_ARCHIVE_LOC_DEFAULT', '', '', 1),
    ('PROGRAM_ARCHIVE_LOC', '', '', 1),
    ('PROGRAM_PROG_PORT_NAME', '', '', 1),
    ('PROGRAM_PROG_SHOW_QUICKSTART', '', '', 1),
    ('APPEARANCE_MENU_BUTTON_STYLE_BIG', '', '', 1),
    ('APPEARANCE_SCREEN_SIZE_MAX_ONSTART', '', '', 1),
    ('PRINTINGREPORTS_SHOW_PG_NUMBERS', '', '', 1),
    ('PRINTINGREPORTS_SHOW_PROG_NAME', '', '', 1),
    ('PRINTINGREPORTS_SHOW_REP_DATE', '', '', 1),
    ('PRINTINGREPORTS_SHOW_CUST_CAPTION', '', '', 1),
    ('PRINTINGREPORTS_CUST_CAPTION_TEXT', '', '', 1),
    ('LICENSE_LIC_ORIG_BASIC_NAME', '', '', 1),
    ('LICENSE_LIC_ORIG_BASIC_KEY', '', '', 1),
    ('LICENSE_LIC_ORIG_PRO_NAME', '', '', 1),
    ('LICENSE_LIC_ORIG_PRO_KEY', '', '', 1),
    ('ONFIRSTLOAD_ATTEMPTED', '', '', 1),
    ('ONFIRSTLOAD_IS_UPGRD_ATTEMPTED', '', '', 1),
    ('ONFIRSTLOAD_IS_VERS_FOUND', '', '', 1),
    ('ONFIRSTLOAD_UPGRD_RESULTS', '', '', 1),
    ('ONFIRSTLOAD_FINAL_CPY_RESULTS', '', '', 1),
    ('ScreenHorizFileImport', '887', '887', 1),
    ('ScreenVertFileImport', '582', '582', 1),
    ('ScreenHorizReports', '1057', '1057', 1),
    ('ScreenVertReports', '578', '578', 1),
    ('RunID', '0', '0', 1),
    ('IsBugReportingEnabled', 'False', 'False', 1),
    ('INIFileLocation', 'settings.ini', 'settings.ini', 1);

INSERT INTO tblPortfolios (ID, Name, Description, IsActive, SortOrder) VALUES
    (1, 'Sample Portfolio', 'Companies to analyze', 1, 1);

INSERT INTO tblCompany (ID, PortfolioID, Company, Name, CompanyTableName, TickerSymbol, FiscalYearEnd, IsActive, SortOrder) VALUES
    (1, 1, 'Acme Manufacturing', 'Acme Manufacturing', 'tblStatementData001', 'ACME', '12/31', '1', '1'),
    (2, 1, 'Blue River Foods', 'Blue River Foods', 'tblStatementData002', 'BRF', '12/31', '1', '2');

INSERT INTO tblStatementType (ID, Name) VALUES
    (1, 'Income Statement'),
    (2, 'Balance Sheet'),
    (3, 'Cash Flow Statement');

INSERT INTO tblFinancialTerm (ID, StatementTypeID, Name, Description, IsActive, SortOrder) VALUES
    (1, 1, 'Revenue', 'Sales of goods and services', 1, 1),
    (2, 1, 'Cost of Goods Sold', 'Direct cost of the goods sold', 1, 2),
    (3, 1, 'Net Income', 'Earnings after all expenses and taxes', 1, 3),
    (4, 2, 'Total Assets', 'Everything the company owns', 1, 4),
    (5, 2, 'Total Liabilities', 'Everything the company owes', 1, 5),
    (6, 2, 'Shareholders Equity', 'Assets less liabilities', 1, 6),
    (7, 3, 'Operating Cash Flow', 'Cash generated by operations', 1, 7),
    (8, 3, 'Capital Expenditures', 'Cash spent on long-term assets', 1, 8);

INSERT INTO tblFinancialTermInformation (TermID, Description) VALUES
    (1, 'Total amount earned from sales before any costs are taken out.'),
    (2, 'Materials and labour spent directly on the goods that were sold.'),
    (3, 'What is left of revenue after every expense, interest and tax.'),
    (4, 'The sum of current and long-term assets.'),
    (5, 'The sum of current and long-term obligations.'),
    (6, 'The owners'' residual claim on the assets.'),
    (7, 'Cash that the ordinary business brought in during the period.'),
    (8, 'Cash invested in property, plant and equipment.');

INSERT INTO tblRatio (ID, Name, Formula, Description, SortOrder, IsDefaultRatio, IsActive, IsDefault) VALUES
    (1, 'Gross Margin', '(F01-F02)/F01', 'Share of revenue left after the cost of goods sold', 1, 1, 1, 1),
    (2, 'Net Profit Margin', 'F03/F01', 'Share of revenue kept as net income', 2, 1, 1, 0),
    (3, 'Return on Assets', 'F03/F04', 'Net income earned on each unit of assets', 3, 1, 1, 0),
    (4, 'Debt to Equity', 'F05/F06', 'Liabilities carried for each unit of equity', 4, 1, 1, 0),
    (5, 'Free Cash Flow Margin', '(F07-F08)/F01', 'Operating cash flow less capital spending, per unit of revenue', 5, 1, 1, 0);

INSERT INTO tblIndustryAverage (CompanyID, RatioID, IndustryValue) VALUES
    (1, 1, 0.35);

INSERT INTO tblReport (ID, ParentReportID, Name, Description, IsDefault, SortOrder) VALUES
    (28, 0, 'Financial Statements', 'Financial statements over up to five periods', 0, 1),
    (29, 28, 'Income Statement', 'Income statement', 0, 1),
    (30, 28, 'Balance Sheet', 'Balance sheet', 0, 2),
    (31, 28, 'Cash Flow Statement', 'Cash flow statement', 0, 3),
    (32, 28, 'All Financial Statements', 'All financial statements', 0, 4),
    (33, 0, 'Variance', 'Financial statement variance over two periods', 0, 2),
    (34, 33, 'Income Statement Variance', 'Income statement variance', 0, 1),
    (35, 33, 'Balance Sheet Variance', 'Balance sheet variance', 0, 2),
    (36, 33, 'Cash Flow Variance', 'Cash flow statement variance', 0, 3),
    (37, 33, 'All Financial Statements Variance', 'All financial statements variance', 0, 4),
    (5, 0, 'Ratios', 'Ratios over up to five periods', 0, 3),
    (21, 5, 'Multiple Ratios', 'Selected ratios', 0, 1),
    (22, 5, 'All Ratios', 'All ratios', 0, 2),
    (43, 5, 'Multiple Ratios Chart', 'Selected ratios as a chart', 0, 3),
    (39, 0, 'Ratio Variance', 'Ratio variance over two periods', 0, 4),
    (38, 39, 'All Ratios Variance', 'All ratios variance', 0, 1),
    (4, 0, 'Company Comparison', 'Companies compared', 0, 5),
    (15, 4, 'Company Ratio Comparison', 'One ratio across companies', 0, 1),
    (44, 4, 'Company Ratio Comparison Chart', 'One ratio across companies as a chart', 0, 2),
    (16, 4, 'Company Ratio Variance', 'One ratio variance across companies', 0, 3),
    (17, 4, 'Company Financial Comparison', 'One term across companies', 0, 4),
    (45, 4, 'Company Financial Comparison Chart', 'One term across companies as a chart', 0, 5),
    (18, 4, 'Company Financial Variance Comparison', 'One term variance across companies', 0, 6),
    (7, 0, 'Industry Average', 'Ratios against the industry average', 0, 6),
    (40, 7, 'Industry Average Ratio', 'One ratio against the industry average', 0, 1),
    (42, 7, 'Industry Average Ratio Chart', 'One ratio against the industry average as a chart', 0, 2),
    (41, 7, 'Industry Average Ratio Variance', 'One ratio variance against the industry average', 0, 3),
    (8, 0, 'Definitions', 'Definitions of terms and ratios', 0, 7),
    (24, 8, 'All Financial Term Definitions', 'All financial term definitions', 0, 1),
    (26, 8, 'Financial Term Definitions', 'Selected financial term definitions', 0, 2),
    (23, 8, 'All Ratio Definitions', 'All ratio definitions', 0, 3),
    (25, 8, 'Ratio Definitions', 'Selected ratio definitions', 0, 4);

INSERT INTO tblPeriod (PeriodTypeID, CompanyID, DataTableName, ColumnName, Year, Quarter) VALUES
    (2, 1, 'tblStatementData001', 'period001', 2022, 4),
    (2, 1, 'tblStatementData001', 'period002', 2023, 4),
    (2, 2, 'tblStatementData002', 'period001', 2022, 4),
    (2, 2, 'tblStatementData002', 'period002', 2023, 4);

INSERT INTO tblStatementData001 (TermID, period001, period002) VALUES
    (1, '1000', '1200'), (2, '600', '690'), (3, '100', '150'), (4, '2000', '2200'),
    (5, '800', '900'), (6, '1200', '1300'), (7, '180', '210'), (8, '60', '70');

INSERT INTO tblStatementData002 (TermID, period001, period002) VALUES
    (1, '500', '550'), (2, '350', '370'), (3, '40', '45'), (4, '900', '950'),
    (5, '450', '460'), (6, '450', '490'), (7, '70', '80'), (8, '30', '25');

INSERT INTO luFinancialStatements (pkID, ID, StmtName) VALUES
    (1, 1, 'Income Statement'),
    (2, 2, 'Balance Sheet'),
    (3, 3, 'Cash Flow Statement');

INSERT INTO luFinancialTerms (pkID, LUStatementTypeID, ValueName, isActive, SortOrder) VALUES
    (1, 1, 'Revenue', 1, 1),
    (2, 1, 'Net Income', 1, 2),
    (3, 2, 'Total Assets', 1, 3),
    (4, 3, 'Operating Cash Flow', 1, 4);

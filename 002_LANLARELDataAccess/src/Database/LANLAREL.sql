-- LANLAREL database schema, in SQL that SQLite runs (the SQL Server stand-in's store), with SQL
-- Server type names. Make a profile's database with: sqlite3 LANLAREL.db < LANLAREL.sql
-- Identity keys are INTEGER PRIMARY KEY; dates are text 'yyyy-MM-dd HH:mm:ss'.

CREATE TABLE UserGroup (
    group_id INTEGER PRIMARY KEY,
    group_name nvarchar(50) NOT NULL,
    menu nvarchar(4000) NULL,
    dag nvarchar(4000) NULL
);

CREATE TABLE User (
    user_id INTEGER PRIMARY KEY,
    user_name nvarchar(50) NULL,
    user_account_name nvarchar(50) NOT NULL,
    user_password nvarchar(50) NOT NULL,
    group_id int NULL REFERENCES UserGroup (group_id)
);

CREATE TABLE Company (
    comp_id INTEGER PRIMARY KEY,
    comp_name nvarchar(100) NOT NULL,
    del bit NOT NULL DEFAULT 0,
    insr_by nvarchar(50) NULL,
    insr_date datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
    updt_by nvarchar(50) NULL,
    updt_date datetime NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE tblCompGroup (
    group_Id INTEGER PRIMARY KEY,
    comp_id int NOT NULL REFERENCES Company (comp_id),
    group_Name nvarchar(100) NULL
);

CREATE TABLE Organization (
    head1 nvarchar(100) NULL
);

CREATE TABLE Product (
    prod_id INTEGER PRIMARY KEY,
    prod_code nvarchar(20) NULL,
    prod_name nvarchar(100) NOT NULL,
    comp_id int NOT NULL REFERENCES Company (comp_id),
    group_Id int NOT NULL REFERENCES tblCompGroup (group_Id),
    tprice decimal(18,2) NOT NULL DEFAULT 0
);

-- Stock movements: only the columns that sp_ssr_prod reads.
CREATE TABLE InvoiceLine (inv_no INTEGER PRIMARY KEY, inv_date datetime NOT NULL);
CREATE TABLE InvoiceDetail (det_id INTEGER PRIMARY KEY, inv_no int NOT NULL REFERENCES InvoiceLine (inv_no), prod_id int NOT NULL, sale_qty int NOT NULL, return_qty int NULL, bonus_qty int NULL, bonus_return int NULL);
CREATE TABLE PurchaseLine (pur_id INTEGER PRIMARY KEY, pur_date datetime NOT NULL);
CREATE TABLE PurchaseDetail (det_id INTEGER PRIMARY KEY, pur_id int NOT NULL REFERENCES PurchaseLine (pur_id), prod_id int NOT NULL, qty int NOT NULL, bonus int NULL);
CREATE TABLE PurchaseLineReturn (ret_id INTEGER PRIMARY KEY, ret_date datetime NOT NULL);
CREATE TABLE PurchaseDetailReturn (det_id INTEGER PRIMARY KEY, ret_id int NOT NULL REFERENCES PurchaseLineReturn (ret_id), prod_id int NOT NULL, qty int NOT NULL, bonus int NULL);
CREATE TABLE AvailabilityLine (id INTEGER PRIMARY KEY, date datetime NOT NULL);
CREATE TABLE AvailabilityDetail (id INTEGER PRIMARY KEY, det_id int NOT NULL REFERENCES AvailabilityLine (id), prod_id int NOT NULL, qty int NOT NULL, rqty int NULL, bonus int NULL, rbonus int NULL);
CREATE TABLE TransferInLine (tr_id INTEGER PRIMARY KEY, tr_date datetime NOT NULL);
CREATE TABLE TransferInDetail (det_id INTEGER PRIMARY KEY, tr_id int NOT NULL REFERENCES TransferInLine (tr_id), prod_id int NOT NULL, qty int NOT NULL);
CREATE TABLE TransferOutLine (tr_id INTEGER PRIMARY KEY, tr_date datetime NOT NULL);
CREATE TABLE TransferOutDetail (det_id INTEGER PRIMARY KEY, tr_id int NOT NULL REFERENCES TransferOutLine (tr_id), prod_id int NOT NULL, qty int NOT NULL);

-- Stored procedures: the stand-in runs the definition kept under the procedure's name, with the
-- caller's parameters bound by name.
CREATE TABLE procedures (
    name nvarchar(128) PRIMARY KEY,
    definition text NOT NULL
);

-- The distributor's organisation row; name is its first heading.
INSERT INTO procedures (name, definition) VALUES ('sprptorg', 'SELECT head1 AS name FROM Organization LIMIT 1');

-- Stock and sales report: one row per product of the companies in @compId and the groups in
-- @groupId (comma lists; @groupId '-1' is all groups). Quantities are summed between @startDate
-- and the end of @endDate's day; OpStock is the net of all movements before @startDate and stock
-- is OpStock plus the period's net. @gstInd and @mgrName select nothing here.
INSERT INTO procedures (name, definition) VALUES ('sp_ssr_prod', '
WITH movement AS (
    SELECT l.inv_date AS dt, d.prod_id, d.sale_qty AS s, IFNULL(d.return_qty, 0) AS sr, IFNULL(d.bonus_qty, 0) AS sb, IFNULL(d.bonus_return, 0) AS srb,
           0 AS p, 0 AS pr, 0 AS pb, 0 AS prb, 0 AS aby, 0 AS tr
    FROM InvoiceDetail d JOIN InvoiceLine l ON l.inv_no = d.inv_no
    UNION ALL
    SELECT l.pur_date, d.prod_id, 0, 0, 0, 0, d.qty, 0, IFNULL(d.bonus, 0), 0, 0, 0
    FROM PurchaseDetail d JOIN PurchaseLine l ON l.pur_id = d.pur_id
    UNION ALL
    SELECT l.ret_date, d.prod_id, 0, 0, 0, 0, 0, d.qty, 0, IFNULL(d.bonus, 0), 0, 0
    FROM PurchaseDetailReturn d JOIN PurchaseLineReturn l ON l.ret_id = d.ret_id
    UNION ALL
    SELECT l.date, d.prod_id, 0, 0, 0, 0, 0, 0, 0, 0, d.qty - IFNULL(d.rqty, 0) + IFNULL(d.bonus, 0) - IFNULL(d.rbonus, 0), 0
    FROM AvailabilityDetail d JOIN AvailabilityLine l ON l.id = d.det_id
    UNION ALL
    SELECT l.tr_date, d.prod_id, 0, 0, 0, 0, 0, 0, 0, 0, 0, d.qty
    FROM TransferInDetail d JOIN TransferInLine l ON l.tr_id = d.tr_id
    UNION ALL
    SELECT l.tr_date, d.prod_id, 0, 0, 0, 0, 0, 0, 0, 0, 0, -d.qty
    FROM TransferOutDetail d JOIN TransferOutLine l ON l.tr_id = d.tr_id
),
net AS (
    SELECT m.*, (m.p - m.pr + m.pb - m.prb) - (m.s - m.sr + m.sb - m.srb) - m.aby + m.tr AS qty,
           CASE WHEN m.dt >= @startDate THEN 1 ELSE 0 END AS inPeriod
    FROM movement m
    WHERE m.dt < date(@endDate, ''+1 day'')
)
SELECT prod.prod_code AS Code, prod.prod_name AS name, g.group_Name, prod.tprice,
       IFNULL(SUM(n.qty * (1 - n.inPeriod)), 0) AS OpStock,
       IFNULL(SUM(n.s * n.inPeriod), 0) AS s, IFNULL(SUM(n.sr * n.inPeriod), 0) AS sr,
       IFNULL(SUM(n.sb * n.inPeriod), 0) AS sb, IFNULL(SUM(n.srb * n.inPeriod), 0) AS srb,
       IFNULL(SUM(n.p * n.inPeriod), 0) AS p, IFNULL(SUM(n.pr * n.inPeriod), 0) AS pr,
       IFNULL(SUM(n.pb * n.inPeriod), 0) AS pb, IFNULL(SUM(n.prb * n.inPeriod), 0) AS prb,
       IFNULL(SUM(n.aby * n.inPeriod), 0) AS aby, IFNULL(SUM(n.tr * n.inPeriod), 0) AS NetTr,
       IFNULL(SUM(n.qty), 0) AS stock
FROM Product prod
JOIN tblCompGroup g ON g.group_Id = prod.group_Id
LEFT JOIN net n ON n.prod_id = prod.prod_id
WHERE '','' || REPLACE(@compId, '' '', '''') || '','' LIKE ''%,'' || prod.comp_id || '',%''
  AND (@groupId = ''-1'' OR '','' || REPLACE(@groupId, '' '', '''') || '','' LIKE ''%,'' || prod.group_Id || '',%'')
GROUP BY prod.prod_id, prod.prod_code, prod.prod_name, g.group_Name, prod.tprice
ORDER BY g.group_Name, prod.prod_name');

-- Report tables the GST summary screen fills before printing (frmTaxClubbingLocCen.InsData),
-- in the order of its positional insert; TcbCess is added by the program (85-program-updates).

CREATE TABLE rTaxClubLC (
  CompId VARCHAR(100) NULL,
  TcbFromDate DATETIME NULL,
  TcbToDate DATETIME NULL,
  TcbSlNo VARCHAR(10) NULL,
  TcbSr BIGINT NULL,
  TcbTaxName VARCHAR(100) NULL,
  TcbTaxableAmt DECIMAL(12,2) NULL,
  TcbSgstAmt DECIMAL(12,2) NULL,
  TcbCgstAmt DECIMAL(12,2) NULL,
  TcbIgstAmt DECIMAL(12,2) NULL,
  TcbTaxTotal DECIMAL(12,2) NULL
);

-- Report tables the annexure screens fill before printing (frmUkAnnIA, frmUkAnn2 and
-- frmUKAnn2B: rUkAnn2; frmUkAnn3: rUkAnn3; frmUkAnn17C: rUkAnn17C), in the order of their
-- positional inserts.
CREATE TABLE rUkAnn2 (
  CompId VARCHAR(100) NULL,
  InvoiceNo VARCHAR(100) NULL,
  InvoiceDate DATETIME NULL,
  Amount DECIMAL(18,2) NULL,
  TaxPer DECIMAL(18,2) NULL,
  Tax DECIMAL(18,2) NULL,
  Tin VARCHAR(100) NULL,
  FromDate DATETIME NULL,
  ToDate DATETIME NULL
);

CREATE TABLE rUkAnn3 (
  CompId VARCHAR(100) NULL,
  InvoiceNo VARCHAR(100) NULL,
  InvoiceDate DATETIME NULL,
  Amount DECIMAL(18,2) NULL,
  TaxPer DECIMAL(18,2) NULL,
  Tax DECIMAL(18,2) NULL,
  Tin VARCHAR(100) NULL,
  FromDate DATETIME NULL,
  ToDate DATETIME NULL,
  LdgCode VARCHAR(100) NULL
);

CREATE TABLE rUkAnn17C (
  CompId VARCHAR(100) NULL,
  LdgCode VARCHAR(100) NULL,
  PoNo VARCHAR(100) NULL,
  PoDate DATETIME NULL,
  InvoiceNo VARCHAR(100) NULL,
  InvoiceDate DATETIME NULL,
  RecDate DATETIME NULL,
  Goods VARCHAR(100) NULL,
  Purpose VARCHAR(100) NULL,
  Amount DECIMAL(18,2) NULL,
  Tax DECIMAL(18,2) NULL,
  Other DECIMAL(18,2) NULL,
  SaleAmt DECIMAL(18,2) NULL,
  FromDate DATETIME NULL,
  ToDate DATETIME NULL
);

-- frmDateWiseSaleExciseMfg1.InsData: one row a bill (carton and label quantities, amounts and
-- excise), in the order of its positional insert.
CREATE TABLE rDateWiseSaleExciseMfg1 (
  CompId VARCHAR(100) NULL,
  FnYrCode VARCHAR(100) NULL,
  InvoiceNo VARCHAR(100) NULL,
  CartonQty DECIMAL(18,2) NULL,
  CartonAmt DECIMAL(18,2) NULL,
  LableQty DECIMAL(18,2) NULL,
  LableAmt DECIMAL(18,2) NULL,
  TotalAmt DECIMAL(18,2) NULL,
  CartonExcise DECIMAL(18,2) NULL,
  LableExcise DECIMAL(18,2) NULL,
  TotalExcise DECIMAL(18,2) NULL,
  Other DECIMAL(18,2) NULL,
  FromDate DATETIME NULL,
  ToDate DATETIME NULL
);

-- frmPurchaseReportBLLPL.ForIns: the bills of the detail view, in the order of its insert.
CREATE TABLE rBLLPLdetail (
  CompId VARCHAR(100) NULL,
  RecNo VARCHAR(100) NULL,
  BillNo VARCHAR(100) NULL,
  BillDate DATETIME NULL,
  BL DECIMAL(18,2) NULL,
  LPL DECIMAL(18,2) NULL,
  Amt DECIMAL(18,2) NULL,
  MomentFee DECIMAL(18,2) NULL,
  DateFrom DATETIME NULL,
  DateTo DATETIME NULL
);

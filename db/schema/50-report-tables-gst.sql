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


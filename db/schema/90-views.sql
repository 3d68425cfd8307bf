-- Views the code and the report selection formulas read. Joins follow the code's own:
-- mLedger.AcgCode = mAcGroup.AcgCode, mLedger.SttCode = mState.SttCode, mLedger.PlcCode =
-- mPlace.PlcCode, mLedger.TptCode = mTransporter.TptCode, mProduct.PtyCode = mProductType.PtyCode.
-- (Loaded after 85-program-updates.sql, so mLedger.* holds the columns the program adds.)

CREATE VIEW V_ParMas AS
SELECT mLedger.*, mAcGroup.GroupName, mAcGroup.UnderGroup, mState.State, mState.SttNo,
       mPlace.Place, mTransporter.Transporter
FROM mLedger
LEFT JOIN mAcGroup ON mLedger.AcgCode = mAcGroup.AcgCode
LEFT JOIN mState ON mLedger.SttCode = mState.SttCode
LEFT JOIN mPlace ON mLedger.PlcCode = mPlace.PlcCode
LEFT JOIN mTransporter ON mLedger.TptCode = mTransporter.TptCode;

CREATE VIEW V_Led AS
SELECT mLedger.*, mAcGroup.GroupName, mAcGroup.UnderGroup, mTransporter.Transporter
FROM mLedger
LEFT JOIN mAcGroup ON mLedger.AcgCode = mAcGroup.AcgCode
LEFT JOIN mTransporter ON mLedger.TptCode = mTransporter.TptCode;

CREATE VIEW V_ProMas AS
SELECT mProduct.*, mCompanyMkt.CompanyMkt, mProductType.ProductType, mTax.TaxName
FROM mProduct
LEFT JOIN mCompanyMkt ON mProduct.CompMkt = mCompanyMkt.ComMktCode
LEFT JOIN mProductType ON mProduct.PtyCode = mProductType.PtyCode
LEFT JOIN mTax ON mProduct.TaxCode = mTax.TaxCode;

-- frmSale's product search when negative stock is sold: every product with its stock balance.
CREATE VIEW V_ProductLedgerNeg AS
SELECT mProduct.CompId, mCompanyMkt.CompanyMkt, mProduct.Product, mProduct.PackSize,
       IFNULL(SUM(tProductLedger.PrdlPurQty), 0) - IFNULL(SUM(tProductLedger.PrdlSaleQty), 0) AS bal,
       mUnit.Unit, mProduct.QtyBox, mProduct.PrdCode, mProduct.PrdStatus
FROM mProduct
LEFT JOIN mCompanyMkt ON mProduct.CompMkt = mCompanyMkt.ComMktCode
LEFT JOIN mUnit ON mProduct.UntCode = mUnit.UntCode
LEFT JOIN tProductLedger ON tProductLedger.PrdlPrdCode = mProduct.PrdCode
GROUP BY mProduct.CompId, mCompanyMkt.CompanyMkt, mProduct.Product, mProduct.PackSize, mUnit.Unit, mProduct.QtyBox, mProduct.PrdCode, mProduct.PrdStatus;

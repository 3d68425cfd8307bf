-- Views the code and the report selection formulas read. Joins follow the code's own:
-- mLedger.AcgCode = mAcGroup.AcgCode, mLedger.SttCode = mState.SttCode, mLedger.PlcCode =
-- mPlace.PlcCode, mLedger.TptCode = mTransporter.TptCode, mProduct.PtyCode = mProductType.PtyCode.
-- (Loaded after 85-program-updates.sql, so mLedger.* holds the columns the program adds.)

CREATE VIEW V_ParMas AS
SELECT mLedger.*, mAcGroup.GroupName, mAcGroup.UnderGroup, mState.State, mState.SttNo,
       mPlace.Place, mTransporter.Transporter, mDistrict.District
FROM mLedger
LEFT JOIN mAcGroup ON mLedger.AcgCode = mAcGroup.AcgCode
LEFT JOIN mState ON mLedger.SttCode = mState.SttCode
LEFT JOIN mPlace ON mLedger.PlcCode = mPlace.PlcCode
LEFT JOIN mTransporter ON mLedger.TptCode = mTransporter.TptCode
LEFT JOIN mDistrict ON mLedger.DstCode = mDistrict.DstCode;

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

-- Voucher prints (RptVouchers, frmVoucherEntry): one row a voucher line, with the voucher's
-- head and both ledgers' names; a voucher without lines still gives its head row.

CREATE OR REPLACE VIEW V_RecRep AS
SELECT h.CompId, h.FnYrCode, h.RecSno, h.RecNo, h.RecDate, h.RecLdgCode, h.RecAmount, h.RecNarration, h.RecChNo, h.RecChDate, h.VouManNo, h.RecCancel, hp.Party AS HeadParty, d.RecSr, d.RecType, d.RecLdgCode AS DetLdgCode, d.RecAmount AS DetAmount, dp.Party
FROM vReceipt h
LEFT JOIN V_ParMas hp ON hp.LdgCode = h.RecLdgCode
LEFT JOIN vRecDetail d ON d.RecNo = h.RecNo AND d.CompId = h.CompId AND d.FnYrCode = h.FnYrCode
LEFT JOIN V_ParMas dp ON dp.LdgCode = d.RecLdgCode;

CREATE OR REPLACE VIEW V_PayRep AS
SELECT h.CompId, h.FnYrCode, h.PaySno, h.PayNo, h.PayDate, h.PayLdgCode, h.PayAmount, h.PayNarration, h.PayChNo, h.PayChDate, h.VouManNo, h.PayCancel, hp.Party AS HeadParty, d.PaySr, d.PayType, d.PayLdgCode AS DetLdgCode, d.PayAmount AS DetAmount, dp.Party
FROM vPayment h
LEFT JOIN V_ParMas hp ON hp.LdgCode = h.PayLdgCode
LEFT JOIN vPayDetail d ON d.PayNo = h.PayNo AND d.CompId = h.CompId AND d.FnYrCode = h.FnYrCode
LEFT JOIN V_ParMas dp ON dp.LdgCode = d.PayLdgCode;

CREATE OR REPLACE VIEW V_ConRep AS
SELECT h.CompId, h.FnYrCode, h.ConSno, h.ConNo, h.ConDate, h.ConLdgCode, h.ConAmount, h.ConNarration, h.ConChNo, h.ConChDate, h.VouManNo, h.ConCancel, hp.Party AS HeadParty, d.ConSr, d.ConType, d.ConLdgCode AS DetLdgCode, d.ConAmount AS DetAmount, dp.Party
FROM vContra h
LEFT JOIN V_ParMas hp ON hp.LdgCode = h.ConLdgCode
LEFT JOIN vConDetail d ON d.ConNo = h.ConNo AND d.CompId = h.CompId AND d.FnYrCode = h.FnYrCode
LEFT JOIN V_ParMas dp ON dp.LdgCode = d.ConLdgCode;

CREATE OR REPLACE VIEW V_JorRep AS
SELECT h.CompId, h.FnYrCode, h.JorSno, h.JorNo, h.JorDate, h.JorLdgCode, h.JorAmount, h.JorNarration, h.VouManNo, h.JorCancel, hp.Party AS HeadParty, d.JorSr, d.JorType, d.JorLdgCode AS DetLdgCode, d.JorAmount AS DetAmount, dp.Party
FROM vJournal h
LEFT JOIN V_ParMas hp ON hp.LdgCode = h.JorLdgCode
LEFT JOIN vJorDetail d ON d.JorNo = h.JorNo AND d.CompId = h.CompId AND d.FnYrCode = h.FnYrCode
LEFT JOIN V_ParMas dp ON dp.LdgCode = d.JorLdgCode;

CREATE OR REPLACE VIEW V_DbnRep AS
SELECT h.CompId, h.FnYrCode, h.DnSno, h.DnNo, h.DnDate, h.DnLdgCode, h.DnAmount, h.DnNarration, h.VouManNo, h.DnCancel, hp.Party AS HeadParty, d.DnSr, d.DnType, d.DnLdgCode AS DetLdgCode, d.DnAmount AS DetAmount, dp.Party
FROM vDebitNote h
LEFT JOIN V_ParMas hp ON hp.LdgCode = h.DnLdgCode
LEFT JOIN vDrNoteDetail d ON d.DnNo = h.DnNo AND d.CompId = h.CompId AND d.FnYrCode = h.FnYrCode
LEFT JOIN V_ParMas dp ON dp.LdgCode = d.DnLdgCode;

CREATE OR REPLACE VIEW V_CnRep AS
SELECT h.CompId, h.FnYrCode, h.CnSno, h.CnNo, h.CnDate, h.CnLdgCode, h.CnAmount, h.CnNarration, h.VouManNo, h.CnCancel, hp.Party AS HeadParty, d.CnSr, d.CnType, d.CnLdgCode AS DetLdgCode, d.CnAmount AS DetAmount, dp.Party
FROM vCreditNote h
LEFT JOIN V_ParMas hp ON hp.LdgCode = h.CnLdgCode
LEFT JOIN vCrNoteDetail d ON d.CnNo = h.CnNo AND d.CompId = h.CompId AND d.FnYrCode = h.FnYrCode
LEFT JOIN V_ParMas dp ON dp.LdgCode = d.CnLdgCode;

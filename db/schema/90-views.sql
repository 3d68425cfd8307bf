-- Views the code and the report selection formulas read. Joins follow the code's own:
-- mLedger.AcgCode = mAcGroup.AcgCode, mLedger.SttCode = mState.SttCode, mLedger.PlcCode =
-- mPlace.PlcCode, mLedger.TptCode = mTransporter.TptCode, mProduct.PtyCode = mProductType.PtyCode,
-- mProduct.CatCode = mCategory.CatCode.
-- (Loaded after 85-program-updates.sql, so mLedger.* holds the columns the program adds.)

-- V_ParMas: every column of mLedger (as 85-program-updates.sql leaves it) but AcgCode, which the
-- registers and balance sheet join it with mAcGroup by GroupName and ask for AcgCode unqualified.
CREATE VIEW V_ParMas AS
SELECT mLedger.CompID, mLedger.LdgCode, mLedger.Party, mLedger.PrintAs, mLedger.Address,
       mLedger.CntCode, mLedger.SttCode, mLedger.Pin, mLedger.DstCode, mLedger.PlcCode,
       mLedger.Phone, mLedger.Fax, mLedger.Email, mLedger.Web, mLedger.ConPerson, mLedger.Mobile,
       mLedger.Designation, mLedger.ConEMail, mLedger.ConPerson2, mLedger.Mobile2, mLedger.Tin,
       mLedger.Cst, mLedger.Pan, mLedger.ServiceTax, mLedger.DLNo, mLedger.CrLimit, mLedger.CrDays,
       mLedger.FollowUp, mLedger.BalanceType, mLedger.SaleRate, mLedger.TptCode, mLedger.Category,
       mLedger.BnkCode, mLedger.Branch, mLedger.BankAdd, mLedger.IFSCCode, mLedger.BankAcNo,
       mLedger.DelName, mLedger.DelAdd, mLedger.DelAdd2, mLedger.DelPhoneNo, mLedger.Address2,
       mLedger.Address3, mLedger.TinHeading, mLedger.TinDate, mLedger.CstHeading, mLedger.CstDate,
       mLedger.DlExpiry, mLedger.DLNo2, mLedger.Dl2expiry, mLedger.CrDaysForInt,
       mLedger.InterestPer, mLedger.cdMonday, mLedger.cdTuesday, mLedger.cdWednesday,
       mLedger.cdThursday, mLedger.cdFriday, mLedger.cdSaturday, mLedger.cdSunday, mLedger.MR,
       mLedger.Route, mLedger.Area, mLedger.PartyBillingType, mLedger.TptType, mLedger.EngineNo,
       mLedger.ChasisNo, mLedger.PanNo, mLedger.InsuranceNo, mLedger.InsuranceCo,
       mLedger.InsuValidUpto, mLedger.BillDiscPer, mLedger.CreditBills, mLedger.PPDBillPer,
       mLedger.PPDQtrPer, mLedger.QTDBillPer, mLedger.QTDQtrPer, mLedger.CODBillDay,
       mLedger.CODQtrPer, mLedger.CalcType, mLedger.VehType, mLedger.VehSize, mLedger.UnionName,
       mLedger.UnionAddress, mLedger.UnionAddress2, mLedger.UnionChairmanName,
       mLedger.UnionChairmanMobile, mLedger.UnionExecutiveName, mLedger.UnionExecutiveMobile,
       mLedger.UnionOfficePhoneNo, mLedger.UnionRegdNo, mLedger.BehtiWebsiteLink, mLedger.BehtiId,
       mLedger.BehtiPass, mLedger.DriverLicenseNo, mLedger.DriverLicenseValidUpto, mLedger.VehMake,
       mLedger.VehPermitNo, mLedger.VehPerIssuedFrom, mLedger.VehPerValidUpto, mLedger.LedgView,
       mLedger.StIssueRate, mLedger.ShortNameCode, mLedger.GSTNo, mLedger.ExciseRegNo,
       mLedger.LdgDateOfBirth, mLedger.LdgDateOfMarriage, mLedger.DelvGstNo, mLedger.DelvState,
       mLedger.LdgGstType, mLedger.LdgAadharNo, mLedger.VehPerValidFrom,
       mLedger.VehPerValidInStates, mLedger.VehModel, mLedger.LdgStatus, mLedger.TdsType,
       mLedger.VehFitnessCertNo, mLedger.VehFitnessValidUpto, mAcGroup.GroupName, mAcGroup.UnderGroup, mState.State, mState.SttNo,
       mPlace.Place, mTransporter.Transporter, mDistrict.District
FROM mLedger
LEFT JOIN mAcGroup ON mLedger.AcgCode = mAcGroup.AcgCode
LEFT JOIN mState ON mLedger.SttCode = mState.SttCode
LEFT JOIN mPlace ON mLedger.PlcCode = mPlace.PlcCode
LEFT JOIN mTransporter ON mLedger.TptCode = mTransporter.TptCode
LEFT JOIN mDistrict ON mLedger.DstCode = mDistrict.DstCode;

-- frmLedger reads V_Led by position (Select * … Rows[0][0..50]: code, party, print-as, group,
-- address, country, state, pin, district, place, …) and hides its grid's first column (the code),
-- so those 51 columns come first, in that order, names where the screen shows names; the rest
-- of mLedger follows (listed: a column added to mLedger must be added here too).
CREATE VIEW V_Led AS
-- frmLedger opens a saved ledger by position (0-103, frmLedger.LoadAndLookups.cs), then by name
SELECT mLedger.LdgCode, mLedger.Party, mLedger.PrintAs, mAcGroup.GroupName, mLedger.Address,
       mCountry.Country, mState.State, mLedger.Pin, mDistrict.District, mPlace.Place, mLedger.Phone,
       mLedger.Fax, mLedger.Email, mLedger.Web, mLedger.ConPerson, mLedger.Mobile,
       mLedger.Designation, mLedger.ConEMail, mLedger.ConPerson2, mLedger.Mobile2, mLedger.Tin,
       mLedger.Cst, mLedger.Pan, mLedger.ServiceTax, mLedger.DLNo, mLedger.CrLimit, mLedger.CrDays,
       mLedger.FollowUp, mLedger.BalanceType, mLedger.SaleRate, mTransporter.Transporter,
       mLedger.Category, mBanks.Bank, mLedger.Branch, mLedger.BankAdd, mLedger.IFSCCode,
       mLedger.DelName, mLedger.DelAdd, mLedger.DelAdd2, mLedger.DelPhoneNo, mMR.Party AS MR,
       mRoute.Route, mArea.Area, mLedger.Address2, mLedger.Address3, mLedger.TptType,
       mLedger.DLNo2, mLedger.CrDaysForInt, mLedger.InterestPer, mLedger.BankAcNo, mLedger.EngineNo,
       mLedger.ChasisNo, mLedger.PanNo, mLedger.InsuranceNo, mLedger.InsuranceCo, mLedger.InsuValidUpto,
       mLedger.BillDiscPer, mLedger.CreditBills, mLedger.PPDBillPer, mLedger.PPDQtrPer,
       mLedger.QTDBillPer, mLedger.QTDQtrPer, mLedger.CODBillDay, mLedger.CODQtrPer,
       mLedger.CompID, mLedger.AcgCode, mLedger.CntCode, mLedger.SttCode, mLedger.DstCode,
       mLedger.PlcCode, mLedger.TptCode, mLedger.CalcType, mLedger.BnkCode,
       mLedger.VehType, mLedger.VehSize, mLedger.UnionName, mLedger.UnionAddress,
       mLedger.UnionAddress2, mLedger.UnionChairmanName, mLedger.UnionChairmanMobile,
       mLedger.UnionExecutiveName, mLedger.UnionExecutiveMobile, mLedger.UnionOfficePhoneNo,
       mLedger.UnionRegdNo, mLedger.BehtiWebsiteLink, mLedger.BehtiId, mLedger.BehtiPass,
       mLedger.DriverLicenseNo, mLedger.TinDate, mLedger.CstDate, mLedger.DlExpiry, mLedger.Dl2expiry,
       mLedger.TinHeading, mLedger.CstHeading, mLedger.DriverLicenseValidUpto, mLedger.VehMake,
       mLedger.VehPermitNo, mLedger.VehPerIssuedFrom, mLedger.VehPerValidUpto, mLedger.LedgView,
       mLedger.StIssueRate, mLedger.ShortNameCode, mLedger.GSTNo, mLedger.ExciseRegNo,
       mLedger.LdgDateOfBirth, mLedger.LdgDateOfMarriage, mLedger.DelvGstNo, mLedger.DelvState,
       mLedger.LdgGstType, mLedger.LdgAadharNo, mLedger.VehPerValidFrom,
       mLedger.VehPerValidInStates, mLedger.VehModel, mLedger.LdgStatus, mLedger.TdsType,
       mLedger.VehFitnessCertNo, mLedger.VehFitnessValidUpto, mLedger.cdMonday,
       mLedger.cdTuesday, mLedger.cdWednesday, mLedger.cdThursday, mLedger.cdFriday,
       mLedger.cdSaturday, mLedger.cdSunday, mLedger.PartyBillingType, mAcGroup.UnderGroup
FROM mLedger
LEFT JOIN mAcGroup ON mLedger.AcgCode = mAcGroup.AcgCode
LEFT JOIN mCountry ON mLedger.CntCode = mCountry.CntCode
LEFT JOIN mState ON mLedger.SttCode = mState.SttCode
LEFT JOIN mDistrict ON mLedger.DstCode = mDistrict.DstCode
LEFT JOIN mPlace ON mLedger.PlcCode = mPlace.PlcCode
LEFT JOIN mTransporter ON mLedger.TptCode = mTransporter.TptCode
LEFT JOIN mBanks ON mLedger.BnkCode = mBanks.BnkCode
LEFT JOIN mLedger mMR ON mLedger.MR = mMR.LdgCode
LEFT JOIN mRoute ON mLedger.Route = mRoute.RutCode
LEFT JOIN mArea ON mLedger.Area = mArea.AreCode;

-- V_ProMas: the product with the names of its codes. Unit and HsnName are mUnit's and mHsn's (the
-- code joins mProduct.UntCode = mUnit.UntCode and mProduct.HsnCode = mHsn.HsnCode and reads them
-- unqualified), and the stock screens read both, with RackNo, from this view. The product master
-- (fillProductDetailforModify) reads columns 1 to 45 by position, so their order is its order:
-- unit, type, company, category, purchase tax and excise as names, sale tax, sale excise and the
-- second unit as codes; column 39 it does not read. The other columns follow, read by name.
CREATE VIEW V_ProMas AS
SELECT mProduct.CompId, mProduct.PrdCode, mProduct.ProdUsrCode, mProduct.Product, mProduct.PackSize,
       mUnit.Unit, mProductType.ProductType, mProduct.Generic, mCompanyMkt.CompanyMkt,
       mProduct.CompMfg, mCategory.Category, mTax.TaxName, mProduct.TaxOn, mProduct.TaxMrpType,
       mExcise.ExciseName, mProduct.ExciseOn, mProduct.ExciseMrpType, mProduct.PurcRate,
       mProduct.SaleRate, mProduct.MRP, mProduct.MinQty, mProduct.MaxQty, mProduct.RackNo,
       mProduct.QtyBox, mProduct.QtyCase, mProduct.TaxCodeS, mProduct.TaxOnS, mProduct.TaxMrpTypeS,
       mProduct.ExcCodeS, mProduct.ExciseOnS, mProduct.ExciseMrpTypeS, mProduct.UntCode2,
       mProduct.ProductMode, mProduct.Division, mProduct.MinMarginPer, mProduct.Schedule,
       mProduct.Narcotic, mProduct.BLLPL, mProduct.MomentFee, mProduct.Cost, mProduct.ReorderQty,
       mProduct.SerialNo, mProduct.Tarrif, mHsn.HsnName, mProduct.ShelfLife, mProduct.PrdStatus,
       mProduct.CatCode, mProduct.PtyCode, mProduct.TaxCode, mProduct.UntCode, mProduct.CompMkt,
       mProduct.ExcCode, mProduct.HsnCode, mProduct.BUNDLE, mProduct.MMM
FROM mProduct
LEFT JOIN mCompanyMkt ON mProduct.CompMkt = mCompanyMkt.ComMktCode
LEFT JOIN mProductType ON mProduct.PtyCode = mProductType.PtyCode
LEFT JOIN mTax ON mProduct.TaxCode = mTax.TaxCode
LEFT JOIN mCategory ON mProduct.CatCode = mCategory.CatCode
LEFT JOIN mExcise ON mProduct.ExcCode = mExcise.ExcCode
LEFT JOIN mUnit ON mProduct.UntCode = mUnit.UntCode
LEFT JOIN mHsn ON mProduct.HsnCode = mHsn.HsnCode;

-- Invoice and voucher prints: one row a detail line, with its header, party (V_ParMas) and
-- product (V_ProMas); the report's SelectionFormula picks the document by its number.

CREATE VIEW V_SalRep AS
SELECT tSale.*, tSaleDetail.SalSerial, tSaleDetail.SalPrdCode, tSaleDetail.SalBatch,
       tSaleDetail.SalMfg, tSaleDetail.SalExp, tSaleDetail.SalQty, tSaleDetail.SalFree,
       tSaleDetail.SalDisc, tSaleDetail.SalMRP, tSaleDetail.SalRate, tSaleDetail.SalAmount,
       tSaleDetail.SalExciseAmt, tSaleDetail.SalTaxAmt, tSaleDetail.SalRemark1,
       tSaleDetail.SalRemark2, tSaleDetail.AmtWoTax, tSaleDetail.AmtWoExc, tSaleDetail.SalNoOfBox,
       tSaleDetail.SalNoOfCase, tSaleDetail.SalStore, tSaleDetail.SalRate2, tSaleDetail.SalDiscRs,
       tSaleDetail.SalEntryType, tSaleDetail.SalBundleType, tSaleDetail.SalPurRate,
       tSaleDetail.SalCost, tSaleDetail.SalMfgByCode, tSaleDetail.SalDeal,
       tSaleDetail.SalCashDiscAmtDet, tSaleDetail.SalOtherDiscAmtDet, tSaleDetail.SalQty2,
       tSaleDetail.SalConversion, tSaleDetail.SalCessDet, tSaleDetail.SalDiscPer2,
       tSaleDetail.SalDiscPer3, tSaleDetail.SalRemark3, tSaleDetail.SalIncentiveOnProduct,
       tSaleDetail.SalRemark4, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName,
       V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox,
       V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType, V_ProMas.TaxName
FROM tSale
JOIN tSaleDetail ON tSaleDetail.SalInvoiceNo = tSale.SalInvoiceNo
LEFT JOIN V_ParMas ON tSale.SalLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tSaleDetail.SalPrdCode = V_ProMas.PrdCode;

-- the product-wise layout of the same invoice
CREATE VIEW V_SaleRepProd AS
SELECT tSale.*, tSaleDetail.SalSerial, tSaleDetail.SalPrdCode, tSaleDetail.SalBatch,
       tSaleDetail.SalMfg, tSaleDetail.SalExp, tSaleDetail.SalQty, tSaleDetail.SalFree,
       tSaleDetail.SalDisc, tSaleDetail.SalMRP, tSaleDetail.SalRate, tSaleDetail.SalAmount,
       tSaleDetail.SalExciseAmt, tSaleDetail.SalTaxAmt, tSaleDetail.SalRemark1,
       tSaleDetail.SalRemark2, tSaleDetail.AmtWoTax, tSaleDetail.AmtWoExc, tSaleDetail.SalNoOfBox,
       tSaleDetail.SalNoOfCase, tSaleDetail.SalStore, tSaleDetail.SalRate2, tSaleDetail.SalDiscRs,
       tSaleDetail.SalEntryType, tSaleDetail.SalBundleType, tSaleDetail.SalPurRate,
       tSaleDetail.SalCost, tSaleDetail.SalMfgByCode, tSaleDetail.SalDeal,
       tSaleDetail.SalCashDiscAmtDet, tSaleDetail.SalOtherDiscAmtDet, tSaleDetail.SalQty2,
       tSaleDetail.SalConversion, tSaleDetail.SalCessDet, tSaleDetail.SalDiscPer2,
       tSaleDetail.SalDiscPer3, tSaleDetail.SalRemark3, tSaleDetail.SalIncentiveOnProduct,
       tSaleDetail.SalRemark4, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName,
       V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox,
       V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType, V_ProMas.TaxName
FROM tSale
JOIN tSaleDetail ON tSaleDetail.SalInvoiceNo = tSale.SalInvoiceNo
LEFT JOIN V_ParMas ON tSale.SalLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tSaleDetail.SalPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_HsnWiseSaleDetail AS
SELECT tSale.*, tSaleDetail.SalSerial, tSaleDetail.SalPrdCode, tSaleDetail.SalBatch,
       tSaleDetail.SalMfg, tSaleDetail.SalExp, tSaleDetail.SalQty, tSaleDetail.SalFree,
       tSaleDetail.SalDisc, tSaleDetail.SalMRP, tSaleDetail.SalRate, tSaleDetail.SalAmount,
       tSaleDetail.SalExciseAmt, tSaleDetail.SalTaxAmt, tSaleDetail.SalRemark1,
       tSaleDetail.SalRemark2, tSaleDetail.AmtWoTax, tSaleDetail.AmtWoExc, tSaleDetail.SalNoOfBox,
       tSaleDetail.SalNoOfCase, tSaleDetail.SalStore, tSaleDetail.SalRate2, tSaleDetail.SalDiscRs,
       tSaleDetail.SalEntryType, tSaleDetail.SalBundleType, tSaleDetail.SalPurRate,
       tSaleDetail.SalCost, tSaleDetail.SalMfgByCode, tSaleDetail.SalDeal,
       tSaleDetail.SalCashDiscAmtDet, tSaleDetail.SalOtherDiscAmtDet, tSaleDetail.SalQty2,
       tSaleDetail.SalConversion, tSaleDetail.SalCessDet, tSaleDetail.SalDiscPer2,
       tSaleDetail.SalDiscPer3, tSaleDetail.SalRemark3, tSaleDetail.SalIncentiveOnProduct,
       tSaleDetail.SalRemark4, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName,
       V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox,
       V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType, V_ProMas.TaxName
FROM tSale
JOIN tSaleDetail ON tSaleDetail.SalInvoiceNo = tSale.SalInvoiceNo
LEFT JOIN V_ParMas ON tSale.SalLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tSaleDetail.SalPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_SaleRepBundle AS
SELECT tSale.*, tSaleBundleDetail.sbBundleType, tSaleBundleDetail.sbPrdCode, V_ParMas.LdgCode,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone,
       V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo,
       V_ParMas.GSTNo, V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize,
       V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType,
       V_ProMas.TaxName
FROM tSale
JOIN tSaleBundleDetail ON tSaleBundleDetail.SalInvoiceNo = tSale.SalInvoiceNo
LEFT JOIN V_ParMas ON tSale.SalLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tSaleBundleDetail.sbPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_InstallmentRep AS
SELECT tSale.*, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address,
       V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo,
       V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst,
       V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName,
       tSaleInstallmentDetails.InstNo, tSaleInstallmentDetails.InstDueDate,
       tSaleInstallmentDetails.InstAmount, tSaleInstallmentDetails.InstReceived
FROM tSale
JOIN tSaleInstallmentDetails ON tSaleInstallmentDetails.SalInvoiceNo = tSale.SalInvoiceNo
     AND tSaleInstallmentDetails.CompId = tSale.CompId AND tSaleInstallmentDetails.FnYrCode = tSale.FnYrCode
LEFT JOIN V_ParMas ON tSale.SalLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_SaleRepPerf AS
SELECT tSalePerf.*, tSalePerfDetail.SalpPrdCode, V_ParMas.LdgCode, V_ParMas.Party,
       V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place,
       V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile,
       V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo,
       V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize, V_ProMas.Unit,
       V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType,
       V_ProMas.TaxName
FROM tSalePerf
JOIN tSalePerfDetail ON tSalePerfDetail.SalpInvoiceNo = tSalePerf.SalpInvoiceNo
LEFT JOIN V_ParMas ON tSalePerf.SalpLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tSalePerfDetail.SalpPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_SaleChRep AS
SELECT tSaleChallan.*, tSaleChallanDetail.SchPrdCode, tSaleChallanDetail.SchSerial,
       tSaleChallanDetail.SchAmount, tSaleChallanDetail.SchMfg, tSaleChallanDetail.SchExp,
       tSaleChallanDetail.SchAmtWoExc, tSaleChallanDetail.SchAmtWoTax, tSaleChallanDetail.SchDisc,
       tSaleChallanDetail.SchExciseAmt, tSaleChallanDetail.SchFree, tSaleChallanDetail.SchMRP,
       tSaleChallanDetail.SchNoOfBox, tSaleChallanDetail.SchNoOfCase, tSaleChallanDetail.SchBatch,
       tSaleChallanDetail.SchRemark1, tSaleChallanDetail.SchRemark2, tSaleChallanDetail.SchQty,
       tSaleChallanDetail.SchRate, tSaleChallanDetail.SchStore, tSaleChallanDetail.SchTaxAmt,
       tSaleChallanDetail.SchRate2, tSaleChallanDetail.SchDiscRs, tSaleChallanDetail.SchEntryType,
       tSaleChallanDetail.SchBundleType, tSaleChallanDetail.SchQty2,
       tSaleChallanDetail.SchConversion, tSaleChallanDetail.SchCessDet,
       tSaleChallanDetail.SchDiscPer2, tSaleChallanDetail.SchDiscPer3, V_ParMas.LdgCode,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone,
       V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo,
       V_ParMas.GSTNo, V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize,
       V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType,
       V_ProMas.TaxName
FROM tSaleChallan
JOIN tSaleChallanDetail ON tSaleChallanDetail.SchChallanNo = tSaleChallan.SchChallanNo
LEFT JOIN V_ParMas ON tSaleChallan.SchLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tSaleChallanDetail.SchPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_SaleOrderRep AS
SELECT tSaleOrder.*, tSaleOrderDetail.SoPQty, tSaleOrderDetail.SoPrdCode,
       tSaleOrderDetail.SoMfgPQty, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName,
       V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox,
       V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType, V_ProMas.TaxName
FROM tSaleOrder
JOIN tSaleOrderDetail ON tSaleOrderDetail.SoOrderNo = tSaleOrder.SoOrderNo
LEFT JOIN V_ParMas ON tSaleOrder.SoLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tSaleOrderDetail.SoPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_QtsSaleRep AS
SELECT tQuoteSale.*, tQuoteSaleDetail.QtsPrdCode, tQuoteSaleDetail.QtsMfgBy, V_ParMas.LdgCode,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone,
       V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo,
       V_ParMas.GSTNo, V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize,
       V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType,
       V_ProMas.TaxName
FROM tQuoteSale
JOIN tQuoteSaleDetail ON tQuoteSaleDetail.QtsQuoteSrNo = tQuoteSale.QtsQuoteSrNo
LEFT JOIN V_ParMas ON tQuoteSale.QtsLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tQuoteSaleDetail.QtsPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_SaleRetuRep AS
SELECT tSaleReturn.*, tSaleReturnDetail.SrtPrdCode, tSaleReturnDetail.SrtBatch,
       tSaleReturnDetail.SrtMfg, tSaleReturnDetail.SrtExp, tSaleReturnDetail.SrtPurRate,
       tSaleReturnDetail.SrtCost, tSaleReturnDetail.SrtMfgByCode,
       tSaleReturnDetail.SrtCashDiscAmtDet, tSaleReturnDetail.SrtOtherDiscAmtDet, V_ParMas.LdgCode,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone,
       V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo,
       V_ParMas.GSTNo, V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize,
       V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType,
       V_ProMas.TaxName
FROM tSaleReturn
JOIN tSaleReturnDetail ON tSaleReturnDetail.SrtSaleRetNo = tSaleReturn.SrtSaleRetNo
LEFT JOIN V_ParMas ON tSaleReturn.SrtLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tSaleReturnDetail.SrtPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_SaleRetCreditNote AS
SELECT tSaleReturn.*, tTaxSaleRet.SrtTaxSaleRetNo, tTaxSaleRet.SrtTaxAmount,
       tTaxSaleRet.SrtTaxSerial, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName, mTax.TaxName,
       mTax.TaxPer
FROM tSaleReturn
JOIN tTaxSaleRet ON tTaxSaleRet.SrtTaxSaleRetNo = tSaleReturn.SrtSaleRetNo
LEFT JOIN V_ParMas ON tSaleReturn.SrtLdgCode = V_ParMas.LdgCode
LEFT JOIN mTax ON tTaxSaleRet.SrtTaxCode = mTax.TaxCode;

CREATE VIEW V_StIssueRep AS
SELECT tStockIssue.*, tStockIssueDetail.StiPrdCode, tStockIssueDetail.StiBatch,
       tStockIssueDetail.StiMfg, tStockIssueDetail.StiExp, V_ParMas.LdgCode, V_ParMas.Party,
       V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place,
       V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile,
       V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo,
       V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize, V_ProMas.Unit,
       V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType,
       V_ProMas.TaxName
FROM tStockIssue
JOIN tStockIssueDetail ON tStockIssueDetail.StiStIssueNo = tStockIssue.StiStIssueNo
LEFT JOIN V_ParMas ON tStockIssue.StiLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tStockIssueDetail.StiPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_RepIssueRep AS
SELECT tRepIssue.*, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address,
       V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo,
       V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst,
       V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM tRepIssue
LEFT JOIN V_ParMas ON tRepIssue.RpiLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_ReplRecieve AS
SELECT tReplReceive.*, tReplReceiveDetail.RprPrdCode, tReplReceiveDetail.RprBatch,
       tReplReceiveDetail.RprPQty, tReplReceiveDetail.RprSentToDealer,
       tReplReceiveDetail.RprDateOfSale, tReplReceiveDetail.RprSameBack, V_ParMas.LdgCode,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone,
       V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo,
       V_ParMas.GSTNo, V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize,
       V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType,
       V_ProMas.TaxName
FROM tReplReceive
JOIN tReplReceiveDetail ON tReplReceiveDetail.RprInwardNo = tReplReceive.RprInwardNo
LEFT JOIN V_ParMas ON tReplReceive.RprLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tReplReceiveDetail.RprPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_PurRep AS
SELECT tPurchase.*, tPurchaseDetail.PurPrdCode, tPurchaseDetail.PurBatch, tPurchaseDetail.PurMfg,
       tPurchaseDetail.PurExp, tPurchaseDetail.PurQty, tPurchaseDetail.PurFree,
       tPurchaseDetail.PurDisc, tPurchaseDetail.PurMRP, tPurchaseDetail.PurRate,
       tPurchaseDetail.PurAmount, tPurchaseDetail.PurExciseAmt, tPurchaseDetail.PurTaxAmt,
       tPurchaseDetail.PurRemark1, tPurchaseDetail.PurRemark2, tPurchaseDetail.PurAmtOnTax,
       tPurchaseDetail.PurAmtOnExc, tPurchaseDetail.PurBL, tPurchaseDetail.PurLPL,
       tPurchaseDetail.PurMfgBy, tPurchaseDetail.PurMomentFee, tPurchaseDetail.PurTradeRate,
       tPurchaseDetail.PurVatType, tPurchaseDetail.PurStoreCode, tPurchaseDetail.PurDeal,
       tPurchaseDetail.PurQty2, tPurchaseDetail.PurDiscRs, tPurchaseDetail.PurCashDiscAmtDet,
       tPurchaseDetail.PurOtherDiscAmtDet, tPurchaseDetail.PurEntryType,
       tPurchaseDetail.PurCessDet, tPurchaseDetail.PurDiscPer2, tPurchaseDetail.PurDiscPer3,
       V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2,
       V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin,
       V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan,
       V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product,
       V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode,
       V_ProMas.ProductType, V_ProMas.TaxName
FROM tPurchase
JOIN tPurchaseDetail ON tPurchaseDetail.PurInwardNo = tPurchase.PurInwardNo
LEFT JOIN V_ParMas ON tPurchase.PurLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tPurchaseDetail.PurPrdCode = V_ProMas.PrdCode;

-- purchases for the excise annexure, picked by inward date
CREATE VIEW V_UK_Ann17C AS
SELECT tPurchase.*, tPurchaseDetail.PurPrdCode, tPurchaseDetail.PurBatch, tPurchaseDetail.PurMfg,
       tPurchaseDetail.PurExp, tPurchaseDetail.PurQty, tPurchaseDetail.PurFree,
       tPurchaseDetail.PurDisc, tPurchaseDetail.PurMRP, tPurchaseDetail.PurRate,
       tPurchaseDetail.PurAmount, tPurchaseDetail.PurExciseAmt, tPurchaseDetail.PurTaxAmt,
       tPurchaseDetail.PurRemark1, tPurchaseDetail.PurRemark2, tPurchaseDetail.PurAmtOnTax,
       tPurchaseDetail.PurAmtOnExc, tPurchaseDetail.PurBL, tPurchaseDetail.PurLPL,
       tPurchaseDetail.PurMfgBy, tPurchaseDetail.PurMomentFee, tPurchaseDetail.PurTradeRate,
       tPurchaseDetail.PurVatType, tPurchaseDetail.PurStoreCode, tPurchaseDetail.PurDeal,
       tPurchaseDetail.PurQty2, tPurchaseDetail.PurDiscRs, tPurchaseDetail.PurCashDiscAmtDet,
       tPurchaseDetail.PurOtherDiscAmtDet, tPurchaseDetail.PurEntryType,
       tPurchaseDetail.PurCessDet, tPurchaseDetail.PurDiscPer2, tPurchaseDetail.PurDiscPer3,
       V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2,
       V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin,
       V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan,
       V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product,
       V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode,
       V_ProMas.ProductType, V_ProMas.TaxName
FROM tPurchase
JOIN tPurchaseDetail ON tPurchaseDetail.PurInwardNo = tPurchase.PurInwardNo
LEFT JOIN V_ParMas ON tPurchase.PurLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tPurchaseDetail.PurPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_PurChRep AS
SELECT tPurChallan.*, tPurChallanDetail.PchPrdCode, tPurChallanDetail.PchMfgBy,
       tPurChallanDetail.PchBatch, tPurChallanDetail.PchMfg, tPurChallanDetail.PchExp,
       tPurChallanDetail.PchFree, tPurChallanDetail.PchMRP, tPurChallanDetail.PchStoreCode,
       tPurChallanDetail.PchQty, tPurChallanDetail.PchRate, tPurChallanDetail.PchDiscRs,
       V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2,
       V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin,
       V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan,
       V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName, V_ProMas.PrdCode, V_ProMas.Product,
       V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode,
       V_ProMas.ProductType, V_ProMas.TaxName
FROM tPurChallan
JOIN tPurChallanDetail ON tPurChallanDetail.PchInwardNo = tPurChallan.PchInwardNo
LEFT JOIN V_ParMas ON tPurChallan.PchLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tPurChallanDetail.PchPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_PoRep AS
SELECT tPurOrder.*, tPurOrderDetail.PoPrdCode, tPurOrderDetail.PoSerial, tPurOrderDetail.PoFree,
       tPurOrderDetail.PoMRP, tPurOrderDetail.PoRemark1, tPurOrderDetail.PoRemark2,
       tPurOrderDetail.PoQty, tPurOrderDetail.PoPQty, tPurOrderDetail.PoDisc,
       tPurOrderDetail.PoRate, tPurOrderDetail.PoAmount, tPurOrderDetail.PoExciseAmt,
       tPurOrderDetail.PoTaxAmt, tPurOrderDetail.PoMfgBy, tPurOrderDetail.PoAmtOnTax,
       tPurOrderDetail.PoAmtOnExc, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName,
       V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox,
       V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType, V_ProMas.TaxName
FROM tPurOrder
JOIN tPurOrderDetail ON tPurOrderDetail.PoOrderNo = tPurOrder.PoOrderNo
LEFT JOIN V_ParMas ON tPurOrder.PoLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tPurOrderDetail.PoPrdCode = V_ProMas.PrdCode;

CREATE VIEW V_PurRetRep AS
SELECT tPurReturn.*, tPurReturnDetail.PrtPrdCode, tPurReturnDetail.PrtBatch,
       tPurReturnDetail.PrtMfg, tPurReturnDetail.PrtExp, tPurReturnDetail.PrtStoreCode,
       tPurReturnDetail.PrtMfgBy, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName,
       V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize, V_ProMas.Unit, V_ProMas.QtyBox,
       V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType, V_ProMas.TaxName
FROM tPurReturn
JOIN tPurReturnDetail ON tPurReturnDetail.PrtPurRetNo = tPurReturn.PrtPurRetNo
LEFT JOIN V_ParMas ON tPurReturn.PrtLdgCode = V_ParMas.LdgCode
LEFT JOIN V_ProMas ON tPurReturnDetail.PrtPrdCode = V_ProMas.PrdCode;

-- Vouchers: the party of a line is the detail's ledger.

CREATE VIEW V_RecRep AS
SELECT vReceipt.*, vRecDetail.RecSr, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM vReceipt
JOIN vRecDetail ON vRecDetail.RecNo = vReceipt.RecNo
LEFT JOIN V_ParMas ON vRecDetail.RecLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_PayRep AS
SELECT vPayment.*, vPayDetail.PaySr, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM vPayment
JOIN vPayDetail ON vPayDetail.PayNo = vPayment.PayNo
LEFT JOIN V_ParMas ON vPayDetail.PayLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_JorRep AS
SELECT vJournal.*, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address,
       V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo,
       V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst,
       V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM vJournal
JOIN vJorDetail ON vJorDetail.JorNo = vJournal.JorNo
LEFT JOIN V_ParMas ON vJorDetail.JorLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_ConRep AS
SELECT vContra.*, vConDetail.ConSr, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM vContra
JOIN vConDetail ON vConDetail.ConNo = vContra.ConNo
LEFT JOIN V_ParMas ON vConDetail.ConLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_DbnRep AS
SELECT vDebitNote.*, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address,
       V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo,
       V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst,
       V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM vDebitNote
JOIN vDrNoteDetail ON vDrNoteDetail.DnNo = vDebitNote.DnNo
LEFT JOIN V_ParMas ON vDrNoteDetail.DnLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_CnRep AS
SELECT vCreditNote.*, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address,
       V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo,
       V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst,
       V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM vCreditNote
JOIN vCrNoteDetail ON vCrNoteDetail.CnNo = vCreditNote.CnNo
LEFT JOIN V_ParMas ON vCrNoteDetail.CnLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_JorRepGstInw AS
SELECT vJournalGstInw.*, vJorGstInwDetail.JvInwHsnCode, V_ParMas.LdgCode, V_ParMas.Party,
       V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place,
       V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile,
       V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo,
       V_ParMas.GroupName
FROM vJournalGstInw
JOIN vJorGstInwDetail ON vJorGstInwDetail.JvInwNo = vJournalGstInw.JvInwNo
LEFT JOIN V_ParMas ON vJournalGstInw.JvInwLdgCode = V_ParMas.LdgCode;

-- a finish goods transfer note, one row a line, picked by FgtNo
CREATE VIEW V_PrnFinishTransfer AS
SELECT tPrnFinishTransfer.*, tPrnFinishTransferDetails.JcNo, tPrnFinishTransferDetails.FgtPrdCode,
       V_ProMas.Product, V_ProMas.PackSize, tPrnFinishTransferDetails.FgtBatchNo,
       tPrnFinishTransferDetails.FgtTransferQty, tPrnFinishTransferDetails.FgtRejectQty,
       tPrnFinishTransferDetails.FgtProcessLossQty, tPrnFinishTransferDetails.FgtRemarks
FROM tPrnFinishTransfer
JOIN tPrnFinishTransferDetails ON tPrnFinishTransferDetails.FgtNo = tPrnFinishTransfer.FgtNo
 AND tPrnFinishTransferDetails.CompId = tPrnFinishTransfer.CompId
LEFT JOIN V_ProMas ON tPrnFinishTransferDetails.FgtPrdCode = V_ProMas.PrdCode;

-- Ledgers and stock.

-- the party ledger; PlSerial puts a day's opening entry before its other entries
-- The ledgers, registers and balance sheet read a posting's debit as PLsTotal and its credit as
-- PLpTotal from this view alone (never PLDebit/PLCredit), while the screens' own balances take
-- (PLsTotal+PLDebit)-(PLpTotal+PLCredit) from tPartyLedger: so the view folds the voucher
-- columns into the bill columns.
CREATE VIEW V_ParLed3 AS
SELECT tPartyLedger.CompId, tPartyLedger.PLTranType, tPartyLedger.PLLdgCode, tPartyLedger.PLInvoiceNo,
       tPartyLedger.PLInwardNo, tPartyLedger.PLTranNo, tPartyLedger.PLTranDate,
       IFNULL(tPartyLedger.PLpTotal, 0) + IFNULL(tPartyLedger.PLCredit, 0) AS PLpTotal,
       IFNULL(tPartyLedger.PLsTotal, 0) + IFNULL(tPartyLedger.PLDebit, 0) AS PLsTotal,
       tPartyLedger.PLCredit, tPartyLedger.PLDebit, tPartyLedger.FnYrCode,
       CASE WHEN tPartyLedger.PLTranType = 'Opening' THEN 0 ELSE 1 END AS PlSerial
FROM tPartyLedger;

-- stock in hand of each product
CREATE VIEW V_StStatus AS
SELECT tProductLedger.CompId, tProductLedger.PrdlPrdCode,
       SUM(tProductLedger.PrdlPurQty) - SUM(tProductLedger.PrdlSaleQty) AS balance
FROM tProductLedger
GROUP BY tProductLedger.CompId, tProductLedger.PrdlPrdCode;

-- products whose stock in hand is below nil
CREATE VIEW V_ProductLedgerNeg AS
SELECT V_ProMas.CompId, V_ProMas.PrdCode, V_ProMas.Product, V_ProMas.PackSize,
       V_ProMas.Unit, V_ProMas.QtyBox, V_ProMas.CompanyMkt, V_ProMas.HsnCode, V_ProMas.ProductType,
       V_ProMas.TaxName, V_ProMas.PrdStatus,
       SUM(tProductLedger.PrdlPurQty) - SUM(tProductLedger.PrdlSaleQty) AS bal
FROM V_ProMas
JOIN tProductLedger ON tProductLedger.PrdlPrdCode = V_ProMas.PrdCode AND tProductLedger.CompId = V_ProMas.CompId
GROUP BY V_ProMas.CompId, V_ProMas.PrdCode
HAVING SUM(tProductLedger.PrdlPurQty) - SUM(tProductLedger.PrdlSaleQty) < 0;

-- Transport. Stations are districts (mDistrict), consignors and consignees mConsignee,
-- parties, vehicles and brokers ledgers, as the code joins them.

CREATE VIEW V_TptBookingDocket AS
SELECT tptBookingDocket.*, PartyLedger.Party AS Party, FromDst.District AS FromStn,
       ToDst.District AS ToStn, DstToStn2.District AS ToStn2, Consignor.ConName AS Consignor,
       Consignee.ConName AS Consignee, mCategory.Category, mUnit.Unit
FROM tptBookingDocket
LEFT JOIN mLedger AS PartyLedger ON tptBookingDocket.DocParty = PartyLedger.LdgCode
LEFT JOIN mDistrict AS FromDst ON tptBookingDocket.DocFromStn = FromDst.DstCode
LEFT JOIN mDistrict AS ToDst ON tptBookingDocket.DocToStn = ToDst.DstCode
LEFT JOIN mDistrict AS DstToStn2 ON tptBookingDocket.DocToStn2 = DstToStn2.DstCode
LEFT JOIN mConsignee AS Consignor ON tptBookingDocket.DocConsignor = Consignor.ConCode
LEFT JOIN mConsignee AS Consignee ON tptBookingDocket.DocConsignee = Consignee.ConCode
LEFT JOIN mCategory ON tptBookingDocket.DocCatCode = mCategory.CatCode
LEFT JOIN mUnit ON tptBookingDocket.DocUntCode = mUnit.UntCode;

-- a vehicle challan, one row a GR it carries
CREATE VIEW V_TptDocChallanRep AS
SELECT tptDocChallan.*, tptDocChallanDetails.tSchLrNo, tptDocChallanDetails.tSchAmount,
       tptDocChallanDetails.tSchEntType, tptDocChallanDetails.tSchBookingNo,
       tptDocChallanDetails.tSchFromPur, tptDocChallanDetails.tSchPurInwNo,
       tptDocChallanDetails.tSchDoorDelvChrgs, tptDocChallanDetails.tSchOtherChrgs,
       Vehicle.Party AS Vehicle, Broker.Party AS Broker, FromDst.District AS FromStnChallan,
       ToDst.District AS ToStnChallan, ToDst.District AS ToStn
FROM tptDocChallan
JOIN tptDocChallanDetails ON tptDocChallanDetails.tSchChallanNo = tptDocChallan.tSchChallanNo
LEFT JOIN mLedger AS Vehicle ON tptDocChallan.tSchVehCode = Vehicle.LdgCode
LEFT JOIN mLedger AS Broker ON tptDocChallan.tSchBrokCode = Broker.LdgCode
LEFT JOIN mDistrict AS FromDst ON tptDocChallan.tSchFromStn = FromDst.DstCode
LEFT JOIN mDistrict AS ToDst ON tptDocChallan.tSchToStn = ToDst.DstCode;

CREATE VIEW V_TptDocChallanRepVeh AS
SELECT tptDocChallan.*, tptDocChallanDetails.tSchLrNo, tptDocChallanDetails.tSchAmount,
       tptDocChallanDetails.tSchEntType, tptDocChallanDetails.tSchBookingNo,
       tptDocChallanDetails.tSchFromPur, tptDocChallanDetails.tSchPurInwNo,
       tptDocChallanDetails.tSchDoorDelvChrgs, tptDocChallanDetails.tSchOtherChrgs,
       Vehicle.Party AS Vehicle, ToDst.District AS ToStn
FROM tptDocChallan
JOIN tptDocChallanDetails ON tptDocChallanDetails.tSchChallanNo = tptDocChallan.tSchChallanNo
LEFT JOIN mLedger AS Vehicle ON tptDocChallan.tSchVehCode = Vehicle.LdgCode
LEFT JOIN mDistrict AS ToDst ON tptDocChallan.tSchToStn = ToDst.DstCode;

CREATE VIEW V_TptChallanRep AS
SELECT tptDocChallan.*, tptDocChallanDetails.tSchLrNo, tptDocChallanDetails.tSchAmount,
       tptDocChallanDetails.tSchEntType, tptDocChallanDetails.tSchBookingNo,
       tptDocChallanDetails.tSchFromPur, tptDocChallanDetails.tSchPurInwNo,
       tptDocChallanDetails.tSchDoorDelvChrgs, tptDocChallanDetails.tSchOtherChrgs,
       Vehicle.Party AS Vehicle
FROM tptDocChallan
JOIN tptDocChallanDetails ON tptDocChallanDetails.tSchChallanNo = tptDocChallan.tSchChallanNo
LEFT JOIN mLedger AS Vehicle ON tptDocChallan.tSchVehCode = Vehicle.LdgCode;

-- a docket with the challan that carries it (SpVehFlds*: the challan's vehicle fields), its bill,
-- the broker's purchase bill and the GST numbers: every field the booking register settings offer
CREATE VIEW V_TptBookDocFullWithChallan AS
SELECT V_TptBookingDocket.*, tptDocChallan.tSchChallanNo, tptDocChallan.tSchChallanDate,
       Vehicle.Party AS SpVehFldsVehicle, Broker.Party AS SpVehFldsBroker,
       tptDocChallan.tSchFreightVeh AS SpVehFldsFreightVeh,
       tptDocChallan.tSchAdvanceVeh AS SpVehFldsAdvanceVeh,
       tptDocChallan.tSchAdvanceVehCash AS SpVehFldsAdvanceVehCash,
       tptDocChallan.tSchFeulPaid AS SpVehFldsFeulPaid,
       tptDocChallan.tSchDeductionVeh AS SpVehFldsDeductionVeh,
       tptDocChallan.tSchTdsVeh AS SpVehFldsTdsVeh,
       Vehicle.Mobile AS SpVehFldsVehicleDriverMobile, Vehicle.TdsType,
       tptLRdetail.InvoiceNo, tptSale.SalbInvoiceDate AS InvoiceDate,
       ConsignorMas.ConTinNo AS ConsignorGstNo, ConsigneeMas.ConTinNo AS ConsigneeGstNo,
       PartyMas.GSTNo AS PartyGstNo, tptPurchase.ThrPurInvoiceNo AS PurInvoiceNo,
       tptPurchase.ThrPurInvoiceDate AS PurInvoiceDate, tptPurchase.ThrPurGrandTotal AS PurGrandTotal
FROM V_TptBookingDocket
LEFT JOIN tptDocChallanDetails ON tptDocChallanDetails.tSchLrNo = V_TptBookingDocket.DocLrNo
LEFT JOIN tptDocChallan ON tptDocChallanDetails.tSchChallanNo = tptDocChallan.tSchChallanNo
LEFT JOIN mLedger AS Vehicle ON tptDocChallan.tSchVehCode = Vehicle.LdgCode
LEFT JOIN mLedger AS Broker ON tptDocChallan.tSchBrokCode = Broker.LdgCode
LEFT JOIN mLedger AS PartyMas ON V_TptBookingDocket.DocParty = PartyMas.LdgCode
LEFT JOIN mConsignee AS ConsignorMas ON V_TptBookingDocket.DocConsignor = ConsignorMas.ConCode
LEFT JOIN mConsignee AS ConsigneeMas ON V_TptBookingDocket.DocConsignee = ConsigneeMas.ConCode
LEFT JOIN tptLRdetail ON tptLRdetail.BookingNo = V_TptBookingDocket.DocBookingNo
LEFT JOIN tptSale ON tptSale.SalbInvoiceNo = tptLRdetail.InvoiceNo
LEFT JOIN tptPurchaseDetail ON tptPurchaseDetail.ThrDocBookingNo = V_TptBookingDocket.DocBookingNo
LEFT JOIN tptPurchase ON tptPurchase.ThrPurRecvNo = tptPurchaseDetail.ThrPurRecvNo;

-- a booking on an own vehicle
-- an own-vehicle booking: frmTptVehBooking.fillBookedEntry reads columns 5 … 34 by position
-- (booking number, date, party, stations and vehicle by name, then the amounts and dates in
-- table order) and the rest by name
CREATE VIEW V_TptBookingVehSelf AS
SELECT V.CompId, V.FnYrCode, V.VehParty, V.VehFromStn, V.VehToStn,
       V.VehBookingNo, V.VehBookingDdate, PartyLedger.Party AS Party, FromDst.District AS FromStn,
       ToDst.District AS ToStn, VehLedger.Party AS Vehicle,
       V.VehFreight, V.VehAdvance, V.VehDetention, V.VehLabour, V.VehBalance, V.VehFuel, V.VehTollTax,
       V.VehClaim, V.VehRunExp, V.VehCommission, V.VehOthExp, V.VehDiffer, V.VehRemarks,
       V.VehRepMaintExp, V.VehLabourExp, V.VehGuideExp, V.VehCashBank, V.VehChequeNo, V.VehChequeDate,
       V.VehExpectDelivery, V.VehAdvanceCashOnly, V.VehPodDate, V.VehArrivalDate, V.VehUnLoadingDate,
       V.VehGrNo, V.VehChargedWeight, V.VehPartyBillNo, V.VehNoOfCase, V.VehBillingOn, V.VehPayMode,
       V.VehDeleveryMode, V.VehChallanNo, V.VehToStn2, V.VehImpExpType, V.VehContainerNo, V.VehSealNo,
       V.VehChallan, V.VehCatCode, V.VehUntCode, V.VehFuelLdgCode, V.VehTripType, V.VehTripNo,
       V.VehLedgerEntryOn, V.VehOtherExpLdgCode, V.VehOwner, V.VehDriver, V.VehVehicleNo,
       ToDst2.District AS ToStn2, mUnit.Unit, OwnerLedger.Party AS VehOwnerName, DriverLedger.Party AS VehDriverName
FROM tptVehBookingSelf AS V
LEFT JOIN mLedger AS PartyLedger ON V.VehParty = PartyLedger.LdgCode
LEFT JOIN mLedger AS VehLedger ON V.VehVehicleNo = VehLedger.LdgCode
LEFT JOIN mLedger AS OwnerLedger ON V.VehOwner = OwnerLedger.LdgCode
LEFT JOIN mLedger AS DriverLedger ON V.VehDriver = DriverLedger.LdgCode
LEFT JOIN mDistrict AS FromDst ON V.VehFromStn = FromDst.DstCode
LEFT JOIN mDistrict AS ToDst ON V.VehToStn = ToDst.DstCode
LEFT JOIN mDistrict AS ToDst2 ON V.VehToStn2 = ToDst2.DstCode
LEFT JOIN mUnit ON V.VehUntCode = mUnit.UntCode;

-- a received GR with its delivery; the receipt's consignee, agent, rate and category codes are
-- not repeated here, as frmTransportReports reads them by name from the receipt details it
-- joins to this view
CREATE VIEW V_TptDocRecvWithDelvDetails AS
SELECT tptDocChallanReceiveDetails.CompId, tptDocChallanReceiveDetails.FnYrCode,
       tptDocChallanReceiveDetails.tSchrRecvNo, tptDocChallanReceiveDetails.DorSerial,
       tptDocChallanReceiveDetails.DorLrNo, tptDocChallanReceiveDetails.DorLrDate,
       tptDocChallanReceiveDetails.DorToStation, tptDocChallanReceiveDetails.DorConsignor,
       tptDocChallanReceiveDetails.DorNoOfCase, tptDocChallanReceiveDetails.DorActualWeight,
       tptDocChallanReceiveDetails.DorChargedWeight, tptDocChallanReceiveDetails.DorUntCode,
       tptDocChallanReceiveDetails.DorBillingOn, tptDocChallanReceiveDetails.DorDeleveryMode,
       tptDocChallanReceiveDetails.DorPayMode, tptDocChallanReceiveDetails.DorFreight,
       tptDocChallanReceiveDetails.DorRemarks, tptDocChallanReceiveDetails.DorDeleveryCharges,
       tptDocChallanReceiveDetails.DorFromStn, tptDocChallanReceiveDetails.DorDemmurage,
       tptDocChallanReceiveDetails.DorTotalAmount, tptDocChallanReceiveDetails.DorTax,
       tptDocChallanReceiveDetails.DorGrandTotal, tptDocChallanReceiveDetails.DorDeleveryDate,
       tptDocChallanReceiveDetails.DorDeleveryDoneBy, tptDocChallanReceiveDetails.DorBookingNo,
       tptDocChallanReceiveDetails.DorTransitLRNo, tptDocChallanReceiveDetails.DorBilledConsignee,
       tptDocChallanReceiveDetails.DorBilledParty, tptDocChallanReceiveDetails.DorBilledConsigneeInvNo,
       tptDocChallanReceiveDetails.DorBilledPartyInvNo, tptDocChallanReceiveDetails.DorPrivateMark,
       tptDocChallanReceiveDetails.DorDoorDelvChrg, tptDocChallanReceiveDetails.DorOtherChrg,
       tptDocChallanReceiveDetails.DorThrRecvNo, tptBookingRecvdDocketDelvDet.DorUrNo,
       tptBookingRecvdDocketDelvDet.DorTdsCode, tptBookingRecvdDocketDelvDet.DorTdsAmt,
       tptBookingRecvdDocketDelvDet.DorLabour, tptBookingRecvdDocketDelvDet.DorCartage,
       tptBookingRecvdDocketDelvDet.DorOtherCharges,
       PartyLedger.Party AS PartyMain, FrmSt.District AS FromStation, ToSt.District AS ToStation,
       Consignor.ConName AS Consignor, Consignee.Party AS Consignee, mUnit.Unit
FROM tptDocChallanReceiveDetails
LEFT JOIN tptBookingRecvdDocketDelvDet ON tptBookingRecvdDocketDelvDet.DorBookingNo = tptDocChallanReceiveDetails.DorBookingNo
LEFT JOIN tptDocChallanReceive AS RecvHead ON RecvHead.tSchrRecvNo = tptDocChallanReceiveDetails.tSchrRecvNo AND RecvHead.CompId = tptDocChallanReceiveDetails.CompId
LEFT JOIN mLedger AS PartyLedger ON RecvHead.tSchrLdgCode = PartyLedger.LdgCode
LEFT JOIN mDistrict AS FrmSt ON tptDocChallanReceiveDetails.DorFromStn = FrmSt.DstCode
LEFT JOIN mDistrict AS ToSt ON tptDocChallanReceiveDetails.DorToStation = ToSt.DstCode
LEFT JOIN mConsignee AS Consignor ON tptDocChallanReceiveDetails.DorConsignor = Consignor.ConCode
LEFT JOIN mLedger AS Consignee ON tptDocChallanReceiveDetails.DorConsignee = Consignee.LdgCode
LEFT JOIN mUnit ON tptDocChallanReceiveDetails.DorUntCode = mUnit.UntCode;

-- a GR of a booking, for billing (the booking's weight, cases, labour, amount, extra, dates and advance)
CREATE VIEW V_tptLRdetail AS
SELECT tptLRdetail.*, tptBookingRegister.ToStation, tptBookingRegister.Consignee,
       tptBookingRegister.Consignor, tptBookingRegister.BookingDate, tptBookingRegister.LhcNo,
       tptBookingRegister.Size, tptBookingRegister.BillingOn, tptBookingRegister.LoadingSlipNo,
       tptBookingRegister.LsSno, tptBookingRegister.EntryTaxTpt, tptBookingRegister.BehtiCharge,
       tptBookingRegister.EntryTaxVeh, tptBookingRegister.UnloadingDate,
       tptBookingRegister.UntCode, tptBookingRegister.VasuliTpt, tptBookingRegister.VasuliVeh,
       tptBookingRegister.VasuliMode, tptBookingRegister.OrderNo, tptBookingRegister.EGPNo,
       tptBookingRegister.UnloadingTpt, tptBookingRegister.UnloadingVeh,
       tptBookingRegister.DeleveryMode, tptBookingRegister.ChallanDone, tptBookingRegister.FeulVeh,
       tptBookingRegister.AdvanceBankTpt, tptBookingRegister.AdvanceBankLdgCodeTpt,
       tptBookingRegister.AdvanceBankChequeNoTpt, tptBookingRegister.AdvanceBankChequeDateTpt,
       tptBookingRegister.TdsTpt, tptBookingRegister.TdsTptCode, tptBookingRegister.TdsVeh,
       tptBookingRegister.TdsVehCode, tptBookingRegister.Weight, tptBookingRegister.NoOfCase,
       tptBookingRegister.LoadingTpt AS LabourTpt, tptBookingRegister.GrossAmount,
       tptBookingRegister.ExtraAmountTpt AS ExtraAmtTpt, tptBookingRegister.ExtraTypeTpt,
       tptBookingRegister.DeliveryDate, tptBookingRegister.ReachDate,
       tptBookingRegister.AdvanceRecv, mLedger.LdgCode, mLedger.PrintAs, mDistrict.DstCode,
       mDistrict.District
FROM tptLRdetail
LEFT JOIN tptBookingRegister ON tptLRdetail.BookingNo = tptBookingRegister.BookingNo
LEFT JOIN mLedger ON tptLRdetail.Party = mLedger.LdgCode
LEFT JOIN mDistrict ON tptLRdetail.ToStnCode = mDistrict.DstCode;

-- a GR of a docket, for billing
CREATE VIEW V_tptLRdetailDocket AS
SELECT tptLRdetail.*, tptBookingDocket.DocLrNo, tptBookingDocket.DocBookingDate,
       tptBookingDocket.DocBookingNo, tptBookingDocket.DocLrDate, tptBookingDocket.DocParty,
       tptBookingDocket.DocFromStn, tptBookingDocket.DocToStn, tptBookingDocket.DocChallan,
       tptBookingDocket.DocPartyBillDate, tptBookingDocket.DocInvoice,
       tptBookingDocket.DocDoorDeleveryCharge, tptBookingDocket.DocConsignee,
       tptBookingDocket.DocConsignor, tptBookingDocket.DocCatCode, tptBookingDocket.DocLrCharges,
       tptBookingDocket.DocHamali, tptBookingDocket.DocTotalAmount, tptBookingDocket.DocTax,
       tptBookingDocket.DocUntCode, tptBookingDocket.DocGrandTotal,
       tptBookingDocket.DocActualWeight, tptBookingDocket.DocChargedWeight,
       tptBookingDocket.DocRate, tptBookingDocket.DocFreight, tptBookingDocket.DocPackAndForw,
       tptBookingDocket.DocCOD, tptBookingDocket.DocPayMode, tptBookingDocket.DocPartyBillNo,
       tptBookingDocket.DocTaxCode, tptBookingDocket.DocDeleveryMode, tptBookingDocket.DocNoOfCase,
       tptBookingDocket.DocBillingOn, tptBookingDocket.DocDelevery,
       tptBookingDocket.DocDeleveryDate, tptBookingDocket.DocLocal, tptBookingDocket.DocPartyRefNo,
       tptBookingDocket.DocPartyBillValue, tptBookingDocket.DocChallanNo, tptBookingDocket.DocType,
       tptBookingDocket.DocArrivalDate, tptBookingDocket.DocUnloadingDate,
       tptBookingDocket.DocRemarks, tptBookingDocket.DocServiceTaxPaidBy,
       tptBookingDocket.DocRemark1, tptBookingDocket.DocRemark2, tptBookingDocket.DocCCAttached,
       tptBookingDocket.DocPHD, tptBookingDocket.DocCancel, tptBookingDocket.DocSuppleInvGen,
       tptBookingDocket.DocSuppleInvNo, tptBookingDocket.DocVehRate, tptBookingDocket.DocAdvParty,
       tptBookingDocket.DocBookType, tptBookingDocket.DocToStn2, tptBookingDocket.DocImpExpType,
       tptBookingDocket.DocContainerNo, tptBookingDocket.DocSealNo, tptBookingDocket.DocEwayBillNo,
       tptBookingDocket.DocRevCharge, tptBookingDocket.DocMotCode,
       tptBookingDocket.DocAdvPartyCashBank, tptBookingDocket.DocAdvPartyChequeNo,
       tptBookingDocket.DocAdvPartyChequeDate, tptBookingDocket.DocSerial,
       tptBookingDocket.DocSeries, VehLedger.LdgCode, VehLedger.Party AS Vehicle, mDistrict.DstCode,
       mDistrict.District AS Destination
FROM tptLRdetail
JOIN tptBookingDocket ON tptLRdetail.BookingNo = tptBookingDocket.DocBookingNo
LEFT JOIN mLedger AS VehLedger ON tptLRdetail.VehCode = VehLedger.LdgCode
LEFT JOIN mDistrict ON tptLRdetail.ToStnCode = mDistrict.DstCode;

-- a booking of the register
-- a booking (frmTptBooking): frmTptBooking.fillBookedEntry reads the columns by position, 0 … 76
CREATE VIEW V_TptBooking AS
SELECT B.BookingNo, B.BookingDate, B.LrNo, B.LrDate, PartyLedger.Party AS Party, FromDst.District AS FromStn,
       B.GrossAmount, B.AdvanceRecv, B.MamulPaid, B.LoadingTpt, B.RemarksTpt,
       B.Freight, B.AdvancePaid, B.Commission, B.CommMode, B.MamulRecd, B.LoadingVeh,
       B.Broker, B.VehCode, B.ReachDate, B.ReceivingDate, B.CompId,
       B.DeliveryDate, B.RemarksVeh, B.Particulars, B.NoOfCase, B.Weight, B.PayMode, B.BillNo, B.BillDate, B.AdvanceRecvType,
       B.ExtraDaysTpt, B.ExtraRateTpt, B.ExtraAmountTpt, B.ExtraTypeTpt, B.ShortAmtTpt,
       B.ExtraDaysVeh, B.ExtraRateVeh, B.ExtraAmountVeh, B.ExtraTypeVeh, B.ShortAmtVeh,
       B.LhcNo, B.FnYrCode, B.VehType, B.Size, B.BillingOn, B.ToStation, B.LoadingSlipNo, B.LsSno,
       B.EntryTaxTpt, B.BehtiCharge, B.EntryTaxVeh, B.UnloadingDate, B.UntCode,
       VehLedger.Party AS Vehicle, ToDst.District AS ToStn, ConsigneeMas.ConName AS Consignee, ConsignorMas.ConName AS Consignor,
       mUnit.Unit, B.VasuliTpt, B.VasuliVeh, B.VasuliMode,
       PartyLedger.Address, PartyLedger.Mobile, PartyLedger.Mobile2, VehLedger.Mobile AS MobileVehOwner,
       B.Consignee AS ConsigneeCode, B.Consignor AS ConsignorCode, B.Party AS PartyCode, mPlace.Place,
       B.ChallanDone, B.AdvanceRecv AS AdvanceRecvd,
       B.OrderNo, B.EGPNo, B.UnloadingTpt, B.UnloadingVeh, B.DeleveryMode,
       B.FeulVeh, B.AdvanceBankTpt, B.AdvanceBankLdgCodeTpt, B.AdvanceBankChequeNoTpt, B.AdvanceBankChequeDateTpt,
       B.TdsTpt, B.TdsTptCode, B.TdsVeh, B.TdsVehCode
FROM tptBookingRegister AS B
LEFT JOIN mLedger AS PartyLedger ON B.Party = PartyLedger.LdgCode
LEFT JOIN mLedger AS VehLedger ON B.VehCode = VehLedger.LdgCode
LEFT JOIN mDistrict AS FromDst ON B.FromStation = FromDst.DstCode
LEFT JOIN mDistrict AS ToDst ON B.ToStation = ToDst.DstCode
LEFT JOIN mConsignee AS ConsigneeMas ON B.Consignee = ConsigneeMas.ConCode
LEFT JOIN mConsignee AS ConsignorMas ON B.Consignor = ConsignorMas.ConCode
LEFT JOIN mUnit ON B.UntCode = mUnit.UntCode
LEFT JOIN mPlace ON PartyLedger.PlcCode = mPlace.PlcCode;

-- a transport bill, one row a GR
CREATE VIEW V_TptSaleRep AS
SELECT tptSale.*, tptSaleBdetail.SalbLRNo, tptSaleBdetail.SalbVehCode, tptSaleBdetail.SalbStnCode,
       tptSaleBdetail.SrNo, tptSaleBdetail.SalbLRDate, tptSaleBdetail.Rate, tptSaleBdetail.Extra,
       tptSaleBdetail.BillingOn, tptSaleBdetail.SalbDetentionDays, tptSaleBdetail.SalbLrCharges,
       tptSaleBdetail.SalbDoorDeliveryCharges, tptSaleBdetail.SalbOther1,
       tptSaleBdetail.SalbOther2, tptSaleBdetail.SalbEntType, tptSaleBdetail.SalbBookingNo,
       V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2,
       V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin,
       V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan,
       V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName, VehLedger.Party AS Vehicle,
       mDistrict.District
FROM tptSale
JOIN tptSaleBdetail ON tptSaleBdetail.SalbInvoiceNo = tptSale.SalbInvoiceNo
LEFT JOIN V_ParMas ON tptSale.SalbLdgCode = V_ParMas.LdgCode
LEFT JOIN mLedger AS VehLedger ON tptSaleBdetail.SalbVehCode = VehLedger.LdgCode
LEFT JOIN mDistrict ON tptSaleBdetail.SalbStnCode = mDistrict.DstCode;

CREATE VIEW V_TptSaleRepDocket AS
SELECT tptSale.*, tptSaleBdetail.SalbLRNo, tptSaleBdetail.SalbVehCode, tptSaleBdetail.SalbStnCode,
       tptSaleBdetail.SrNo, tptSaleBdetail.SalbLRDate, tptSaleBdetail.Rate, tptSaleBdetail.Extra,
       tptSaleBdetail.BillingOn, tptSaleBdetail.SalbDetentionDays, tptSaleBdetail.SalbLrCharges,
       tptSaleBdetail.SalbDoorDeliveryCharges, tptSaleBdetail.SalbOther1,
       tptSaleBdetail.SalbOther2, tptSaleBdetail.SalbEntType, tptSaleBdetail.SalbBookingNo,
       V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2,
       V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin,
       V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan,
       V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName, tptBookingDocket.DocLrNo,
       tptBookingDocket.DocBookingDate, tptBookingDocket.DocBookingNo, tptBookingDocket.DocLrDate,
       tptBookingDocket.DocParty, tptBookingDocket.DocFromStn, tptBookingDocket.DocToStn,
       tptBookingDocket.DocChallan, tptBookingDocket.DocPartyBillDate, tptBookingDocket.DocInvoice,
       tptBookingDocket.DocDoorDeleveryCharge, tptBookingDocket.DocConsignee,
       tptBookingDocket.DocConsignor, tptBookingDocket.DocCatCode, tptBookingDocket.DocLrCharges,
       tptBookingDocket.DocHamali, tptBookingDocket.DocTotalAmount, tptBookingDocket.DocTax,
       tptBookingDocket.DocUntCode, tptBookingDocket.DocGrandTotal,
       tptBookingDocket.DocActualWeight, tptBookingDocket.DocChargedWeight,
       tptBookingDocket.DocRate, tptBookingDocket.DocFreight, tptBookingDocket.DocPackAndForw,
       tptBookingDocket.DocCOD, tptBookingDocket.DocPayMode, tptBookingDocket.DocPartyBillNo,
       tptBookingDocket.DocTaxCode, tptBookingDocket.DocDeleveryMode, tptBookingDocket.DocNoOfCase,
       tptBookingDocket.DocBillingOn, tptBookingDocket.DocDelevery,
       tptBookingDocket.DocDeleveryDate, tptBookingDocket.DocLocal, tptBookingDocket.DocPartyRefNo,
       tptBookingDocket.DocPartyBillValue, tptBookingDocket.DocChallanNo, tptBookingDocket.DocType,
       tptBookingDocket.DocArrivalDate, tptBookingDocket.DocUnloadingDate,
       tptBookingDocket.DocRemarks, tptBookingDocket.DocServiceTaxPaidBy,
       tptBookingDocket.DocRemark1, tptBookingDocket.DocRemark2, tptBookingDocket.DocCCAttached,
       tptBookingDocket.DocPHD, tptBookingDocket.DocCancel, tptBookingDocket.DocSuppleInvGen,
       tptBookingDocket.DocSuppleInvNo, tptBookingDocket.DocVehRate, tptBookingDocket.DocAdvParty,
       tptBookingDocket.DocBookType, tptBookingDocket.DocToStn2, tptBookingDocket.DocImpExpType,
       tptBookingDocket.DocContainerNo, tptBookingDocket.DocSealNo, tptBookingDocket.DocEwayBillNo,
       tptBookingDocket.DocRevCharge, tptBookingDocket.DocMotCode,
       tptBookingDocket.DocAdvPartyCashBank, tptBookingDocket.DocAdvPartyChequeNo,
       tptBookingDocket.DocAdvPartyChequeDate, tptBookingDocket.DocSerial,
       tptBookingDocket.DocSeries, VehLedger.Party AS Vehicle, mDistrict.District
FROM tptSale
JOIN tptSaleBdetail ON tptSaleBdetail.SalbInvoiceNo = tptSale.SalbInvoiceNo
LEFT JOIN V_ParMas ON tptSale.SalbLdgCode = V_ParMas.LdgCode
LEFT JOIN tptBookingDocket ON tptSaleBdetail.SalbLRNo = tptBookingDocket.DocLrNo
LEFT JOIN mLedger AS VehLedger ON tptSaleBdetail.SalbVehCode = VehLedger.LdgCode
LEFT JOIN mDistrict ON tptSaleBdetail.SalbStnCode = mDistrict.DstCode;

CREATE VIEW V_TptSaleRepDocketVeh AS
SELECT tptSale.*, tptSaleBdetail.SalbLRNo, tptSaleBdetail.SalbVehCode, tptSaleBdetail.SalbStnCode,
       tptSaleBdetail.SrNo, tptSaleBdetail.SalbLRDate, tptSaleBdetail.Rate, tptSaleBdetail.Extra,
       tptSaleBdetail.BillingOn, tptSaleBdetail.SalbDetentionDays, tptSaleBdetail.SalbLrCharges,
       tptSaleBdetail.SalbDoorDeliveryCharges, tptSaleBdetail.SalbOther1,
       tptSaleBdetail.SalbOther2, tptSaleBdetail.SalbEntType, tptSaleBdetail.SalbBookingNo,
       V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2,
       V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin,
       V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan,
       V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName, tptBookingDocket.DocLrNo,
       tptBookingDocket.DocBookingDate, tptBookingDocket.DocBookingNo, tptBookingDocket.DocLrDate,
       tptBookingDocket.DocParty, tptBookingDocket.DocFromStn, tptBookingDocket.DocToStn,
       tptBookingDocket.DocChallan, tptBookingDocket.DocPartyBillDate, tptBookingDocket.DocInvoice,
       tptBookingDocket.DocDoorDeleveryCharge, tptBookingDocket.DocConsignee,
       tptBookingDocket.DocConsignor, tptBookingDocket.DocCatCode, tptBookingDocket.DocLrCharges,
       tptBookingDocket.DocHamali, tptBookingDocket.DocTotalAmount, tptBookingDocket.DocTax,
       tptBookingDocket.DocUntCode, tptBookingDocket.DocGrandTotal,
       tptBookingDocket.DocActualWeight, tptBookingDocket.DocChargedWeight,
       tptBookingDocket.DocRate, tptBookingDocket.DocFreight, tptBookingDocket.DocPackAndForw,
       tptBookingDocket.DocCOD, tptBookingDocket.DocPayMode, tptBookingDocket.DocPartyBillNo,
       tptBookingDocket.DocTaxCode, tptBookingDocket.DocDeleveryMode, tptBookingDocket.DocNoOfCase,
       tptBookingDocket.DocBillingOn, tptBookingDocket.DocDelevery,
       tptBookingDocket.DocDeleveryDate, tptBookingDocket.DocLocal, tptBookingDocket.DocPartyRefNo,
       tptBookingDocket.DocPartyBillValue, tptBookingDocket.DocChallanNo, tptBookingDocket.DocType,
       tptBookingDocket.DocArrivalDate, tptBookingDocket.DocUnloadingDate,
       tptBookingDocket.DocRemarks, tptBookingDocket.DocServiceTaxPaidBy,
       tptBookingDocket.DocRemark1, tptBookingDocket.DocRemark2, tptBookingDocket.DocCCAttached,
       tptBookingDocket.DocPHD, tptBookingDocket.DocCancel, tptBookingDocket.DocSuppleInvGen,
       tptBookingDocket.DocSuppleInvNo, tptBookingDocket.DocVehRate, tptBookingDocket.DocAdvParty,
       tptBookingDocket.DocBookType, tptBookingDocket.DocToStn2, tptBookingDocket.DocImpExpType,
       tptBookingDocket.DocContainerNo, tptBookingDocket.DocSealNo, tptBookingDocket.DocEwayBillNo,
       tptBookingDocket.DocRevCharge, tptBookingDocket.DocMotCode,
       tptBookingDocket.DocAdvPartyCashBank, tptBookingDocket.DocAdvPartyChequeNo,
       tptBookingDocket.DocAdvPartyChequeDate, tptBookingDocket.DocSerial,
       tptBookingDocket.DocSeries, VehLedger.Party AS Vehicle, mDistrict.District
FROM tptSale
JOIN tptSaleBdetail ON tptSaleBdetail.SalbInvoiceNo = tptSale.SalbInvoiceNo
LEFT JOIN V_ParMas ON tptSale.SalbLdgCode = V_ParMas.LdgCode
LEFT JOIN tptBookingDocket ON tptSaleBdetail.SalbLRNo = tptBookingDocket.DocLrNo
LEFT JOIN mLedger AS VehLedger ON tptSaleBdetail.SalbVehCode = VehLedger.LdgCode
LEFT JOIN mDistrict ON tptSaleBdetail.SalbStnCode = mDistrict.DstCode;

CREATE VIEW V_TptSaleRepManual AS
SELECT tptSale.*, tptSaleBdetailM.SalWeight, tptSaleBdetailM.SalVehicleNo,
       tptSaleBdetailM.SalToStn, tptSaleBdetailM.Serial, tptSaleBdetailM.SalGrNo,
       tptSaleBdetailM.SalCase, tptSaleBdetailM.SalLabour, tptSaleBdetailM.SalExtra,
       tptSaleBdetailM.SalBillingOn, tptSaleBdetailM.SalDetentionDay, tptSaleBdetailM.SalRemarks,
       tptSaleBdetailM.SalDoorDelev, tptSaleBdetailM.SalFromStn, tptSaleBdetailM.SalGrDate,
       tptSaleBdetailM.SalRate, tptSaleBdetailM.SalDetentionAmt, tptSaleBdetailM.SalTotalAmt,
       tptSaleBdetailM.SalExpDelvDate, tptSaleBdetailM.SalArrivalDate,
       tptSaleBdetailM.SalUnloadingDate, tptSaleBdetailM.SalGrCharges,
       tptSaleBdetailM.SalInvoiceNoGR, V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs,
       V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State,
       V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin,
       V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM tptSale
JOIN tptSaleBdetailM ON tptSaleBdetailM.SalbInvoiceNo = tptSale.SalbInvoiceNo
LEFT JOIN V_ParMas ON tptSale.SalbLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_TptSaleRepLoaderOther AS
SELECT tptSaleLoader.*, tptSaleLoaderDetail.tpSalSerial, V_ParMas.LdgCode, V_ParMas.Party,
       V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place,
       V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile,
       V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo,
       V_ParMas.GroupName, mTax.TaxName, mTax.TaxPer
FROM tptSaleLoader
JOIN tptSaleLoaderDetail ON tptSaleLoaderDetail.tpSalInvoiceNo = tptSaleLoader.tpSalInvoiceNo
LEFT JOIN V_ParMas ON tptSaleLoader.tpSalLdgCode = V_ParMas.LdgCode
LEFT JOIN mTax ON tptSaleLoader.tpSalTaxCode = mTax.TaxCode;

CREATE VIEW V_TptSaleDocketRecd AS
SELECT tptSaleDocketRecd.*, tptSaleDocketRecdDetails.tSchrRecvNo, tptSaleDocketRecdDetails.SdrGrNo,
       tptSaleDocketRecdDetails.SdrGrAmount, tptSaleDocketRecdDetails.SdrLabour,
       tptSaleDocketRecdDetails.SdrDelivery
FROM tptSaleDocketRecd
JOIN tptSaleDocketRecdDetails ON tptSaleDocketRecdDetails.SdrInvoiceNo = tptSaleDocketRecd.SdrInvoiceNo;

-- a quotation, one row a route: its stations, rate and the party it is made for
CREATE VIEW V_TptQuoteSale AS
SELECT tptQuoteSale.*, tptQuoteSaleDetail.QtsSerial, tptQuoteSaleDetail.QtsFrmStnCode,
       tptQuoteSaleDetail.QtsToStnCode, tptQuoteSaleDetail.QtsBillingOn,
       tptQuoteSaleDetail.QtsVehTypeCode, tptQuoteSaleDetail.QtsRate,
       tptQuoteSaleDetail.QtsTransitDays, tptQuoteSaleDetail.QtsRemark1,
       tptQuoteSaleDetail.QtsRemark2, FromDst.District AS FromStn, ToDst.District AS ToStn,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile,
       V_ParMas.Email, V_ParMas.GSTNo
FROM tptQuoteSale
JOIN tptQuoteSaleDetail ON tptQuoteSaleDetail.QtsQuoteNo = tptQuoteSale.QtsQuoteNo
LEFT JOIN mDistrict AS FromDst ON tptQuoteSaleDetail.QtsFrmStnCode = FromDst.DstCode
LEFT JOIN mDistrict AS ToDst ON tptQuoteSaleDetail.QtsToStnCode = ToDst.DstCode
LEFT JOIN V_ParMas ON tptQuoteSale.QtsLdgCode = V_ParMas.LdgCode;

-- a received challan, one row a GR
CREATE VIEW V_TptDocChallanRecvRep AS
SELECT tptDocChallanReceive.*, tptDocChallanReceiveDetails.DorLrNo,
       tptDocChallanReceiveDetails.DorNoOfCase, tptDocChallanReceiveDetails.DorFreight,
       tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode,
       tptDocChallanReceiveDetails.DorConsignee, tptDocChallanReceiveDetails.DorConsignor,
       tptDocChallanReceiveDetails.DorToStation, tptDocChallanReceiveDetails.DorCatCode,
       tptDocChallanReceiveDetails.DorUntCode, tptDocChallanReceiveDetails.DorFromStn,
       tptDocChallanReceiveDetails.DorSerial, tptDocChallanReceiveDetails.DorBillingOn,
       tptDocChallanReceiveDetails.DorRemarks, tptDocChallanReceiveDetails.DorLrDate,
       tptDocChallanReceiveDetails.DorActualWeight,
       tptDocChallanReceiveDetails.DorChargedWeight, tptDocChallanReceiveDetails.DorBookingNo,
       tptDocChallanReceiveDetails.DorTransitLRNo, tptDocChallanReceiveDetails.DorBilledConsignee,
       tptDocChallanReceiveDetails.DorBilledParty,
       tptDocChallanReceiveDetails.DorBilledConsigneeInvNo,
       tptDocChallanReceiveDetails.DorBilledPartyInvNo, tptDocChallanReceiveDetails.DorAgentCode,
       tptDocChallanReceiveDetails.DorRate, tptDocChallanReceiveDetails.DorPrivateMark,
       tptDocChallanReceiveDetails.DorDoorDelvChrg, tptDocChallanReceiveDetails.DorOtherChrg,
       tptDocChallanReceiveDetails.DorThrRecvNo, V_ParMas.LdgCode, V_ParMas.Party,
       V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place,
       V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile,
       V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo, V_ParMas.GSTNo,
       V_ParMas.GroupName, VehLedger.Party AS Vehicle
FROM tptDocChallanReceive
JOIN tptDocChallanReceiveDetails ON tptDocChallanReceiveDetails.tSchrRecvNo = tptDocChallanReceive.tSchrRecvNo
LEFT JOIN V_ParMas ON tptDocChallanReceive.tSchrLdgCode = V_ParMas.LdgCode
LEFT JOIN mLedger AS VehLedger ON tptDocChallanReceive.tSchrVehCode = VehLedger.LdgCode;

CREATE VIEW V_TptDocChallanRecvdCommRep AS
SELECT tptDocChallanReceive.*, tptDocChallanRecvCommDet.tSchcCommBaseOn, tptDocChallanRecvCommDet.tSchcCommPer,
       tptDocChallanRecvCommDet.tSchcCommission, tptDocChallanRecvCommDet.tSchcRemarks, V_ParMas.LdgCode,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin, V_ParMas.Phone,
       V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan, V_ParMas.DLNo,
       V_ParMas.GSTNo, V_ParMas.GroupName
FROM tptDocChallanReceive
JOIN tptDocChallanRecvCommDet ON tptDocChallanRecvCommDet.tSchrRecvNo = tptDocChallanReceive.tSchrRecvNo
LEFT JOIN V_ParMas ON tptDocChallanReceive.tSchrLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_TptDocChallanRecThr AS
SELECT tptDocChRecIssToThr.*, tptDocChRecIssToThrDetails.DotToStation,
       tptDocChRecIssToThrDetails.DotConsignee, tptDocChRecIssToThrDetails.DotConsignor,
       tptDocChRecIssToThrDetails.DotCatCode, tptDocChRecIssToThrDetails.DotUntCode,
       tptDocChRecIssToThrDetails.DotFromStn, tptDocChRecIssToThrDetails.DotAgentCode,
       tptDocChRecIssToThrDetails.DotSerial, tptDocChRecIssToThrDetails.DotLrDate,
       tptDocChRecIssToThrDetails.DotNoOfCase, tptDocChRecIssToThrDetails.DotActualWeight,
       tptDocChRecIssToThrDetails.DotChargedWeight, tptDocChRecIssToThrDetails.DotBillingOn,
       tptDocChRecIssToThrDetails.DotDeleveryMode, tptDocChRecIssToThrDetails.DotPayMode,
       tptDocChRecIssToThrDetails.DotFreight, tptDocChRecIssToThrDetails.DotRemarks,
       tptDocChRecIssToThrDetails.DotTransitLRNo, tptDocChRecIssToThrDetails.DotRate,
       tptDocChRecIssToThrDetails.DotPrivateMark, tptDocChRecIssToThrDetails.DotDoorDelvChrg,
       tptDocChRecIssToThrDetails.DotOtherChrg, tptDocChRecIssToThrDetails.DotLrNo,
       tptDocChRecIssToThrDetails.tSchrRecvNo, tptDocChRecIssToThrDetails.DotBookingNo,
       V_ParMas.LdgCode, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2,
       V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo, V_ParMas.Pin,
       V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Tin, V_ParMas.Cst, V_ParMas.Pan,
       V_ParMas.DLNo, V_ParMas.GSTNo, V_ParMas.GroupName
FROM tptDocChRecIssToThr
JOIN tptDocChRecIssToThrDetails ON tptDocChRecIssToThrDetails.tIthrRecvNo = tptDocChRecIssToThr.tIthrRecvNo
LEFT JOIN V_ParMas ON tptDocChRecIssToThr.tIthrLdgCode = V_ParMas.LdgCode;

CREATE VIEW V_TptDocRecvdDeleveryRep AS
SELECT tptBookingRecvdDocketDelvDet.*, tptDocChallanReceiveDetails.DorLrNo,
       tptDocChallanReceiveDetails.tSchrRecvNo, tptDocChallanReceiveDetails.DorNoOfCase,
       tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorDeleveryMode,
       tptDocChallanReceiveDetails.DorPayMode,
       tptDocChallanReceiveDetails.DorConsignee, tptDocChallanReceiveDetails.DorConsignor,
       tptDocChallanReceiveDetails.DorToStation, tptDocChallanReceiveDetails.DorCatCode,
       tptDocChallanReceiveDetails.DorUntCode, tptDocChallanReceiveDetails.DorFromStn,
       tptDocChallanReceiveDetails.DorSerial, tptDocChallanReceiveDetails.DorBillingOn,
       tptDocChallanReceiveDetails.DorRemarks, tptDocChallanReceiveDetails.DorLrDate,
       tptDocChallanReceiveDetails.DorActualWeight,
       tptDocChallanReceiveDetails.DorChargedWeight, tptDocChallanReceiveDetails.DorTransitLRNo,
       tptDocChallanReceiveDetails.DorBilledConsignee, tptDocChallanReceiveDetails.DorBilledParty,
       tptDocChallanReceiveDetails.DorBilledConsigneeInvNo,
       tptDocChallanReceiveDetails.DorBilledPartyInvNo, tptDocChallanReceiveDetails.DorAgentCode,
       tptDocChallanReceiveDetails.DorRate, tptDocChallanReceiveDetails.DorPrivateMark,
       tptDocChallanReceiveDetails.DorDoorDelvChrg, tptDocChallanReceiveDetails.DorOtherChrg,
       tptDocChallanReceiveDetails.DorThrRecvNo
FROM tptBookingRecvdDocketDelvDet
JOIN tptDocChallanReceiveDetails ON tptDocChallanReceiveDetails.DorBookingNo = tptBookingRecvdDocketDelvDet.DorBookingNo;

-- Prints that pick their rows only by the report's selection formula (RptSale, RptTransport,
-- RptVouchers). Each holds its table's columns and the joins the code makes for that kind of row.

-- a cover note, picked by CvnInvoiceNo: a row for each bill or GR it lists, with its party
CREATE VIEW V_TptCoverNote AS
SELECT tptCoverNote.*, tptCoverNoteDetails.CvnSerial, tptCoverNoteDetails.CvnDocType,
       tptCoverNoteDetails.CvnDocNo, tptCoverNoteDetails.CvnDocDate, tptCoverNoteDetails.CvnAmount,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.GSTNo
FROM tptCoverNote
LEFT JOIN tptCoverNoteDetails ON tptCoverNoteDetails.CvnInvoiceNo = tptCoverNote.CvnInvoiceNo
 AND tptCoverNoteDetails.CompId = tptCoverNote.CompId
LEFT JOIN V_ParMas ON tptCoverNote.CvnLdgCode = V_ParMas.LdgCode;

-- a money receipt, picked by MrcNo; its party and tax as GSTR-1's B2B list joins them
CREATE VIEW V_TptMoneyReceipt AS
SELECT tptMoneyReceipt.*, V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address,
       V_ParMas.Address2, V_ParMas.Address3, V_ParMas.Place, V_ParMas.State, V_ParMas.SttNo,
       V_ParMas.Pin, V_ParMas.Phone, V_ParMas.Mobile, V_ParMas.Email, V_ParMas.Pan,
       V_ParMas.GSTNo, V_ParMas.GroupName, mTax.TaxName, mTax.TaxPer
FROM tptMoneyReceipt
LEFT JOIN V_ParMas ON tptMoneyReceipt.LdgCode = V_ParMas.LdgCode
LEFT JOIN mTax ON tptMoneyReceipt.MrcTaxCode = mTax.TaxCode;

-- a supplementary invoice, picked by SppInvoiceNo: a row for each GR it bills, with its party
CREATE VIEW V_TptSuppleInvoiceRep AS
SELECT tptSupplementryInvoice.*, tptSupplementryInvoiceDetails.SppSerial,
       tptSupplementryInvoiceDetails.SppBookingNo, tptSupplementryInvoiceDetails.SppLrNo,
       tptSupplementryInvoiceDetails.SppGrAmount, tptSupplementryInvoiceDetails.SppAmount,
       V_ParMas.Party, V_ParMas.PrintAs, V_ParMas.Address, V_ParMas.Address2, V_ParMas.Address3,
       V_ParMas.Place, V_ParMas.State, V_ParMas.GSTNo
FROM tptSupplementryInvoice
LEFT JOIN tptSupplementryInvoiceDetails ON tptSupplementryInvoiceDetails.SppInvoiceNo = tptSupplementryInvoice.SppInvoiceNo
 AND tptSupplementryInvoiceDetails.CompId = tptSupplementryInvoice.CompId
LEFT JOIN V_ParMas ON tptSupplementryInvoice.SppLdgCode = V_ParMas.LdgCode;

-- a docket's unloading report, picked by DocUrNo: the docket (V_TptBookingDocket, with its party,
-- stations, consignor and consignee) and the unloading figures of its delivery details, joined
-- as the GR/LR register joins them (tptBookingDocket.DocBookingNo)
CREATE VIEW V_TptDocUnloadingRep AS
SELECT V_TptBookingDocket.*, tptBookingDocketDelvDet.DocUrNo, tptBookingDocketDelvDet.DocUrDate,
       tptBookingDocketDelvDet.DocUrUnLoadAmt, tptBookingDocketDelvDet.DocUrDetenAmt,
       tptBookingDocketDelvDet.DocUrDeducAmtShort, tptBookingDocketDelvDet.DocUrDeducAmtDiamage,
       tptBookingDocketDelvDet.DocUrOthCharges, tptBookingDocketDelvDet.DocUrLoadingAmt,
       tptBookingDocketDelvDet.DocUrExtraAmt
FROM tptBookingDocketDelvDet
JOIN V_TptBookingDocket ON V_TptBookingDocket.DocBookingNo = tptBookingDocketDelvDet.DocBookingNo
 AND V_TptBookingDocket.CompId = tptBookingDocketDelvDet.CompId;

-- a printing job's material issue, one row a line, picked by IssueNo
CREATE VIEW V_PrnJob_Issue AS
SELECT tPrnIssue.*, tPrnIssueDetails.IssPrdCode, V_ProMas.Product, V_ProMas.PackSize,
       tPrnIssueDetails.IssBatchNo, tPrnIssueDetails.IssReqQty, tPrnIssueDetails.IssueQty
FROM tPrnIssue
JOIN tPrnIssueDetails ON tPrnIssueDetails.IssueNo = tPrnIssue.IssueNo
 AND tPrnIssueDetails.CompID = tPrnIssue.CompId
LEFT JOIN V_ProMas ON tPrnIssueDetails.IssPrdCode = V_ProMas.PrdCode;

-- The online server's shop database (the Initial Catalog of GeneralClass.EvvaNex_Online and
-- EvvaNexSqlClient): the tables and procedures the sync code calls.

-- Select MerchantID, MerShopName from Merchant (frmSyncData, merchant bills)
CREATE TABLE Merchant (
    MerchantID varchar(20) NOT NULL,
    MerShopName varchar(100) NULL
);

-- Update Product Set Product.TaxID=... where Product.ProductID = ?
CREATE TABLE Product (
    ProductID varchar(20) NOT NULL,
    TaxID int NOT NULL DEFAULT 1
);

-- A merchant's stock of a product: matched on the barcode (ProMetaTag) and MerchantID (the
-- shop's CompID); the upload sets the rest.
CREATE TABLE ProductDetail (
    PMID varchar(20) NOT NULL,
    ProductId varchar(20) NULL,
    MerchantID varchar(20) NOT NULL,
    ProMetaTag varchar(50) NULL,
    ProBatchNo varchar(50) NULL,
    ProSellerPrice decimal(18,2) NOT NULL DEFAULT 0,
    ProCp decimal(18,2) NOT NULL DEFAULT 0,
    ProMRP decimal(18,2) NOT NULL DEFAULT 0,
    ProSp decimal(18,2) NOT NULL DEFAULT 0,
    ProQtyMin bigint NOT NULL DEFAULT 0,
    ProQtyMax bigint NOT NULL DEFAULT 0,
    ProExpiry DATETIME NULL
);

DELIMITER //

-- sp_StockUpdate @dtStockForUpload (the stock table frmSyncData/ClassForAutoSync build: DcCompId,
-- DcBarcode, DcMinQty, DcMaxQty = balance, DcPurcRate, DcSaleRate, DcMrp, DcBatchNo, DcExp,
-- DcSaleRateWoTax, ...): each row updates the merchant's ProductDetail of that barcode, as the
-- older row-by-row upload (ShowDataForUploadAndUploadAlso) did. The table-valued parameter
-- arrives as the temporary table dtStockForUpload.
CREATE PROCEDURE sp_StockUpdate()
BEGIN
    UPDATE ProductDetail p JOIN dtStockForUpload s ON p.ProMetaTag = s.DcBarcode AND p.MerchantID = s.DcCompId
       SET p.ProBatchNo = s.DcBatchNo, p.ProSellerPrice = s.DcSaleRate, p.ProCp = s.DcPurcRate, p.ProMRP = s.DcMrp,
           p.ProSp = s.DcSaleRateWoTax, p.ProQtyMin = s.DcMinQty, p.ProQtyMax = s.DcMaxQty, p.ProExpiry = s.DcExp;
END //

-- sp_TaxUpdate @dtStockForUpload: the product of each barcode takes the row's DcTaxID, as the
-- older upload set Product.TaxID from the tax rate.
CREATE PROCEDURE sp_TaxUpdate()
BEGIN
    UPDATE Product pr JOIN ProductDetail p ON pr.ProductID = p.ProductId
       JOIN dtStockForUpload s ON p.ProMetaTag = s.DcBarcode AND p.MerchantID = s.DcCompId
       SET pr.TaxID = s.DcTaxID;
END //

-- sp_SelectBillData @MerchantID: the merchant's bill lines that are neither pending nor
-- cancelled, with the names the savers read (those of the older direct query on V_BillDetails,
-- and PMID).
CREATE PROCEDURE sp_SelectBillData(IN pMerchantID varchar(20))
BEGIN
    SELECT BillNo, BillDate, OrderID, OrderDate, NetAmount, PaymentType, OrderQty, OrderRate, OrderAmount, TaxID, DisID, OtherTax,
           DelCharges, CONCAT(UserFirstName, ' ', UserLastName) AS BillToPartyName, UserMobile AS BillToMobileNo,
           CONCAT(UserLocationName, ' ', UserAddressLine1) AS BillToAddress1, UserAddressLine2 AS BillToAddress2,
           UserAddressLine3 AS BillToAddress3, userpin AS BillToPinCode, StateName AS BillToState, ProMetaTag AS Barcode,
           ProBatchNo, ProSp AS SaleRate, ProCp AS PurRate, ProMRP AS MRP, TaxRate AS TaxPer, ProExpiry, PMID
      FROM DB_RalleVex.V_BillDetails
     WHERE OrderStatus NOT IN ('Pending', 'Cancelled') AND MerchantID = pMerchantID
     ORDER BY BillDate DESC, BillNo DESC;
END //

-- sp_SelectCancelBillData @MerchantID: the numbers of the merchant's cancelled bills.
CREATE PROCEDURE sp_SelectCancelBillData(IN pMerchantID varchar(20))
BEGIN
    SELECT DISTINCT BillNo FROM DB_RalleVex.V_BillDetails WHERE OrderStatus = 'Cancelled' AND MerchantID = pMerchantID;
END //

DELIMITER ;

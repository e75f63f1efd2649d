-- The service's database: the tables, columns and procedures that its code uses.
CREATE TABLE dbo.Adjustment (AdjustmentId int, AdjustmentTypeId int, SarfaslId int, AdjustmentName nvarchar(100), AdjustmentAliasName nvarchar(100), IsPercent bit, BaseValue decimal(18,2), myTimeStamp rowversion)
GO
CREATE TABLE dbo.AdjustmentType (AdjustmentTypeId int, AdjustmentTypeName nvarchar(100))
GO
CREATE TABLE dbo.AdvancedPrintSetup (UserId int, ReportKey nvarchar(100), ReportNameOfUser nvarchar(100), FieldName nvarchar(100), ColName nvarchar(100), OnvaneTitr nvarchar(100), Namayesh bit, Col int, GhalamName nvarchar(100), GhalamSize int, GhalamStyle nvarchar(50), GhalamForeColorCode int, JahateNamayesh int, Pahna int)
GO
CREATE TABLE dbo.Anbar (AnbarId int, AnbarName nvarchar(100), Description nvarchar(255))
GO
CREATE TABLE dbo.AnbargardaniFromAndroid (AnbargardaniFromAndroidId int IDENTITY(1,1), AnbargardaniNumber int, AnbargadaniDate datetime, AnbargardaniTime nvarchar(20), UserId int, Shenaseh int, FewRadif int)
GO
CREATE TABLE dbo.AnbargardaniItemFromAndroid (AnbargardaniItemFromAndroidId int IDENTITY(1,1), AnbargardaniFromAndroidId int, ProductId int, ProductCode nvarchar(50), ProductFanniCode nvarchar(50), ProductName nvarchar(255), Shomaresh decimal(18,3))
GO
CREATE TABLE dbo.BankAccounts (AccountId int, BankId int, CustomerId int, AccountNumber nvarchar(50), Col_Code nvarchar(20), Moien_Code nvarchar(20), Tafzili_Code nvarchar(20), Description nvarchar(255), BranchName nvarchar(100), BranchNumber nvarchar(50), CartNumber nvarchar(50), SahebHesab nvarchar(100), Shaba nvarchar(50), Jari_Hasaneh bit, Pos_Connected bit, IsActive bit, HasShaba bit)
GO
CREATE TABLE dbo.Banks (BankId int, BankName nvarchar(100))
GO
CREATE TABLE dbo.Customer (CustomerId int, FirstName nvarchar(100), LastName nvarchar(100), FullName nvarchar(200), CustomerCode nvarchar(50), Address nvarchar(255), PrintCode bit, PrintAddress bit, OfficeTel nvarchar(50), OfficeMobile nvarchar(50), Col_Code_Bed nvarchar(20), Moien_Code_Bed nvarchar(20), Tafzili_Code_Bed nvarchar(20), Col_Code_Bes nvarchar(20), Moien_Code_Bes nvarchar(20), Tafzili_Code_Bes nvarchar(20), Description nvarchar(255), AliasName nvarchar(100), EconomicCode nvarchar(50), NationCode nvarchar(50), FaxNo nvarchar(50), Email nvarchar(100), WebSite nvarchar(100), ConnectCustName nvarchar(100), ConnectCustTel nvarchar(50), ConnectCustMobile nvarchar(50), ContactDate datetime, MohlatTasviyeh int, Etebar decimal(18,2), FirstBedBes decimal(18,2), Porsant decimal(18,2), FactOutOfEtebar bit, Foroosh bit, Personel bit, Vaseteh bit, IsActive bit, Kharid bit, InBlackList bit, SellTypeId int, CodePosti nvarchar(20), Job nvarchar(100), MasirId int, Latitude decimal(18,6), Longitude decimal(18,6), RegionId int)
GO
CREATE TABLE dbo.CustomerMandeh (CustomerId int, Mandeh decimal(18,2))
GO
CREATE TABLE dbo.Region (RegionId int, HazinehPeik decimal(18,2))
GO
CREATE TABLE dbo.Invoice (InvoiceId int, InvoiceNumber int)
GO
CREATE TABLE dbo.InvoiceItem (InvoiceId int, AnbarId int, ProductId int, ProductCode nvarchar(50), Few decimal(18,3), UOMId int, Price decimal(18,2), TotalPrice decimal(18,2))
GO
CREATE TABLE dbo.InvoiceArm (InvoiceArm image)
GO
CREATE TABLE dbo.InvoicePrintSetup (Name nvarchar(100), IntegerValue int, DecimalValue decimal(18,4), BooleanValue bit, FloatValue real, DateValue datetime, StringValueLow nvarchar(255), StringValueBig nvarchar(max))
GO
CREATE TABLE dbo.Kalam (NUM int, Kalam nvarchar(max), SahebKalam nvarchar(100))
GO
CREATE TABLE dbo.Kitchen (KitchenId int, KitchenName nvarchar(100), Description nvarchar(255), PrinterName nvarchar(255), PaperName nvarchar(100), FewPrint int, PrintOtherOrder bit, myTimeStamp rowversion)
GO
CREATE TABLE dbo.Kitchen_Product (KitchenId int, ProductId int)
GO
CREATE TABLE dbo.MyPcDefault (PcName nvarchar(100), Name nvarchar(100), StringValue nvarchar(255), BooleanValue bit, IntegerValue int)
GO
CREATE TABLE dbo.PPC_ProductMenuCategory (PPC_ProductMenuCategoryId int, CategoryName nvarchar(100), CategoryOrder int, IsActive bit)
GO
CREATE TABLE dbo.PPC_ProductMenu (PPC_ProductMenuId int IDENTITY(1,1), PPC_ProductMenuCategoryId int, TabName nvarchar(100), TabOrder int, IsActive bit, Shenaseh int, myTimeStamp rowversion)
GO
CREATE TABLE dbo.PPC_ProductMenuItem (PPC_ProductMenuItemId int IDENTITY(1,1), PPC_ProductMenuId int, ButtonNo int, Product_AnbarID int, ProductCode nvarchar(50), ProductMinName nvarchar(100), IsActive bit, HasOtherKitchen bit, myTimeStamp rowversion)
GO
CREATE TABLE dbo.Pro_SellType (Pro_SellTypeId int, ProductId int, SellTypeId int, Price decimal(18,2))
GO
CREATE TABLE dbo.Pro_UOM (Pro_UOMId int, ProductId int, UOMId int, ConvertionFactor decimal(18,3), SalePrice decimal(18,2), MasrafkonandehPrice decimal(18,2), PercentDiscount decimal(18,2), ProductCode nvarchar(50))
GO
CREATE TABLE dbo.Product (ProductId int, AnbarId int, ProductSubGroupId int, UOMId int, KitchenId int, PlaceId int, OtherKitchenId int, WeightUnit int, ProductCode nvarchar(50), ProductFanniCode nvarchar(50), ProductName nvarchar(255), P_Country nvarchar(100), Description nvarchar(255), Model nvarchar(100), AvePurchasePrice decimal(18,2), PurchasePrice decimal(18,2), SalePrice decimal(18,2), LastSalePrice decimal(18,2), Maliat decimal(18,2), Avarez decimal(18,2), PercentDiscount decimal(18,2), DiscountValue decimal(18,2), IsActive bit, Personeli bit, Include_MaliatAvarez bit, HasOtherKitchen bit, ForceDiscountByValue bit, MasrafkonandehPrice decimal(18,2), PhiTamamShodehAfterMaliatAvarez decimal(18,2), Vazn decimal(18,3), Picture image, myTimeStamp rowversion)
GO
CREATE TABLE dbo.Product_Anbar (Product_AnbarID int, ProductId int, AnbarId int, Exist decimal(18,3))
GO
CREATE TABLE dbo.ProductCodes (ProductCodeId int, AnbarId int, ProductId int, ProductCode nvarchar(50))
GO
CREATE TABLE dbo.ProductMainGroup (ProductMainGroupId int, ProductMainGroupName nvarchar(100))
GO
CREATE TABLE dbo.ProductSubGroup (ProductSubGroupId int, ProductMainGroupId int, ProductSubGroupName nvarchar(100))
GO
CREATE TABLE dbo.ProductOrder (ProductOrderId int IDENTITY(1,1), OrderNumber int, OrderDate datetime, OrderTime nvarchar(20), CustomerId int, UserId int, OrderType nvarchar(50), Description nvarchar(255))
GO
CREATE TABLE dbo.ProductOrderItem (ProductOrderItemId int IDENTITY(1,1), ProductOrderId int, AnbarId int, ProductId int, ProductCode nvarchar(50), ProductFanniCode nvarchar(50), BaseUOMId int, UOMId int, Few decimal(18,3), FewInUOM decimal(18,3), FewBox int, Price decimal(18,2), SubTotalPrice decimal(18,2), DiscountPercent decimal(18,2), DiscountValue decimal(18,2), Maliat decimal(18,2), Avarez decimal(18,2), TotalPrice decimal(18,2), Description nvarchar(255))
GO
CREATE TABLE dbo.PublicRestPrinter (PublicRestPrinterId int, PublicRestPrinterName nvarchar(100), PrinterName nvarchar(255), PaperName nvarchar(100), FewPrint int, PrintTypeInPublicRestPrinter int)
GO
CREATE TABLE dbo.PublicRestPrinterItem (PublicRestPrinterId int, KitchenId int)
GO
CREATE TABLE dbo.RemotePrinter (RemotePrinterId int, RemotePrinterName nvarchar(100), PrinterName nvarchar(255), PaperName nvarchar(100), FewPrint int)
GO
CREATE TABLE dbo.Rest_ProductMenu (Rest_ProductMenuId int, PPC_ProductMenuCategoryId int, TabName nvarchar(100), TabOrder int, IsActive bit, Shenaseh int)
GO
CREATE TABLE dbo.Rest_ProductMenuItem (Rest_ProductMenuItemId int, Rest_ProductMenuId int, ButtonNo int, Product_AnbarID int, ProductCode nvarchar(50), ProductMinName nvarchar(100), IsActive bit, HasOtherKitchen bit)
GO
CREATE TABLE dbo.RestEditedTMP (SpeedInvoiceId int, TitleId int, TitleName nvarchar(100), ProductId int, ProductName nvarchar(255), Few decimal(18,3), Description nvarchar(255), LocationName nvarchar(100), FewGuest int, StartDate datetime, StartTime nvarchar(20), CustomerName nvarchar(200), UserName nvarchar(100), ItemDescription nvarchar(255), DeskNumber decimal(18,0), PlaceId int, Outer_Order bit, KitchenId int)
GO
CREATE TABLE dbo.RestInvoiceComment (RestInvoiceCommentId int, RestInvoiceComment nvarchar(255), PriceAddedValue decimal(18,2))
GO
CREATE TABLE dbo.RestInvoiceCommentMenu (RestInvoiceCommentMenuId int, TabName nvarchar(100), TabOrder int, IsActive bit, Shenaseh int)
GO
CREATE TABLE dbo.RestInvoiceCommentMenuItem (RestInvoiceCommentMenuItemId int, RestInvoiceCommentMenuId int, ButtonNo int, RestInvoiceCommentId int, CommentMinName nvarchar(100), IsActive bit)
GO
CREATE TABLE dbo.RestInvoiceLocation (LocationId int, LocationName nvarchar(100), myTimeStamp rowversion)
GO
CREATE TABLE dbo.Room (RoomNumber int, Room_CustomerId int, RoomStatus int)
GO
CREATE TABLE dbo.Room_Customer (Room_CustomerId int, CustomerId int)
GO
CREATE TABLE dbo.Sanad (SanadId int, SanadDate datetime, Sanadnumber1 int, Sanadnumber2 int, StatusId int)
GO
CREATE TABLE dbo.SanadDetail (SanadId int, CommentLine nvarchar(255), Col_Code nvarchar(20), Moien_Code nvarchar(20), Tafzili_Code nvarchar(20), Bed decimal(18,2), Bes decimal(18,2))
GO
CREATE TABLE dbo.SanadIndex (SanadId int, InvoiceId int, CheckId int)
GO
CREATE TABLE dbo.SellType (SellTypeId int, SellTypeName nvarchar(100))
GO
CREATE TABLE dbo.Setup1 (Name nvarchar(100), IntegerValue int, DecimalValue decimal(18,4), BooleanValue bit, DateValue datetime, StringValue nvarchar(max))
GO
CREATE TABLE dbo.SetupNet (UserId int, Name nvarchar(100), StringValue nvarchar(max), IntegerValue int, BooleanValue bit)
GO
CREATE TABLE dbo.SpeedInvoice (SpeedInvoiceId int IDENTITY(1,1), CustomerId int, InvoiceVasetehId int, UserId int, StatusId int, StartDate datetime, StartTime nvarchar(20), DeskNumber decimal(18,0), Outer_Order bit, FNaghd decimal(18,2), FNesieh decimal(18,2), Fcart decimal(18,2), BankAccountIdForCart int, SubTotalPrice decimal(18,2), TotalDiscount decimal(18,2), TotalCharge decimal(18,2), TotalPrice decimal(18,2), Description nvarchar(255), TotalProduct decimal(18,3), SaveFlag bit, InvoiceType char(1), ShiftId int, LocationId int, Bon int, BonBes int, SarfaslIdForBon int, FewGuest int, Personeli bit, GerdShodeh decimal(18,2), RFID nvarchar(50), SumMaliat decimal(18,2), SumAvarez decimal(18,2), SharjRFID int, Editting bit DEFAULT 0, myTimeStamp rowversion)
GO
CREATE TABLE dbo.SpeedInvoiceAdjustment (SpeedInvoiceAdjustmentId int IDENTITY(1,1), SpeedInvoiceId int, AdjustmentId int, IsPercent bit, BaseValue decimal(18,2), Amount decimal(18,2), CommentLine nvarchar(255))
GO
CREATE TABLE dbo.SpeedInvoiceItem (SpeedInvoiceItemId int IDENTITY(1,1), SpeedInvoiceId int, AnbarId int, ProductId int, ProductCode nvarchar(50), BaseUOMId int, UOMId int, FewInUOM decimal(18,3), Few decimal(18,3), Price decimal(18,2), TotalPrice decimal(18,2), Description nvarchar(255), AvePurchasePrice decimal(18,2), PurchasePrice decimal(18,2), IsSaleWithDiscount bit, SubTotalPrice decimal(18,2), DiscountPercent decimal(18,2), DiscountValue decimal(18,2), FirstTime nvarchar(20), EndTime nvarchar(20), KitchenId int, OtherKitchen int, Maliat decimal(18,2), Avarez decimal(18,2))
GO
CREATE TABLE dbo.SpeedInvoiceVaseteh (SpeedInvoiceVasetehId int IDENTITY(1,1), SpeedInvoiceId int, SanadId int, VasetehId int, Darsad_Porsant decimal(18,2), Price decimal(18,2), Value_Porsant decimal(18,2))
GO
CREATE TABLE dbo.SpeedInvoiceDeleted (SpeedInvoiceDeletedId bigint IDENTITY(1,1), SpeedInvoiceId int, CustomerId int, UserId int, StatusId int, StartDate datetime, StartTime nvarchar(20), FNaghd decimal(18,2), FNesieh decimal(18,2), Fcart decimal(18,2), BankAccountIdForCart int, DeskNumber decimal(18,0), Outer_Order bit, SubTotalPrice decimal(18,2), TotalCharge decimal(18,2), TotalDiscount decimal(18,2), TotalPrice decimal(18,2), Description nvarchar(255), TotalProduct decimal(18,3), SaveFlag bit, InvoiceType char(1), ShiftId int, LocationId int, FewGuest int, DeletedDate datetime, DeletedTime nvarchar(20), DelByUser int)
GO
CREATE TABLE dbo.SpeedInvoiceDeletedItem (SpeedInvoiceDeletedItemId bigint IDENTITY(1,1), SpeedInvoiceDeletedId bigint, AnbarId int, ProductId int, ProductCode nvarchar(50), BaseUOMId int, UOMId int, FewInUOM decimal(18,3), Few decimal(18,3), Price decimal(18,2), Description nvarchar(255), TotalPrice decimal(18,2), PurchasePrice decimal(18,2), AvePurchasePrice decimal(18,2), IsSaleWithDiscount bit, SubTotalPrice decimal(18,2), DiscountPercent decimal(18,2), DiscountValue decimal(18,2), FirstTime nvarchar(20), EndTime nvarchar(20))
GO
CREATE TABLE dbo.SpeedInvoiceDeletedAdjustment (SpeedInvoiceDeletedAdjustmentId bigint IDENTITY(1,1), SpeedInvoiceDeletedId bigint, AdjustmentId int, Ispercent bit, BaseValue decimal(18,2), Amount decimal(18,2), CommentLine nvarchar(255))
GO
CREATE TABLE dbo.SpeedInvoiceDeletedVaseteh (SpeedInvoiceDeletedVasetehId bigint IDENTITY(1,1), SpeedInvoiceDeletedId bigint, VasetehId int, Darsad_Porsant decimal(18,2), Price decimal(18,2), Value_Porsant decimal(18,2))
GO
CREATE TABLE dbo.Status (StatusId int, StatusName nvarchar(100))
GO
CREATE TABLE dbo.UOM (UOMId int, UOMName nvarchar(100))
GO
CREATE TABLE dbo.Users (UserId int, UserName nvarchar(100), UserPassword nvarchar(100), FewGuest bit, NoLessInEdit bit, NoDelInEdit bit, SuperVisor bit, IsActive bit, DeleteRestForiInvoice bit)
GO
CREATE PROCEDURE dbo.InsertToSpeedInvoice @CustomerId int, @InvoiceVasetehId int, @UserId int, @StatusId int, @StartDate datetime, @StartTime nvarchar(20), @DeskNumber decimal(18,0), @Outer_Order bit, @FNaghd decimal(18,2), @FNesieh decimal(18,2), @Fcart decimal(18,2), @BankAccountIdForCart int, @SubTotalPrice decimal(18,2), @TotalDiscount decimal(18,2), @TotalCharge decimal(18,2), @TotalPrice decimal(18,2), @Description nvarchar(255), @TotalProduct decimal(18,3), @SaveFlag bit, @InvoiceType char(1), @ShiftId int, @LocationId int, @Bon int, @BonBes int, @SarfaslIdForBon int, @FewGuest int, @Personeli bit, @GerdShodeh decimal(18,2), @RFID nvarchar(50), @SumMaliat decimal(18,2), @SumAvarez decimal(18,2), @SharjRFID int
AS
BEGIN
    INSERT INTO dbo.SpeedInvoice (CustomerId, InvoiceVasetehId, UserId, StatusId, StartDate, StartTime, DeskNumber, Outer_Order, FNaghd, FNesieh, Fcart, BankAccountIdForCart, SubTotalPrice, TotalDiscount, TotalCharge, TotalPrice, Description, TotalProduct, SaveFlag, InvoiceType, ShiftId, LocationId, Bon, BonBes, SarfaslIdForBon, FewGuest, Personeli, GerdShodeh, RFID, SumMaliat, SumAvarez, SharjRFID)
    VALUES (@CustomerId, @InvoiceVasetehId, @UserId, @StatusId, @StartDate, @StartTime, @DeskNumber, @Outer_Order, @FNaghd, @FNesieh, @Fcart, @BankAccountIdForCart, @SubTotalPrice, @TotalDiscount, @TotalCharge, @TotalPrice, @Description, @TotalProduct, @SaveFlag, @InvoiceType, @ShiftId, @LocationId, @Bon, @BonBes, @SarfaslIdForBon, @FewGuest, @Personeli, @GerdShodeh, @RFID, @SumMaliat, @SumAvarez, @SharjRFID);
    SELECT SCOPE_IDENTITY() AS SpeedInvoiceId;
END
GO
CREATE PROCEDURE dbo.InsertToSpeedInvoiceItem @SpeedInvoiceId int, @AnbarId int, @ProductId int, @ProductCode nvarchar(50), @BaseUOMId int, @UOMId int, @FewInUOM decimal(18,3), @Few decimal(18,3), @Price decimal(18,2), @TotalPrice decimal(18,2), @Description nvarchar(255), @AvePurchasePrice decimal(18,2), @PurchasePrice decimal(18,2), @IsSaleWithDiscount bit, @SubTotalPrice decimal(18,2), @DiscountPercent decimal(18,2), @DiscountValue decimal(18,2), @FirstTime nvarchar(20), @EndTime nvarchar(20), @KitchenId int, @OtherKitchen int, @Maliat decimal(18,2), @Avarez decimal(18,2)
AS
BEGIN
    INSERT INTO dbo.SpeedInvoiceItem (SpeedInvoiceId, AnbarId, ProductId, ProductCode, BaseUOMId, UOMId, FewInUOM, Few, Price, TotalPrice, Description, AvePurchasePrice, PurchasePrice, IsSaleWithDiscount, SubTotalPrice, DiscountPercent, DiscountValue, FirstTime, EndTime, KitchenId, OtherKitchen, Maliat, Avarez)
    VALUES (@SpeedInvoiceId, @AnbarId, @ProductId, @ProductCode, @BaseUOMId, @UOMId, @FewInUOM, @Few, @Price, @TotalPrice, @Description, @AvePurchasePrice, @PurchasePrice, @IsSaleWithDiscount, @SubTotalPrice, @DiscountPercent, @DiscountValue, @FirstTime, @EndTime, @KitchenId, @OtherKitchen, @Maliat, @Avarez);
    SELECT SCOPE_IDENTITY() AS SpeedInvoiceItemId;
END
GO
CREATE PROCEDURE dbo.InsertToSpeedInvoiceAdjustment @SpeedInvoiceId int, @AdjustmentId int, @Ispercent bit, @BaseValue decimal(18,2), @Amount decimal(18,2), @CommentLine nvarchar(255)
AS
BEGIN
    INSERT INTO dbo.SpeedInvoiceAdjustment (SpeedInvoiceId, AdjustmentId, IsPercent, BaseValue, Amount, CommentLine)
    VALUES (@SpeedInvoiceId, @AdjustmentId, @Ispercent, @BaseValue, @Amount, @CommentLine);
    SELECT SCOPE_IDENTITY() AS SpeedInvoiceAdjustmentId;
END
GO
CREATE PROCEDURE dbo.InsertToPPC_ProductMenu @TabName nvarchar(100), @TabOrder int, @IsActive bit, @Shenaseh int
AS
BEGIN
    INSERT INTO dbo.PPC_ProductMenu (TabName, TabOrder, IsActive, Shenaseh) VALUES (@TabName, @TabOrder, @IsActive, @Shenaseh);
    SELECT SCOPE_IDENTITY() AS PPC_ProductMenuId;
END
GO
CREATE PROCEDURE dbo.usp_Inv_PPC_ProductMenuItem_GetByPPC_ProductMenuId @PPC_ProductMenuId int
AS
BEGIN
    SELECT PPC_ProductMenuItemId, ButtonNo, Product_AnbarID, ProductMinName, ProductCode, IsActive FROM dbo.PPC_ProductMenuItem WHERE PPC_ProductMenuId = @PPC_ProductMenuId ORDER BY ButtonNo;
END
GO
CREATE PROCEDURE dbo.usp_Inv_SpeedInvoiceItem_GetBySpeedInvoiceId @SpeedInvoiceID int
AS
BEGIN
    SELECT * FROM dbo.SpeedInvoiceItem WHERE SpeedInvoiceId = @SpeedInvoiceID ORDER BY SpeedInvoiceItemId;
END

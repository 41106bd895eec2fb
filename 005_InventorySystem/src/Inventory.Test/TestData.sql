-- The rows that the 005 tests presume, loaded after the DAL's script (004_InventoryDAL/Database/Inventory.sql)
-- into a fresh "Inventory" database:  psql -v ON_ERROR_STOP=1 -d Inventory -f TestData.sql
-- The IDs are the ones the tests name. Every warehouse has a project warehouse of the same ID, since the
-- transactions give the project warehouse's ID where the tests give a warehouse.
--
--   warehouse  status   used by
--   1          New      OpeningBalanceTransactionTest.CreateTest (waits for its opening balance),
--                       AveragePriceQuantityServiceTest
--   2          Pending  opening balance 41 (open)
--   4          Active   adjustment 53, physical inventory 31 (open), opening balance 40 (closed);
--                       AdjustmentTransactionTest and PhysicalInventoryTransactionTest create their own on it
--   19         Active   receives transfer 1 and the transfers that TransferTransactionTest sends
--   52         Active   sends transfers 1 and 12 and those of TransferTransactionTest (material 19102 in stock)
--   68         Active   area movements 1 (closed) and 15 (open); material 19178 in stock
--   75         Active   TransactionCodeGeneratorTest
-- Codes that TransactionCodeGenerator continues are "yy-nnnnn" (Warehouse.CurrentInCode/CurrentOutCode).

-- The sign-in service: the application "/", the users and their roles
INSERT INTO "aspnet_Applications" ("ApplicationName", "LoweredApplicationName", "ApplicationId", "Description") VALUES
    ('/', '/', 'a0000000-0000-0000-0000-000000000001', 'Inventory');

INSERT INTO "aspnet_Users" ("UserId", "UserName", "LoweredUserName", "IsAnonymous", "LastActivityDate", "ApplicationId") VALUES
    ('b0000000-0000-0000-0000-000000000001', 'testuser', 'testuser', false, '2026-01-04 08:00', 'a0000000-0000-0000-0000-000000000001'),
    ('b0000000-0000-0000-0000-000000000002', 'storekeeper', 'storekeeper', false, '2026-01-04 08:00', 'a0000000-0000-0000-0000-000000000001');

INSERT INTO "aspnet_Membership" ("UserId", "Password", "PasswordFormat", "PasswordSalt", "Email", "LoweredEmail", "IsApproved", "IsLockedOut",
        "CreateDate", "LastLoginDate", "LastPasswordChangedDate", "LastLockoutDate", "FailedPasswordAttemptCount",
        "FailedPasswordAttemptWindowStart", "FailedPasswordAnswerAttemptCount", "FailedPasswordAnswerAttemptWindowStart", "ApplicationId") VALUES
    ('b0000000-0000-0000-0000-000000000001', 'password-placeholder', 0, '', 'testuser@example.com', 'testuser@example.com', true, false,
        '2026-01-04', '2026-01-04', '2026-01-04', '1754-01-01', 0, '1754-01-01', 0, '1754-01-01', 'a0000000-0000-0000-0000-000000000001'),
    ('b0000000-0000-0000-0000-000000000002', 'password-placeholder', 0, '', 'storekeeper@example.com', 'storekeeper@example.com', true, false,
        '2026-01-04', '2026-01-04', '2026-01-04', '1754-01-01', 0, '1754-01-01', 0, '1754-01-01', 'a0000000-0000-0000-0000-000000000001');

-- Administrators see every warehouse, project and contract; InventoryReceipt_Add is the right to receive inventory
INSERT INTO "aspnet_Roles" ("RoleId", "RoleName", "LoweredRoleName", "Description", "ApplicationId") VALUES
    ('c0000000-0000-0000-0000-000000000001', 'Administrators', 'administrators', NULL, 'a0000000-0000-0000-0000-000000000001'),
    ('c0000000-0000-0000-0000-000000000002', 'InventoryReceipt_Add', 'inventoryreceipt_add', NULL, 'a0000000-0000-0000-0000-000000000001');

INSERT INTO "aspnet_UsersInRoles" ("RoleId", "UserId") VALUES
    ('c0000000-0000-0000-0000-000000000001', 'b0000000-0000-0000-0000-000000000001'),
    ('c0000000-0000-0000-0000-000000000002', 'b0000000-0000-0000-0000-000000000002');

-- The storekeeper has delegated his work to testuser
INSERT INTO "Delegation" ("ID", "StartDate", "EndDate", "IsActive", "FromUserId", "ToUserId") VALUES
    (1, '2026-01-01', '2026-12-31', true, 'b0000000-0000-0000-0000-000000000002', 'b0000000-0000-0000-0000-000000000001');

-- Places and the company
INSERT INTO "Currency" ("ID", "Name") VALUES (1, 'Egyptian Pound');
INSERT INTO "Country" ("ID", "Name", "CurrencyID") VALUES (1, 'Egypt', 1);
INSERT INTO "City" ("ID", "Name", "CountryID") VALUES (1, 'Cairo', 1);
INSERT INTO "Company" ("ID", "Code", "Name", "Address", "Phone", "Website", "CityID", "CountryID", "CurrencyID") VALUES
    (1, '1', 'Nile Builders', '12 Tahrir Street', '0223456789', 'http://www.example.com', 1, 1, 1);

INSERT INTO "Destination" ("ID", "Code", "Name", "CityID", "CompanyID") VALUES
    (1, 'CAI', 'Greater Cairo', 1, 1);
INSERT INTO "DestinationUsers" ("ID", "DestinationID", "UserId") VALUES
    (1, 1, 'b0000000-0000-0000-0000-000000000001'),
    (2, 1, 'b0000000-0000-0000-0000-000000000002');

INSERT INTO "Project" ("ID", "Code", "Name", "Area", "Address", "Phone", "Fax", "DestinationID", "UserId") VALUES
    (1, 'P01', 'Metro Line 3 Stations', 'East Cairo', 'Nasr City', NULL, NULL, 1, 'b0000000-0000-0000-0000-000000000001'),
    (2, 'P02', 'Ring Road Bridges', 'South Cairo', 'Maadi', NULL, NULL, 1, 'b0000000-0000-0000-0000-000000000001');
INSERT INTO "ProjectUsers" ("ID", "ProjectID", "UserId") VALUES
    (1, 1, 'b0000000-0000-0000-0000-000000000001'),
    (2, 2, 'b0000000-0000-0000-0000-000000000001');

-- Warehouses (WarehouseStatus: 1 New, 2 Active, 3 Suspended, 4 Pending)
INSERT INTO "Warehouse" ("ID", "Code", "Name", "Address", "Phone", "FinancialAccount", "CurrentInCode", "CurrentOutCode", "WarehouseStatusID") VALUES
    (1,  'NCS', 'New Cairo Store',      'New Cairo',     NULL, '1801', '26-00000', '26-00000', 1),
    (2,  'OBS', 'Obour Store',          'Obour City',    NULL, '1802', '26-00000', '26-00000', 4),
    (4,  'NSC', 'Nasr City Site Store', 'Nasr City',     NULL, '1804', '26-00007', '26-00004', 2),
    (19, 'ABS', 'Abbasiya Store',       'Abbasiya',      NULL, '1819', '26-00011', '26-00002', 2),
    (52, 'OCS', 'October Store',        '6th of October', NULL, '1852', '26-00003', '26-00025', 2),
    (68, 'HLS', 'Heliopolis Store',     'Heliopolis',    NULL, '1868', '26-00001', '26-00002', 2),
    (75, 'MDS', 'Maadi Store',          'Maadi',         NULL, '1875', '26-00041', '26-00057', 2);

-- Every warehouse takes every kind of transaction (TransactionType 1..9)
INSERT INTO "WarehouseTransactions" ("WarehouseID", "TransactionID")
SELECT w."ID", t."TransactionID" FROM "Warehouse" w CROSS JOIN "TransactionType" t;

INSERT INTO "ProjectWarehouse" ("ID", "ProjectID", "WarehouseID") VALUES
    (1, 2, 1),
    (2, 2, 2),
    (4, 1, 4),
    (19, 1, 19),
    (52, 1, 52),
    (68, 2, 68),
    (75, 2, 75);

INSERT INTO "WarehouseUsers" ("ID", "WarehouseID", "UserId") VALUES
    (1, 4, 'b0000000-0000-0000-0000-000000000002'),
    (2, 52, 'b0000000-0000-0000-0000-000000000002');

-- Materials
INSERT INTO "UOM" ("ID", "Code", "Name") VALUES
    (1, 'BAG', 'Bag'),
    (2, 'TON', 'Ton'),
    (3, 'M3', 'Cubic metre'),
    (4, 'M2', 'Square metre');

INSERT INTO "MaterialsCategory" ("ID", "Code", "Name", "AccountNumber") VALUES
    (1, '01', 'Building materials', '1401');
INSERT INTO "MaterialsSubCategory" ("ID", "Code", "Name", "FullCode", "MaterialsCategoryID") VALUES
    (1, '01', 'Structure', '01-01', 1),
    (2, '02', 'Finishing', '01-02', 1);
INSERT INTO "MaterialsSubSubCategory" ("ID", "Code", "Name", "FullCode", "MaterialsSubCategoryID") VALUES
    (1, '01', 'Cement and aggregates', '01-01-01', 1),
    (2, '02', 'Reinforcement steel', '01-01-02', 1),
    (3, '01', 'Tiles', '01-02-01', 2);

INSERT INTO "Material" ("ID", "Code", "Name", "Height", "Width", "Length", "Comment", "IsOnsite", "HasExpirationDate", "Inspection", "OldCode", "MaterialsSubSubCategoryID", "UOMID") VALUES
    (19100, '01-01-01-0001', 'Portland cement 50 kg', NULL, NULL, NULL, NULL, false, false, false, 'CEM-50', 1, 1),
    (19101, '01-01-02-0001', 'Steel bars 12 mm', NULL, NULL, '12 m', NULL, false, false, false, 'STB-12', 2, 2),
    (19102, '01-01-01-0002', 'Washed sand', NULL, NULL, NULL, NULL, false, false, false, 'SND-01', 1, 3),
    (19178, '01-02-01-0001', 'Ceramic floor tiles 40x40', '40 cm', '40 cm', NULL, NULL, false, false, false, 'CER-40', 3, 4);

-- Stock (WarehouseMaterial) of the warehouses that issue or count materials
INSERT INTO "WarehouseMaterial" ("ID", "ReOrderPoint", "ReStockLevel", "InventoryQuantity", "OnSiteQuantity", "InspectionQuantity", "QuarantineQuantity", "AvgCost", "MaterialID", "WarehouseID") VALUES
    (1,  50, 200, 500,    0, 0,  0, 2.5,  19100, 4),
    (2,  10,  60,  45,    0, 0,  5, 8.2,  19101, 4),
    (3,  10,  60,  30,    0, 0,  0, 1.1,  19102, 4),
    (4,  10,  60,  10,    0, 0,  0, 8.0,  19101, 19),
    (5,  50, 400, 300,    0, 0,  0, 2.4,  19100, 52),
    (6,  20, 100,  80,    0, 0,  0, 8.5,  19101, 52),
    (7,  20, 200, 150,    0, 0,  0, 1.2,  19102, 52),
    (8, 100, 800, 1101.5, 0, 0, 20, 12.5, 19178, 68);

-- Opening balances (OBStatus: 1 Open, 2 Close): 40 made warehouse 4 active, 41 still waits on warehouse 2
INSERT INTO "OpeningBalance" ("ID", "CreationDate", "Code", "SubmitDate", "OBStatusID", "ProjectWarehouseID") VALUES
    (40, '2026-01-05', NULL, '2026-01-06', 2, 4),
    (41, '2026-01-10', NULL, NULL, 1, 2);
INSERT INTO "OpeningBalanceMaterials" ("OBID", "MaterialID", "InventoryQuantity", "OnSiteQuantity", "Cost", "Total") VALUES
    (40, 19100, 500, 0, 2.5, 1250),
    (40, 19101,  50, 0, 8.2, 410),
    (40, 19102,  30, 0, 1.1, 33),
    (41, 19100, 100, 0, 2.5, 250),
    (41, 19101,  60, 0, 8.0, 480);

-- Adjustment 53 (AdjustmentStatus 1 Open): 4 bags of cement found, 3 steel bars written off
INSERT INTO "Adjustment" ("ID", "Code", "CreationDate", "Comment", "FullCode", "SubmitDate", "AdjustmentStatusID", "ProjectWarehouseID") VALUES
    (53, NULL, '2026-01-20', 'Monthly adjustment', NULL, NULL, 1, 4);
INSERT INTO "AdjustmentMaterial" ("ID", "AreaID", "Quantity", "Deduct", "CurrentQuantity", "AdjustmentID", "MaterialID") VALUES
    (1, 5, 4, false, 500, 53, 19100),
    (2, 5, 3, true,   45, 53, 19101);

-- Physical inventory 31 (PInvStatus 1 Open): three materials counted in warehouse 4
INSERT INTO "PhysicalInventory" ("ID", "Code", "CreationDate", "FullCode", "SubmitDate", "PInvStatusID", "ProjectWarehouseID") VALUES
    (31, NULL, '2026-01-25', NULL, NULL, 1, 4);
INSERT INTO "PhysicalInventoryMaterial" ("PhInvID", "MaterialID", "AreaID", "CountedQuantity", "ExpectedQuantity") VALUES
    (31, 19100, 5, 498, 500),
    (31, 19101, 5,  44,  45),
    (31, 19102, 5,  30,  30);

-- Transfers (TransferStatus 1 Init: sent, 2 Final: received)
INSERT INTO "Transfer" ("ID", "OutCode", "InCode", "Title", "OutManualNumber", "InManualNumber", "CreateDate", "ReceivedDate",
        "OutFullCode", "InFullCode", "ToProjectWarehouseID", "FromProjectWarehouseID", "TransferStatusID") VALUES
    (1,  25, NULL, 'Steel bars for Abbasiya', 'OUT-0125', NULL, '2026-02-01', NULL, 'OCS-26-00025', NULL, 19, 52, 1),
    (12, 24, 7,    'Cement for Nasr City',    'OUT-0124', 'IN-0107', '2026-01-28', '2026-01-29', 'OCS-26-00024', 'NSC-26-00007', 4, 52, 2);
INSERT INTO "TransferMaterial" ("ID", "Quantity", "Cost", "Available", "TransferID", "MaterialID") VALUES
    (1, 20, 8.5, 100, 1, 19101),
    (2, 50, 2.4, 350, 12, 19100);

-- Area movements (AreaMovementStatus 1 Open, 2 Close; Area 5 Inventory, 2 Quarantine)
INSERT INTO "AreaMovement" ("Id", "Code", "Date", "SubmitDate", "DestinationAreaID", "SourceAreaID", "AreaMovementStatusID", "WarehouseID") VALUES
    (1,  'HLS-26-00001', '2026-01-12', '2026-01-12', 2, 5, 2, 68),
    (15, 'HLS-26-00002', '2026-02-03', NULL,         2, 5, 1, 68);
INSERT INTO "AreaMovementItems" ("ID", "Quantity", "AvailableQuantity", "Price", "Comment", "AreaMovementID", "MaterialID") VALUES
    (1, 20, 1121.5, 12.5, 'Broken in handling', 1, 19178),
    (2, 50, 1101.5, 12.5, 'Wrong shade', 15, 19178);

-- A purchase request of project 1 for the Abbasiya store (PurchaseRequestState 1 Initialized, PurchaseRequestStatus 1 Open)
INSERT INTO "PurchaseRequest" ("ID", "PurchaseRequestNumber", "DatePlaced", "Description", "Comment", "CommitDate", "ProjectWarehouseID", "PurchaseRequestStateID", "PurchaseRequestStatusID") VALUES
    (1, 'P01-26-0001', '2026-01-15', 'Cement for the stations', NULL, NULL, 19, 1, 1);
INSERT INTO "PurchaseRequestLine" ("ID", "OnHandQuantity", "PreviousPRsQuantity", "RemainingQuantity", "NeededQuantity", "NeededDate", "Specs", "OrderedQuantity", "MaterialID", "PurchaseRequestID") VALUES
    (1, 0, 0, 200, 200, '2026-02-15', 'Type I, 42.5 N', 0, 19100, 1);

-- The working-item catalogue
INSERT INTO "WorkingItemGroup" ("Id", "Code", "Name") VALUES (1, '01', 'Civil works');
INSERT INTO "WorkingItemCategory" ("ID", "Name", "FullCode", "Code", "WorkingItemGroupID") VALUES (1, 'Concrete', '01-01', 1, 1);
INSERT INTO "WorkingItemSubCategory" ("ID", "Name", "FullCode", "Code", "WorkingItemCategoryID") VALUES (1, 'Cast in place concrete', '01-01-01', 1, 1);
INSERT INTO "WorkingItem" ("ID", "Code", "Name", "UOMID", "WorkingItemSubCategoryID") VALUES
    (1, '01-01-01-001', 'Plain concrete for foundations', 3, 1),
    (2, '01-01-01-002', 'Reinforced concrete for columns', 3, 1);

-- Subcontracting: a subcontractor, a cost center, the agreement's working items and two contracts of project 1
INSERT INTO "SubContractor" ("ID", "Name", "Supply", "Apply", "SupplyAndApply", "ContactPersonName", "Address", "Telephone", "Code", "FlowFinished", "CityID", "TaxStatusID", "WorkFlowStateID") VALUES
    (1, 'Delta Concrete Works', false, false, true, 'Hany Adel', 'Shubra', '0224567890', '0001', true, 1, 2, 3);

INSERT INTO "CostCenter" ("ID", "Code", "Name", "SunCode", "ProjectID") VALUES
    (1, 'CC01', 'Station structures', 'S-101', 1);

INSERT INTO "Contract_AgreementWorkingItem" ("ID", "Name", "Serial", "UOMID") VALUES
    (1, 'Concrete works', '0001', 3);
INSERT INTO "Contract_AgreementWorkingItemCustomization" ("ID", "Contract_AgreementWorkingItemID", "WorkingItemID") VALUES
    (1, 1, 1),
    (2, 1, 2);

-- Contract 1 is approved (WorkFlowState 6) and has never been billed; contract 2 is in progress (12) with progress billing 5 in draft
INSERT INTO "Contract" ("ID", "ContractCode", "Comment", "StartDate", "EndDate", "DownPayment", "WorkInsurance", "PrimaryInsurance", "FinalInsurance",
        "WarrantyOther", "ProgressBillingNumberPerMonth", "PaymentMethodExpirationDate", "PaymentMethodComment", "FlowFinished",
        "ContractStatusID", "PaymentMethodsID", "ProjectID", "SubContractorID", "WorkFlowStateID") VALUES
    (1, 'P01/26-C0001', 'Monthly billing against measured quantities', '2026-01-01', '2026-12-31', 0, 5, 0, 0, 0, 2, '2026-12-31', NULL, false, 2, 1, 1, 1, 6),
    (2, 'P01/26-C0002', 'Monthly billing against measured quantities', '2026-01-01', '2026-12-31', 0, 5, 0, 0, 0, 2, '2026-12-31', NULL, false, 2, 1, 1, 1, 12);

INSERT INTO "ContractItem" ("ID", "ContractWorkingItem", "Quantity", "UnitPrice", "StartDate", "EndDate", "ContractID", "Contract_AgreementWorkingItemCustomizationID", "CostCenterID", "UOMID") VALUES
    (1, 'Foundations of station A', 120, 250, '2026-01-01', '2026-06-30', 1, 1, 1, 3),
    (2, 'Columns of station A',      80, 400, '2026-02-01', '2026-08-31', 1, 2, 1, 3),
    (3, 'Foundations of station B',  90, 250, '2026-01-01', '2026-06-30', 2, 1, 1, 3),
    (4, 'Columns of station B',      60, 400, '2026-02-01', '2026-08-31', 2, 2, 1, 3);

INSERT INTO "ContractPaymentTerms" ("ID", "Description", "Percentage", "ContractID") VALUES
    (1, 'On measured work', 90, 1),
    (2, 'On measured work', 90, 2);

INSERT INTO "ProgressBilling" ("ID", "IsFinal", "CreationDate", "Number", "MaterialLoans", "CashLoans", "BadWorkmanShip", "ExcessiveWaste", "Wages", "OtherDeductions", "ContractID", "WorkFlowStateID") VALUES
    (5, false, '2026-02-01', '0001', 0, 0, 0, 0, 0, 0, 2, 7);
INSERT INTO "ProgressBillingItem" ("ID", "TotalQuantityDone", "QuantityHeld", "Comment", "PreviousTotalQuantityDone", "PreviousQuantityHeld", "QuantityDue",
        "CompletionPercentage", "TotalAmount", "ContractItemID", "ContractPaymentTermsID", "ProgressBillingID") VALUES
    (1, 30, 2, NULL, 0, 0, 28, 25, 6300, 3, 2, 5),
    (2, 12, 0, NULL, 0, 0, 12, 20, 4320, 4, 2, 5);

-- Identity values continue after the IDs above
DO $$
DECLARE c record; next_id bigint;
BEGIN
    FOR c IN SELECT table_name, column_name FROM information_schema.columns
             WHERE table_schema = 'public' AND is_identity = 'YES'
    LOOP
        EXECUTE format('SELECT COALESCE(MAX(%I), 0) + 1 FROM %I', c.column_name, c.table_name) INTO next_id;
        EXECUTE format('ALTER TABLE %I ALTER COLUMN %I RESTART WITH %s', c.table_name, c.column_name, next_id);
    END LOOP;
END $$;

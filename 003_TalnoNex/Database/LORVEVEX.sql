-- The program's database: the tables the code reads and writes, with the master rows the jobs need.
-- The build makes LORVEVEX.mdb (the file STC_GLB.mgo_Ini names) from this text.

-- Language: messages of the current language, and the captions of each screen's controls.
CREATE TABLE M_Language (Msg_No INTEGER PRIMARY KEY, Message TEXT);
CREATE TABLE M_LanguageMap (Disp_No INTEGER, Kind INTEGER, GroupNO INTEGER, xIndex INTEGER, Msg_No INTEGER,
  UnitNo1 INTEGER DEFAULT 0, UnitNo2 INTEGER DEFAULT 0, PRIMARY KEY (Disp_No, Kind, GroupNO, xIndex));
CREATE TABLE Mtm_MS07 (cfKind INTEGER, Line_Idx INTEGER, cfInt1 INTEGER);

-- Preferences (one row, xIndex 1) and the energy sources compared with the heat pump.
CREATE TABLE Preference (xIndex INTEGER PRIMARY KEY, Language INTEGER, Brand INTEGER, Temperature INTEGER, Surface INTEGER,
  Volume INTEGER, Capacity INTEGER, Dimension INTEGER, Energy INTEGER, Gas_Energy INTEGER, Weight INTEGER, CO2_Emission INTEGER,
  District INTEGER, WordFldr TEXT, DataFldr TEXT, LangUpdate TEXT, AgreeDay TEXT, Staff TEXT, Company TEXT, eMail TEXT,
  ZLH_Temp REAL, ZLC_Temp REAL, Min_Pcnt_HP REAL, LCID INTEGER, Electric_Cost_Low REAL, Electric_Cost_Hi REAL,
  Electric_ConnectCost REAL, Separate_HP INTEGER, Electric_Cost_Low_HP REAL, Electric_Cost_Hi_HP REAL,
  NightSetback_Temp_Heet REAL, NightSetback_Temp_Cool REAL, Sort_Order TEXT);
INSERT INTO Preference VALUES (1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', '', '', '', '', '', 15, 25, 60, 2057,
  0.15, 0.25, 0, 0, 0.15, 0.25, 0, 0, '0');
CREATE TABLE Pref_EnrgySources (Kind INTEGER PRIMARY KEY, UnitPrice REAL, BoilerEffic REAL, CnvrtCoeff REAL, CO2Emission REAL, ConnectCost REAL);

-- Display digits per unit, input limits per screen, currency rounding, default wet-bulb temperatures.
CREATE TABLE M_Digit (PrefKind INTEGER, Unit_CD INTEGER, xLength INTEGER, DecimalDigit INTEGER, PRIMARY KEY (PrefKind, Unit_CD));
INSERT INTO M_Digit VALUES (3, 0, 5, 1), (3, 1, 5, 1), (4, 0, 7, 1), (4, 1, 7, 1), (5, 0, 7, 0), (5, 1, 7, 1),
  (6, 0, 7, 2), (6, 1, 9, 0), (6, 2, 9, 0), (6, 3, 7, 2), (7, 0, 7, 0), (7, 1, 7, 1), (8, 0, 9, 0), (8, 1, 9, 0),
  (8, 2, 9, 0), (8, 3, 9, 0), (10, 0, 7, 0), (10, 1, 7, 0), (11, 0, 7, 3), (11, 1, 7, 3), (12, 0, 5, 1);
CREATE TABLE M_DigitLimit (Disp_No INTEGER, GroupNO INTEGER, xIndex INTEGER, Unit_CD INTEGER, SubUnit_CD INTEGER,
  MaxValue REAL, MinValue REAL, PRIMARY KEY (Disp_No, GroupNO, xIndex, Unit_CD, SubUnit_CD));
CREATE TABLE M_CultureInfo (LCID INTEGER PRIMARY KEY, Rounding INTEGER);
INSERT INTO M_CultureInfo VALUES (1033, 2), (2057, 2), (1031, 2), (1036, 2), (1040, 2);
CREATE TABLE M_DefaultWBT (HC_Kind TEXT, DBTemp REAL, WBTemp REAL, PRIMARY KEY (HC_Kind, DBTemp));
CREATE TABLE M_ControllerMS (Kind INTEGER, CntrllrID INTEGER, Message TEXT, Pict_FileName TEXT, PRIMARY KEY (Kind, CntrllrID));

-- The open project, which starts as a new project's row (M_Project; the menu's New puts it back).
CREATE TABLE D_Project (xIndex INTEGER PRIMARY KEY, PRJ_Name TEXT, ManageNo TEXT, ClientName TEXT, Address TEXT, Tel TEXT,
  Fax TEXT, e_mail TEXT, Customer TEXT, Installer TEXT, Consultant TEXT, Construct TEXT, instllation_Date TEXT,
  Commission_Start TEXT, Remarks TEXT, Staff TEXT, NewPrjct INTEGER, Company TEXT, your_mail TEXT);
CREATE TABLE M_Project AS SELECT * FROM D_Project;
INSERT INTO M_Project (xIndex, PRJ_Name, ManageNo, ClientName, Address, Tel, Fax, e_mail, Customer, Installer, Consultant,
  Construct, instllation_Date, Commission_Start, Remarks, Staff, NewPrjct, Company, your_mail)
  VALUES (1, '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', 1, '', '');
INSERT INTO D_Project SELECT * FROM M_Project;
CREATE TABLE D_LORVEVEXInfo (xIndex INTEGER PRIMARY KEY, Country_Code TEXT, Town_Code TEXT, CO2Emission REAL, PE_fuctor REAL,
  Climate_Zone INTEGER, Type_ID TEXT, DHW INTEGER, Application INTEGER, ReqHC REAL, ReqTC REAL, Hydraulic_ID TEXT,
  Outdoor_ID TEXT, TankID TEXT, Series_ID TEXT, PS TEXT, Surface REAL, Emitter INTEGER, FTH_Low REAL, FTH_High REAL,
  FTC_Low REAL, FTC_High REAL, LORVEVEX_ID INTEGER);
CREATE TABLE D_Controllers (CntrllrID INTEGER PRIMARY KEY, CntrllrNos INTEGER);
CREATE TABLE D_Update (UpdKind TEXT, UpdDay TEXT);
CREATE TABLE M_Uoption_Class (Uoption_Class INTEGER PRIMARY KEY, Option_Cname TEXT);
CREATE TABLE M_Uoption (Uoption_Class INTEGER, Uoption_Item INTEGER, Option_Msg TEXT, Custom_CD TEXT, Mondatory INTEGER,
  Discon_Flg INTEGER, PRIMARY KEY (Uoption_Class, Uoption_Item));
CREATE TABLE D_UserOption (Uoption_Class INTEGER, Uoption_Item INTEGER, Nos INTEGER, PRIMARY KEY (Uoption_Class, Uoption_Item));
CREATE TABLE T_HP_AddCCapa (LORVEVEX_ID INTEGER, HC_Kind TEXT, Month INTEGER, OutTemp REAL, Load REAL, HP_Capa REAL,
  Add_Capa REAL, Hours REAL, EnCus REAL);

-- Estimation.
CREATE TABLE D_BasicInfo (xIndex INTEGER PRIMARY KEY, Master_Info INTEGER, Use_OtherCmpny_Data INTEGER, Use_OtherCmpny_Sim INTEGER,
  Tax_Div INTEGER, Delivery_Pos TEXT, Delivery_date TEXT, Payment_Condition TEXT, Expiry_Date TEXT, Remarks TEXT, Tax_rate REAL,
  Rounding INTEGER, Decimal_PointNumber INTEGER, Inputformat INTEGER, cmp_Name TEXT, cmp_ZipCode TEXT, cmp_Address TEXT,
  cmp_Phone TEXT, cmp_Fax TEXT, cmp_url TEXT, Logo_Path TEXT, Discount_Limit REAL, Discount_Limit_Lock INTEGER, OutdrSepaName INTEGER);
CREATE TABLE D_Est_Header_Footer (HF_Kind TEXT, HF_No INTEGER, output_chek BOOLEAN, item_Data TEXT, F_Data TEXT,
  PRIMARY KEY (HF_Kind, HF_No));
CREATE TABLE D_Estination (Material_Kind INTEGER, Unit_ID TEXT, ModelCD TEXT, Item TEXT, Custun_Code TEXT, Remarks TEXT,
  Quantity INTEGER, Price REAL, PRIMARY KEY (Material_Kind, Unit_ID));
CREATE TABLE D_Est_UnitPrice (Material_Kind INTEGER, Unit_ID TEXT, ModelCD TEXT, Item TEXT, Type TEXT, Custun_Code TEXT,
  Family_Name TEXT, Remarks TEXT,
  Unit_Price0 REAL, Unit_Price1 REAL, Unit_Price2 REAL, Unit_Price3 REAL, Unit_Price4 REAL, Unit_Price5 REAL,
  Discount_Rate0 REAL, Discount_Rate1 REAL, Discount_Rate2 REAL, Discount_Rate3 REAL, Discount_Rate4 REAL, Discount_Rate5 REAL,
  Discount_amount0 REAL, Discount_amount1 REAL, Discount_amount2 REAL, Discount_amount3 REAL, Discount_amount4 REAL, Discount_amount5 REAL,
  Price0 REAL, Price1 REAL, Price2 REAL, Price3 REAL, Price4 REAL, Price5 REAL, Discon_Flg INTEGER,
  PRIMARY KEY (Material_Kind, Unit_ID));
CREATE TABLE D_Est_DispInfo (ItemNo INTEGER PRIMARY KEY, Lock INTEGER);
CREATE TABLE D_Operator (User_Index INTEGER PRIMARY KEY, User_Name TEXT);
CREATE TABLE D_Est_Out_PWD (User_Index INTEGER PRIMARY KEY, PWD TEXT);
CREATE TABLE D_Est_Lock (User_Index INTEGER, ItemNo INTEGER, Lock INTEGER, PRIMARY KEY (User_Index, ItemNo));

-- Temperatures: the hourly data, its banded averages, and each town's monthly minimum and maximum.
CREATE TABLE T_temperature (Year INTEGER, Month INTEGER, Day INTEGER, Hour INTEGER, Temperature REAL);
CREATE TABLE T_Tmpre_CSV (Point_CD TEXT, Year INTEGER, Month INTEGER, Day INTEGER, Hour INTEGER, Temperature REAL);
CREATE TABLE T_Ave_Temp (Month INTEGER, Hour INTEGER, subHour INTEGER, AveTemp REAL, RndTemp REAL, Temperature REAL,
  AddHour INTEGER, DayNight INTEGER);
CREATE TABLE M_Temp_MinMax (Country_Code TEXT, Town_Code TEXT, Month INTEGER, dspMonth TEXT, Temp_Min REAL, Temp_Max REAL,
  DispOrder INTEGER, PRIMARY KEY (Country_Code, Town_Code, Month));

-- Captions of the main menu (display 10): its title, the screen buttons (kind 5 = button, group 1),
-- the Menu button (group 2) and the menu's own buttons (group 3).
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (10, 0, 0, 1, 1300),
  (10, 5, 1, 1, 1301), (10, 5, 1, 2, 1302), (10, 5, 1, 3, 1303), (10, 5, 1, 4, 1304), (10, 5, 1, 5, 1305), (10, 5, 1, 6, 1306),
  (10, 5, 2, 1, 1307), (10, 5, 3, 9, 1308);
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (10, 5, 3, 1, 1301),
  (10, 5, 3, 10, 1325), (10, 5, 3, 11, 1326), (10, 5, 3, 12, 1327), (10, 5, 3, 13, 1328);

-- Location (display 1): countries, towns with their CO2 and primary-energy factors and design defaults,
-- and each town's monthly minimum and maximum temperatures (°C) in display order (July first in the north).
CREATE TABLE M_Country (Country_Code TEXT PRIMARY KEY, Country_Name TEXT, Climate_Zone INTEGER, DispOrder INTEGER);
INSERT INTO M_Country VALUES ('GB', 'United Kingdom', 2, 1), ('DE', 'Germany', 1, 2);
CREATE TABLE M_Town (Country_Code TEXT, Town_Code TEXT, Town_Name TEXT, CO2Emission REAL, PE_fuctor REAL, Surface REAL, ReqHC REAL,
  DispOrder INTEGER, PRIMARY KEY (Country_Code, Town_Code));
INSERT INTO M_Town VALUES ('GB', 'LON', 'London', 0.233, 2.5, 120, 8, 1), ('GB', 'EDI', 'Edinburgh', 0.233, 2.5, 120, 9, 2),
  ('DE', 'BER', 'Berlin', 0.366, 1.8, 130, 7.8, 1), ('DE', 'MUC', 'Munich', 0.366, 1.8, 130, 7.8, 2);
INSERT INTO M_Temp_MinMax (Country_Code, Town_Code, Month, dspMonth, Temp_Min, Temp_Max, DispOrder) VALUES
  ('GB', 'LON', 1, '1', 2.4, 8.1, 7), ('GB', 'LON', 2, '2', 2.2, 8.6, 8), ('GB', 'LON', 3, '3', 3.8, 11.6, 9),
  ('GB', 'LON', 4, '4', 5.6, 14.8, 10), ('GB', 'LON', 5, '5', 8.6, 18.4, 11), ('GB', 'LON', 6, '6', 11.6, 21.6, 12),
  ('GB', 'LON', 7, '7', 13.7, 23.7, 1), ('GB', 'LON', 8, '8', 13.6, 23.3, 2), ('GB', 'LON', 9, '9', 11.3, 20.1, 3),
  ('GB', 'LON', 10, '10', 8.4, 15.7, 4), ('GB', 'LON', 11, '11', 5.1, 11.3, 5), ('GB', 'LON', 12, '12', 2.8, 8.5, 6),
  ('GB', 'EDI', 1, '1', 1.0, 7.0, 7), ('GB', 'EDI', 2, '2', 1.1, 7.6, 8), ('GB', 'EDI', 3, '3', 2.3, 9.6, 9),
  ('GB', 'EDI', 4, '4', 3.9, 12.1, 10), ('GB', 'EDI', 5, '5', 6.3, 15.0, 11), ('GB', 'EDI', 6, '6', 9.2, 17.6, 12),
  ('GB', 'EDI', 7, '7', 11.0, 19.3, 1), ('GB', 'EDI', 8, '8', 10.8, 19.1, 2), ('GB', 'EDI', 9, '9', 9.0, 16.8, 3),
  ('GB', 'EDI', 10, '10', 6.2, 13.3, 4), ('GB', 'EDI', 11, '11', 3.4, 9.6, 5), ('GB', 'EDI', 12, '12', 1.1, 7.1, 6),
  ('DE', 'BER', 1, '1', -1.9, 2.8, 7), ('DE', 'BER', 2, '2', -1.5, 4.4, 8), ('DE', 'BER', 3, '3', 1.3, 8.7, 9),
  ('DE', 'BER', 4, '4', 4.2, 14.2, 10), ('DE', 'BER', 5, '5', 8.9, 19.0, 11), ('DE', 'BER', 6, '6', 12.3, 22.1, 12),
  ('DE', 'BER', 7, '7', 14.3, 24.0, 1), ('DE', 'BER', 8, '8', 14.1, 23.6, 2), ('DE', 'BER', 9, '9', 10.6, 18.8, 3),
  ('DE', 'BER', 10, '10', 6.4, 13.4, 4), ('DE', 'BER', 11, '11', 2.2, 7.1, 5), ('DE', 'BER', 12, '12', -0.4, 4.4, 6),
  ('DE', 'MUC', 1, '1', -4.4, 2.3, 7), ('DE', 'MUC', 2, '2', -3.7, 4.3, 8), ('DE', 'MUC', 3, '3', -0.4, 8.9, 9),
  ('DE', 'MUC', 4, '4', 3.4, 13.6, 10), ('DE', 'MUC', 5, '5', 7.8, 18.4, 11), ('DE', 'MUC', 6, '6', 11.1, 21.5, 12),
  ('DE', 'MUC', 7, '7', 13.0, 23.7, 1), ('DE', 'MUC', 8, '8', 12.8, 23.2, 2), ('DE', 'MUC', 9, '9', 9.5, 19.2, 3),
  ('DE', 'MUC', 10, '10', 5.2, 13.9, 4), ('DE', 'MUC', 11, '11', 0.6, 7.6, 5), ('DE', 'MUC', 12, '12', -2.8, 3.4, 6);
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (1, 0, 0, 1, 1301),
  (1, 91, 1, 1, 1320), (1, 91, 1, 2, 1321), (1, 91, 1, 3, 1322), (1, 91, 1, 4, 1323), (9, 0, 0, 1, 1324);

-- The menu's Language and Update buttons; the update check (display 90) and the language editor's messages (99).
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (10, 5, 3, 7, 1309), (10, 5, 3, 8, 1310),
  (90, 0, 2, 1, 1310), (90, 5, 2, 1, 1311), (90, 5, 2, 2, 1312),
  (99, 99, 1, 21, 1313), (99, 99, 1, 22, 1314), (99, 99, 1, 23, 1315);

-- Solution (display 2): climate zones with their design temperatures and heat loss per m², the zones' hours
-- a year per outdoor temperature (EN 14825 average and warmer climates), the units and their combinations,
-- the outdoor units' heating capacity (kW) and COP per flow and outdoor temperature, tanks, emitters.
CREATE TABLE M_Zone (Climate_Zone INTEGER PRIMARY KEY, Zone_Name TEXT, Temp_Min REAL, Temp_Max REAL, Spec_Load REAL);
INSERT INTO M_Zone VALUES (1, 'Average', -10, 15, 60), (2, 'Warmer', 2, 15, 45);
CREATE TABLE M_ZoneBin (Climate_Zone INTEGER, OutTemp REAL, Hours REAL, PRIMARY KEY (Climate_Zone, OutTemp));
INSERT INTO M_ZoneBin VALUES (1, -10, 1), (1, -9, 25), (1, -8, 23), (1, -7, 24), (1, -6, 27), (1, -5, 68), (1, -4, 91),
  (1, -3, 89), (1, -2, 165), (1, -1, 173), (1, 0, 240), (1, 1, 280), (1, 2, 320), (1, 3, 357), (1, 4, 356), (1, 5, 303),
  (1, 6, 330), (1, 7, 326), (1, 8, 348), (1, 9, 335), (1, 10, 315), (1, 11, 215), (1, 12, 169), (1, 13, 151), (1, 14, 105),
  (1, 15, 74), (2, 2, 3), (2, 3, 22), (2, 4, 63), (2, 5, 63), (2, 6, 175), (2, 7, 162), (2, 8, 259), (2, 9, 360), (2, 10, 428),
  (2, 11, 430), (2, 12, 503), (2, 13, 444), (2, 14, 384), (2, 15, 294);
CREATE TABLE M_Type (Type_ID TEXT PRIMARY KEY, Type_Name TEXT, DHW INTEGER, Monobloc INTEGER);
INSERT INTO M_Type VALUES ('1', 'Split', 0, 0);
CREATE TABLE M_Series (Series_ID TEXT PRIMARY KEY, Series_Name TEXT, ErpFTH_Low REAL, ErpFTH_High REAL);
INSERT INTO M_Series VALUES ('1', 'Standard', 35, 55);
CREATE TABLE M_Outdoor (Outdoor_ID TEXT PRIMARY KEY, OutDR_Name_F TEXT, OutDR_Name_G TEXT, OutDR_Name_X TEXT, MinTbl_H INTEGER,
  PS TEXT, Dimension_H REAL, Dimension_W REAL, Dimension_D REAL, RefrigerantName TEXT, Net_Weight REAL, Sound REAL, Refrigerant REAL,
  Additional_Refrigerant REAL, OpeRange_H_Low REAL, OpeRange_H_Hi REAL, PipeDia_Liquid TEXT, PipeDia_Gas TEXT);
INSERT INTO M_Outdoor VALUES ('OU6', 'OU-6', 'OU-6', 'OU-6', 0, '230V 1ph', 800, 950, 330, 'R32', 58, 48, 1.3, 20, -20, 24, '6.35', '15.88'),
  ('OU9', 'OU-9', 'OU-9', 'OU-9', 0, '230V 1ph', 943, 950, 330, 'R32', 75, 51, 1.8, 20, -20, 24, '9.52', '15.88');
CREATE TABLE M_Hydraulic (Hydraulic_ID TEXT PRIMARY KEY, INDR_Name_F TEXT, INDR_Name_G TEXT, INDR_Name_X TEXT, PS TEXT,
  Dimension_H REAL, Dimension_W REAL, Dimension_D REAL, Net_Weight REAL, Sound REAL, BufferTank_Capa REAL, ExpVessel_Capa REAL,
  Heater_Capa REAL, Heater_Nos INTEGER, LWT_Range_H_Hi REAL, PipeDia_Flow TEXT, PipeDia_Return TEXT);
INSERT INTO M_Hydraulic VALUES ('HU1', 'HU-1', 'HU-1', 'HU-1', '230V 1ph', 800, 530, 360, 45, 28, 0, 10, 3, 2, 60, '28', '28');
CREATE TABLE M_LORVEVEXComb (LORVEVEX_ID INTEGER PRIMARY KEY, Type_ID TEXT, Series_ID TEXT, PS TEXT, Outdoor_ID TEXT,
  Hydraulic_ID TEXT, Brand INTEGER);
INSERT INTO M_LORVEVEXComb VALUES (1, '1', '1', '230V 1ph', 'OU6', 'HU1', 0), (2, '1', '1', '230V 1ph', 'OU9', 'HU1', 0);
CREATE TABLE M_HCapa (Outdoor_ID TEXT, FlowTemp REAL, OutTemp REAL, HCapa REAL, COP REAL, PRIMARY KEY (Outdoor_ID, FlowTemp, OutTemp));
INSERT INTO M_HCapa VALUES ('OU6', 35, -10, 4.0, 2.4), ('OU6', 35, -7, 4.6, 2.7), ('OU6', 35, 2, 5.6, 3.6), ('OU6', 35, 7, 6.0, 4.6),
  ('OU6', 35, 12, 6.6, 5.4), ('OU6', 35, 15, 7.0, 5.8), ('OU6', 55, -10, 3.4, 1.7), ('OU6', 55, -7, 4.0, 1.9), ('OU6', 55, 2, 5.0, 2.5),
  ('OU6', 55, 7, 5.6, 3.0), ('OU6', 55, 12, 6.2, 3.5), ('OU6', 55, 15, 6.6, 3.8),
  ('OU9', 35, -10, 6.4, 2.3), ('OU9', 35, -7, 7.2, 2.6), ('OU9', 35, 2, 8.6, 3.5), ('OU9', 35, 7, 9.0, 4.5),
  ('OU9', 35, 12, 9.8, 5.3), ('OU9', 35, 15, 10.2, 5.7), ('OU9', 55, -10, 5.6, 1.6), ('OU9', 55, -7, 6.4, 1.8), ('OU9', 55, 2, 7.8, 2.4),
  ('OU9', 55, 7, 8.4, 2.9), ('OU9', 55, 12, 9.0, 3.4), ('OU9', 55, 15, 9.4, 3.7);
CREATE TABLE M_Tank (TankID TEXT PRIMARY KEY, TankType INTEGER, TankType_Name TEXT, Tank_Volume REAL, TankName_F TEXT,
  TankName_G TEXT, TankName_X TEXT);
INSERT INTO M_Tank VALUES ('1', 1, 'Standard', 200, 'TK-200', 'TK-200', 'TK-200'), ('2', 1, 'Standard', 300, 'TK-300', 'TK-300', 'TK-300');
CREATE TABLE M_Tank_AddOption (TankID TEXT, CntrllrID INTEGER, PRIMARY KEY (TankID, CntrllrID));
CREATE TABLE M_Cntrllr_Outdoor (CntrllrID INTEGER, Outdoor_ID TEXT, PRIMARY KEY (CntrllrID, Outdoor_ID));
CREATE TABLE M_Emitter (Emitter INTEGER PRIMARY KEY, Emitter_Name TEXT);
INSERT INTO M_Emitter VALUES (1, 'Fan coil unit'), (2, 'Radiator'), (3, 'Underfloor heating');
CREATE TABLE M_FlowTemp (FlowTemp REAL PRIMARY KEY);
INSERT INTO M_FlowTemp VALUES (45), (50), (55), (60);
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (10, 5, 3, 2, 1302), (2, 0, 0, 1, 1302),
  (2, 2, 12, 1, 1333), (2, 2, 12, 2, 1334), (2, 2, 12, 5, 1335), (2, 2, 12, 6, 1336);
-- Input limits of the Solution screen: surface (item 1, m² / ft²), required capacity (item 2, kW / BTU/h) and the
-- lowest leaving water temperature (item 4, °C / °F; group 3 per emitter).
INSERT INTO M_DigitLimit VALUES (2, 2, 1, 0, -1, 10000, 1), (2, 2, 1, 1, -1, 107000, 10), (2, 2, 2, 0, -1, 100, 0.1),
  (2, 2, 2, 1, -1, 341000, 300), (2, 2, 4, 0, -1, 60, 20), (2, 2, 4, 1, -1, 140, 68),
  (2, 3, 4, 0, 1, 55, 30), (2, 3, 4, 1, 1, 131, 86), (2, 3, 4, 0, 2, 60, 35), (2, 3, 4, 1, 2, 140, 95),
  (2, 3, 4, 0, 3, 45, 25), (2, 3, 4, 1, 3, 113, 77);

-- Graph (display 5): the energy sources compared with the heat pump (1 gas, 2 fuel, 3 LPG, 4 pellet, 5 electric
-- heating: price per kWh, boiler efficiency %, conversion coefficient, kg CO2 per kWh) and each combination's
-- yearly energy (kWh) per highest flow temperature and zone.
INSERT INTO Pref_EnrgySources VALUES (1, 0.07, 90, 1, 0.202, 0), (2, 0.09, 85, 1, 0.267, 0), (3, 0.10, 90, 1, 0.227, 0),
  (4, 0.06, 85, 1, 0.036, 0), (5, 0.25, 100, 1, 0.366, 0);
CREATE TABLE M_LORVEVEXSpec (LORVEVEX_ID INTEGER, FTH_High REAL, Climate_Zone INTEGER, Annual_Enegy REAL, Annual_Electricity REAL,
  PRIMARY KEY (LORVEVEX_ID, FTH_High, Climate_Zone));
INSERT INTO M_LORVEVEXSpec VALUES (1, 45, 1, 3100, 120), (1, 50, 1, 3300, 120), (1, 55, 1, 3500, 120), (1, 60, 1, 3800, 120),
  (2, 45, 1, 4300, 150), (2, 50, 1, 4600, 150), (2, 55, 1, 4900, 150), (2, 60, 1, 5300, 150),
  (1, 45, 2, 1900, 90), (1, 50, 2, 2000, 90), (1, 55, 2, 2150, 90), (1, 60, 2, 2300, 90),
  (2, 45, 2, 2600, 110), (2, 50, 2, 2800, 110), (2, 55, 2, 3000, 110), (2, 60, 2, 3200, 110);
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (10, 5, 3, 5, 1305), (5, 0, 0, 1, 1305),
  (5, 1, 1, 3, 201), (5, 1, 1, 4, 1337);

-- Estimation (displays 40 and 41): the price columns' locks (1 unit price, always locked once a price file is
-- imported; 2 discount rate; 3 discount amount; 4-8 unused), help files (none shipped), captions.
INSERT INTO M_DigitLimit VALUES (40, 2, 1, 0, -1, 100, 0), (40, 2, 2, 0, -1, 100, 0);
INSERT INTO D_Est_DispInfo VALUES (1, 0), (2, 0), (3, 0), (4, 0), (5, 0), (6, 0), (7, 0), (8, 0);
CREATE TABLE M_HelpFile (Disp_No INTEGER PRIMARY KEY, FileName TEXT);
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (10, 5, 3, 14, 1350), (40, 0, 0, 1, 1351), (41, 0, 0, 1, 1352),
  (40, 7, 1, 1, 1353), (40, 7, 1, 2, 1354), (40, 7, 1, 3, 1355), (40, 7, 1, 4, 1356), (40, 7, 1, 5, 1357), (40, 7, 1, 6, 1358),
  (40, 7, 1, 7, 1359), (40, 61, 10, 1, 1360), (40, 61, 10, 2, 1361), (40, 61, 10, 3, 1362), (40, 61, 10, 4, 1363),
  (40, 61, 11, 1, 1364), (40, 61, 11, 2, 750), (40, 61, 11, 3, 1365), (40, 61, 11, 4, 1308), (40, 61, 12, 1, 752),
  (40, 61, 12, 2, 756), (40, 61, 12, 3, 1366), (40, 8, 2, 1, 1351), (40, 8, 2, 2, 1352), (40, 5, 2, 7, 1307);
-- The quotation's header rows (H1 number, H3-H11 texts and switches, H4 its note in F_Data) and footer (F1) as shipped
-- (M_Est_Header_Footer, which a new project starts from), and the estimate screen's captions (its lines' columns, the
-- totals, the quotation button).
CREATE TABLE M_Est_Header_Footer AS SELECT * FROM D_Est_Header_Footer;
INSERT INTO M_Est_Header_Footer VALUES ('H', 1, 1, 'Q-0001', ''), ('H', 2, 1, '', ''), ('H', 3, 1, '', ''), ('H', 4, 1, '', 'Prices valid for 30 days'),
  ('H', 5, 1, '', ''), ('H', 6, 1, '', ''), ('H', 7, 1, '', ''), ('H', 8, 1, 'Free delivery', ''), ('H', 9, 1, '30 days net', ''),
  ('H', 10, 1, 'Two weeks', ''), ('H', 11, 1, '', ''), ('F', 1, 1, '', 'Thank you for your enquiry.');
INSERT INTO D_Est_Header_Footer SELECT * FROM M_Est_Header_Footer;
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (41, 7, 1, 1, 1354), (41, 7, 1, 2, 1353), (41, 7, 1, 3, 1367),
  (41, 7, 1, 4, 1358), (41, 7, 1, 5, 1368), (41, 7, 2, 1, 1370), (41, 7, 2, 2, 1371), (41, 7, 2, 3, 1372), (41, 7, 2, 4, 1373),
  (41, 7, 2, 5, 1374), (41, 5, 1, 1, 1369), (41, 1, 1, 1, 1356);
-- The menu's Report button; Basic information (display 40, group 2): its labels (kind 1: tax kind, delivery, delivery
-- date, payment, validity, remarks, tax rate, rounding, currency, decimal places) and group boxes (kind 6).
INSERT INTO M_LanguageMap (Disp_No, Kind, GroupNO, xIndex, Msg_No) VALUES (10, 5, 3, 6, 1306),
  (40, 1, 2, 1, 1373), (40, 1, 2, 2, 677), (40, 1, 2, 3, 678), (40, 1, 2, 4, 679), (40, 1, 2, 5, 680), (40, 1, 2, 6, 268),
  (40, 1, 2, 7, 1375), (40, 1, 2, 8, 1376), (40, 1, 2, 9, 1377), (40, 1, 2, 10, 1378),
  (40, 6, 2, 1, 1379), (40, 6, 2, 2, 1380), (40, 6, 2, 4, 1381), (40, 6, 2, 5, 1382);

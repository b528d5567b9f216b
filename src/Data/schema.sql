-- Database of the program: created by DataMgr.OpenDb when the database file is missing.
-- Tables and columns are those the program's SQL and DataRow reads use. Declared types give
-- System.Data.SQLite the .NET types the code casts to: INTEGER -> long, REAL -> double,
-- DATETIME -> DateTime, DECIMAL -> decimal, TEXT -> string.

-- settings (ZalneNex.Db.Ini)
CREATE TABLE Ini (Name TEXT PRIMARY KEY, Value TEXT);

-- users
CREATE TABLE user (ID INTEGER PRIMARY KEY, 姓名 TEXT, 密码 TEXT, 类型 INTEGER, 权限 TEXT, 备注 TEXT);

-- goods
CREATE TABLE GoodsInfo (_Rowid_ INTEGER PRIMARY KEY, 编号 TEXT, 品名 TEXT, 简拼 TEXT, 货号 TEXT, 单位 TEXT,
  规格 TEXT, 类别 TEXT, 供应商 TEXT, 品牌 TEXT, 备注 TEXT, 生产批号 TEXT, 进价 REAL, 零售价 REAL, 会员价 REAL,
  折扣率 REAL, 积分价格 REAL, 库存数量 REAL, 库存金额 REAL, 库存均价 REAL, 库存报警 REAL, 参与打折 INTEGER,
  参与积分 INTEGER, 使用保质期 INTEGER, 保质期 INTEGER, 生产日期 DATETIME, 到期日期 DATETIME, Place TEXT);
CREATE TABLE goodsin (日期 DATETIME, GoodsID INTEGER, 编号 TEXT, 进价 REAL, 零售价 REAL, 数量 REAL, 金额 REAL, 备注 TEXT);
CREATE TABLE devgoods (ID INTEGER PRIMARY KEY, 日期 DATETIME, GoodsID INTEGER, 编号 TEXT, 进价 REAL, 零售价 REAL,
  进货数量 REAL, 金额 REAL, 备注 TEXT);
CREATE TABLE 商品库 (ID INTEGER PRIMARY KEY, 编号 TEXT, 数量 REAL, 金额 REAL, 规格 TEXT, 类别 TEXT, 单位 TEXT, 品牌 TEXT,
  使用会员折扣 INTEGER, 会员价格 REAL);
CREATE TABLE 采购入库单 (商品ID INTEGER, 数量 REAL, 供应商ID INTEGER);
CREATE TABLE Unbox (ParentID INTEGER, ID INTEGER, GoodsID INTEGER, Num REAL, Retail REAL);
-- the supplier lists (ThisPublic.InitGoodsPartInfo) show the first column of select * from 供应商
CREATE TABLE 供应商 (供货商 TEXT, ID INTEGER PRIMARY KEY, 类型 TEXT, 简拼 TEXT, 联系人 TEXT, 电话 TEXT, 手机 TEXT,
  邮箱 TEXT, 地址 TEXT, QQ TEXT, 备注 TEXT, 开户行 TEXT, 户名 TEXT, 账号 TEXT);
CREATE TABLE 商品库经手人 (姓名 TEXT);
CREATE TABLE 付款方式 (名称 TEXT, ID INTEGER PRIMARY KEY);
CREATE TABLE 系统设置 (库存报警 REAL);
CREATE TABLE GOODSOUT (ID INTEGER PRIMARY KEY, GoodsID INTEGER, 出库价 REAL, 供应商ID INTEGER, 数量 REAL, 金额 REAL,
  日期 DATETIME, 备注 TEXT);
CREATE TABLE Goods (ID INTEGER PRIMARY KEY, Name TEXT, 品名 TEXT, 货号 TEXT, 规格 TEXT, 简拼 TEXT, 编号 TEXT,
  进货价 REAL, 库存量 REAL, 类别 INTEGER,
  GOODS_ID INTEGER, GOODS_POSITION TEXT, GOODS_NAME TEXT, GOODS_MODEL TEXT, GOODS_UNIT TEXT, GOODS_SPECIAL TEXT,
  GOODS_MANAGETYPE TEXT);
CREATE TABLE GOODSTYPE (ID INTEGER PRIMARY KEY, 类别 TEXT);
CREATE TABLE GOODSSUPPLIER (ID INTEGER PRIMARY KEY, 供应商 TEXT);

-- sales
CREATE TABLE POSINFO (日期 DATETIME, 流水号 TEXT, 收银员 TEXT, 数量 REAL, 金额 REAL, 利润 REAL, 折扣额 REAL, 商品额 REAL,
  税类型ID INTEGER, 税率 REAL, 税额 REAL, 税后额 REAL, 抹零 REAL, 应收 REAL, 实收 REAL, 找零 REAL, 现金 REAL,
  储值卡 REAL, 银行卡 REAL, 代金券 REAL, 导购员 TEXT, 会员ID INTEGER, 积分 REAL, 付款方式 INTEGER, 结账方式 TEXT,
  类型ID INTEGER, 备注 TEXT);
CREATE TABLE POSDETAIL (PosID INTEGER, 流水号 TEXT, 商品ID INTEGER, 会员价 REAL, 出库价 REAL, 数量 REAL, 进价 REAL,
  应收 REAL, 小计 REAL, 折扣 REAL, 类别 TEXT, 供应商ID INTEGER);
CREATE TABLE Pos单主表 (ID INTEGER PRIMARY KEY, Flow TEXT, 订单编号 TEXT, 总收银员 TEXT, 总推广员 TEXT, Date DATETIME,
  Times REAL, Money REAL, 商品额 REAL, 折扣额 REAL, 应收 REAL, 实收 REAL, 钱款 REAL, 银行卡 REAL, 储值卡 REAL,
  代金券 REAL, 抹零 REAL, 找零 REAL, 税类型ID INTEGER, 税率 REAL, 税额 REAL, 税后额 REAL, 付款方式 INTEGER,
  Profit REAL, Typeid INTEGER, 会员ID INTEGER, 集分 REAL, Memo TEXT);
CREATE TABLE Pos单子表 (ID INTEGER PRIMARY KEY, PID INTEGER, Flow TEXT, Goodsid INTEGER, Times REAL, Money REAL,
  status INTEGER, MemberCardRun TEXT, VipCardRun TEXT, topicid INTEGER, Memo TEXT, Price REAL, Profit REAL);
CREATE TABLE 销售单主表 (ID INTEGER PRIMARY KEY, 流水号 TEXT, 会员ID INTEGER, 日期 DATETIME, 数量 REAL, 金额 REAL,
  折扣额 REAL, 实收 REAL, 类型ID INTEGER, 收银员 TEXT, 备注 TEXT, 积分 REAL, 利润 REAL, 打印类型 TEXT, 打印时间 TEXT);
CREATE TABLE 销售单细表 (主表ID INTEGER, 商品ID INTEGER, 数量 REAL);

-- members
CREATE TABLE 会员管理 (ID INTEGER PRIMARY KEY, 卡号 TEXT, 类型 TEXT, 开卡日期 DATETIME, 姓名 TEXT, 简拼 TEXT, 电话 TEXT,
  证件号码 TEXT, 邮箱 TEXT, 地址 TEXT, QQ TEXT, 生日 DATETIME, 备注 TEXT, 状态 INTEGER, 会员折扣 REAL,
  使用折扣率 INTEGER, 积分 REAL, 消费次数 INTEGER, 消费金额 REAL, 账户余额 REAL, 密码 TEXT, 初始积分 REAL,
  生日提醒 INTEGER, 使用会员价 INTEGER);
CREATE TABLE 商品类别表 (编码 TEXT PRIMARY KEY);
CREATE TABLE 充值消费类型 (编码 TEXT PRIMARY KEY);
CREATE TABLE huiyuan (id INTEGER PRIMARY KEY, 会员号 TEXT, 会员分类 TEXT, 积分 REAL, 累计消费 REAL, 充值金额 REAL,
  使用积分抵扣 INTEGER, 积分抵扣金额 REAL, 会员折扣使用 INTEGER, 会员折扣 REAL, 会员价开关 INTEGER);
CREATE TABLE huiyuanxf (huiyuanid INTEGER, xf REAL);
CREATE TABLE 充值记录 (ID INTEGER PRIMARY KEY, 流水号 TEXT, 充值日期 DATETIME, 会员ID INTEGER, 支付方式 TEXT,
  付款金额 REAL, 充值金额 REAL, 操作员 TEXT, 备注 TEXT);
CREATE TABLE 积分历史 (会员ID INTEGER, 日期 TEXT, 积分 REAL);
CREATE TABLE systable (会员积分扣除基数 REAL);
CREATE TABLE Bm_Member_Balance (ID INTEGER PRIMARY KEY, PersonID INTEGER, TransNoS TEXT, ChangeValue REAL);
CREATE TABLE T_MemberDiscountSetup (f_MinSum REAL, f_MaxSum REAL, f_DiscountRate REAL, f_POI REAL, f_Locked INTEGER);
CREATE TABLE tMemberDiscount (ID TEXT, serverUID TEXT, terminalUID TEXT, discountRatio REAL, discountRatio_1 REAL,
  discountRatio_2 REAL, discountRatio_3 REAL, discountRatio_4 REAL, discountRatio_5 REAL);
CREATE TABLE tMember (serverUID TEXT, terminalUID TEXT, iMemberType INTEGER);
CREATE TABLE hy_hybh (ID INTEGER PRIMARY KEY, 会员编号 TEXT, 会员名称 TEXT, 手机 TEXT, 身份证号 TEXT, 会员类型 TEXT,
  家庭住址 TEXT, 车牌号码 TEXT, 会员程度 TEXT, 加油站编号 TEXT, 会员余额 DECIMAL);
CREATE TABLE MemberCard (Type TEXT, Code TEXT, Name TEXT);
CREATE TABLE TypeDict (CutType TEXT, Code TEXT, Name TEXT);
CREATE TABLE 零售开单主表 (单据编号 TEXT, 开单时间 DATETIME, 操作员 TEXT, 单据状态 INTEGER);
CREATE TABLE 零售开单细表 (单据编号 TEXT, 商品编号 TEXT, 品名 TEXT, 型号 TEXT, 颜色 TEXT, 单位 TEXT, 成本 REAL, 数量 REAL,
  数量2 REAL, 数量3 REAL, 数量4 REAL, 零售单价 REAL, 金额 REAL, 欠款 REAL, 备注 TEXT, 序号 INTEGER);
CREATE TABLE 会员积分 (单据编号 TEXT, 会员编号 TEXT, 会员积分 REAL, 会员备注 TEXT, 开单时间 DATETIME);

-- shift settlement / stocktaking
CREATE TABLE settlements (ID INTEGER PRIMARY KEY, 时间 DATETIME, 收银员 TEXT, 上班时间 DATETIME, 下班时间 DATETIME,
  入库_商品数量 REAL, 入库_商品金额 REAL, 出库_商品数量 REAL, 出库_商品金额 REAL, 销售_商品数量 REAL,
  销售_零售金额 REAL, 销售_折扣金额 REAL, 销售_实收金额 REAL, 销售_小票数量 INTEGER, 销售_会员积分 REAL,
  退货_商品数量 REAL, 退货_实退金额 REAL, 退货_小票数量 INTEGER, 退货_会员积分 REAL, 备注 TEXT);
CREATE TABLE stocktakings (ID INTEGER PRIMARY KEY, 编号 TEXT, 收银员 TEXT, 开始时间 DATETIME, 结束时间 DATETIME,
  盈亏数量 REAL, 备注 TEXT, 类型 INTEGER);
CREATE TABLE StocktakingTempId (ID INTEGER);

-- dialogs' own reports
CREATE TABLE 客户表 (id INTEGER PRIMARY KEY, 名称 TEXT);
CREATE TABLE GoodsRegister (CodeID TEXT PRIMARY KEY, GoodsCode TEXT, ColorCode TEXT, SizeCode TEXT, GoodsName TEXT,
  DefaultPrice REAL, PurchaseCost REAL, Terms TEXT, Supplier TEXT, EAN TEXT, PIC1 TEXT, PIC2 TEXT, RetailMemo TEXT,
  PurchaseMemo TEXT, SecondHand INTEGER, RetailPrice REAL);
-- stock-in statistics (dlgGoodsInDetail): the stock-ins recorded in devgoods and goodsin, and their goods
CREATE VIEW Sys_GoodsInList AS SELECT ID AS 入库表_ID, 编号 AS GOODSNO, 进货数量 AS IMCOUNT, 零售价 * 进货数量 AS IMMONEY,
  金额 AS IMCASE, 日期 AS ddate, 备注 AS IMMEMO FROM devgoods
  UNION ALL SELECT rowid, 编号, 数量, 零售价 * 数量, 金额, 日期, 备注 FROM goodsin;
CREATE VIEW Sys_GoodsSorce AS SELECT 编号 AS GOODSNO, 规格 AS GOODSPATTERN FROM GoodsInfo;
CREATE VIEW Sys_GoodsPara AS SELECT 编号 AS GOODSNO, 品名 AS GOODSNAME, 类别 AS GOODSPART1, 供应商 AS GOODSSUPPLIER FROM GoodsInfo;
CREATE TABLE tGoodsIn (ID INTEGER PRIMARY KEY, nGoodsID INTEGER, dtDate DATETIME, strBillNo TEXT, strUnitName TEXT,
  iNum REAL, strDescribe TEXT, dcCost REAL, dcPrice REAL, dcPrice45 REAL, dcPrice1 REAL, dcPrice2 REAL, dcPrice3 REAL,
  iPackingNum REAL, tempstore INTEGER);
CREATE TABLE tGoods (ID INTEGER PRIMARY KEY, strCode TEXT, strBarcode TEXT, strName TEXT, strBrandName TEXT,
  strProductingAreaName TEXT, dcBQJ REAL, dcGJ REAL, dcJD REAL, dcLSJ REAL, dcPFJ REAL, strSource TEXT,
  strSourceAddr TEXT, nTypeID INTEGER);
CREATE TABLE OUTS (OUTS_ID INTEGER PRIMARY KEY, OUTS_CLIENTNAME TEXT, OUTS_YESNO INTEGER, OUTS_WAREBACK INTEGER, OUTS_MONEY REAL,
  OUTS_PAY REAL, OUTS_DATE DATETIME);
CREATE TABLE OUT_DETAIL (OUTS_ID INTEGER, GOODS_ID INTEGER, GOODS_UPID INTEGER, OUTD_NUMBER REAL, OUTD_SENDCOUNT REAL,
  OUTD_SELLPRICE REAL, OUTD_NAME TEXT, OUTD_SPEC TEXT, OUTD_UNIT TEXT, OUTD_COUNT REAL, OUTD_REMARK TEXT);
-- sales by category (dlgPosCategoryList) and sales detail (dlgPosDetail): the sales lines the till records
CREATE VIEW PosBillItem AS SELECT d.流水号 AS sBillNo, d.类别 AS sPartId, d.数量 AS nSl, d.小计 AS nJe,
  d.进价 * d.数量 AS nJxJe, d.进价 AS nYj, p.日期 AS dDate, ifnull(p.类型ID, 0) = 1 AS bReturn
  FROM POSDETAIL d JOIN POSINFO p ON p.流水号 = d.流水号;
CREATE VIEW GoodsPart AS SELECT DISTINCT 类别 AS sPartId, 类别 AS sPartName FROM POSDETAIL;
CREATE VIEW v_kpxsview1 AS SELECT d.流水号 AS colf1, p.结账方式 AS colf2, g.编号 AS colf3, g.品名 AS colf4, d.数量 AS colf7,
  d.小计 AS colf8, d.进价 AS colf9, d.进价 * d.数量 AS colf10, CASE WHEN d.小计 = 0 THEN 0 ELSE (d.小计 - d.进价 * d.数量) / d.小计 END
  AS colf6, d.类别 AS colf12, p.日期 AS colf13, p.收银员 AS colf20, g.供应商 AS colf50, ifnull(p.类型ID, 0) AS colf26,
  p.备注 AS colf17, m.姓名 AS colf29, 0 AS 是否费用支出, d.数量 AS f7, p.日期 AS f13
  FROM POSDETAIL d JOIN POSINFO p ON p.流水号 = d.流水号 LEFT JOIN GoodsInfo g ON g._Rowid_ = d.商品ID
  LEFT JOIN 会员管理 m ON m.ID = p.会员ID;

-- seed: database version, the manager (name admin, password admin: MD5 hex as dlgLogin checks it;
-- ID 1 is the administrator with every right, 类型 3 = till and main window), the till's pay types
INSERT INTO Ini (Name, Value) VALUES ('DbVersion', '2.28');
INSERT INTO user (ID, 姓名, 密码, 类型, 权限, 备注) VALUES (1, 'admin', '21232f297a57a5a743894a0e4a801fc3', 3, '', '');
INSERT INTO 付款方式 (ID, 名称) VALUES (1, '现金'), (2, '储值卡'), (3, '银行卡'), (4, '代金券'), (5, '联合结账');
-- the member configuration's one settings row (points per money unit; 4 is the value its reset writes)
INSERT INTO systable (会员积分扣除基数) VALUES (4);

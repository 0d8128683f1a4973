-- 虾皮商品工具的数据库结构：工具首次打开一个还没有表的数据库时执行（ToolDao.CreateToolDb）。
-- 每张表的列来自 Shopee.ZhuliItem.DbEntity 中对应实体的字段；语句之间以 GO 分隔。
CREATE TABLE sp_pddItem
(
    id int IDENTITY(1,1) PRIMARY KEY,
    cat_id nvarchar(255) NULL,
    goods_type nvarchar(255) NULL,
    country nvarchar(255) NULL,
    country_id nvarchar(255) NULL,
    warehouse nvarchar(255) NULL,
    customs nvarchar(255) NULL,
    is_customs int NULL,
    is_pre_sale nvarchar(255) NULL,
    pre_sale_time nvarchar(255) NULL,
    is_refundable nvarchar(255) NULL,
    shipment_limit_second nvarchar(255) NULL,
    goods_name nvarchar(1000) NULL,
    market_price nvarchar(255) NULL,
    share_desc nvarchar(1000) NULL,
    goods_desc ntext NULL,
    image_url nvarchar(1000) NULL,
    thumb_url nvarchar(1000) NULL,
    hd_thumb_url nvarchar(1000) NULL,
    allowed_region nvarchar(1000) NULL,
    customer_num nvarchar(255) NULL,
    buy_limit nvarchar(255) NULL,
    order_limit nvarchar(255) NULL,
    shopid int NULL,
    upload_state int NULL,
    category_name nvarchar(255) NULL,
    category_name2 nvarchar(255) NULL,
    category_name3 nvarchar(255) NULL,
    category_name4 nvarchar(255) NULL,
    category_name5 nvarchar(255) NULL,
    groupNum int NULL,
    commitId nvarchar(255) NULL,
    errorMsg nvarchar(2000) NULL,
    isNewLunbo bit NULL,
    catchUrl nvarchar(1000) NULL,
    out_goods_sn nvarchar(255) NULL,
    shelf_life int NULL,
    production_license nvarchar(255) NULL,
    production_standard_number nvarchar(255) NULL,
    start_production_date datetime NULL,
    end_production_date datetime NULL,
    templateid int NULL,
    weight nvarchar(255) NULL,
    fabric nvarchar(255) NULL,
    fabric_content nvarchar(255) NULL,
    minSinglePrice nvarchar(255) NULL,
    maxSinglePrice nvarchar(255) NULL,
    minTeamPrice nvarchar(255) NULL,
    maxTeamPrice nvarchar(255) NULL,
    picPath nvarchar(1000) NULL,
    uploadTime datetime NULL,
    is_folt nvarchar(255) NULL,
    secondHand nvarchar(255) NULL,
    isFromSSFX nvarchar(255) NULL,
    SysId int NULL,
    fromItemKey nvarchar(255) NULL,
    fromItemName nvarchar(255) NULL,
    fromItemPicUrl nvarchar(1000) NULL,
    fromItemNum nvarchar(255) NULL,
    fromItemSaleState nvarchar(255) NULL,
    oldPrice nvarchar(255) NULL,
    postFee nvarchar(255) NULL,
    quan_guo_lian_bao nvarchar(255) NULL,
    zhi_huan_bu_xiu nvarchar(255) NULL,
    discount_id nvarchar(255) NULL,
    discount_num nvarchar(255) NULL,
    discount_rate nvarchar(255) NULL,
    packageLength nvarchar(255) NULL,
    packageWidth nvarchar(255) NULL,
    packageHeight nvarchar(255) NULL,
    imageGlobal ntext NULL,
    imageChild ntext NULL,
    global_item_id nvarchar(255) NULL,
    merchant_id bigint NULL
)
GO
CREATE TABLE sp_sku
(
    id int IDENTITY(1,1) PRIMARY KEY,
    onlineid nvarchar(255) NULL,
    is_onsale nvarchar(255) NULL,
    limit_quantity nvarchar(255) NULL,
    quantity_delta nvarchar(255) NULL,
    thumb_url nvarchar(1000) NULL,
    multi_price nvarchar(255) NULL,
    price nvarchar(255) NULL,
    spec nvarchar(255) NULL,
    itemid int NULL,
    out_sku_sn nvarchar(255) NULL,
    specId nvarchar(255) NULL,
    FromSkuId nvarchar(255) NULL,
    FromSkuNum int NULL,
    FromSkuProperty nvarchar(255) NULL,
    FromSkuName nvarchar(255) NULL,
    FromSkuShowName nvarchar(255) NULL,
    oldPrice nvarchar(255) NULL,
    selling_price nvarchar(255) NULL,
    discount_price nvarchar(255) NULL,
    discount_rate nvarchar(255) NULL
)
GO
CREATE TABLE sp_img
(
    id int IDENTITY(1,1) PRIMARY KEY,
    itemid int NULL,
    url nvarchar(1000) NULL,
    urlWatermark nvarchar(1000) NULL,
    urlWatermarkType int NULL,
    width int NULL,
    height int NULL,
    type nvarchar(255) NULL,
    priority int NULL
)
GO
CREATE TABLE sp_property
(
    id int IDENTITY(1,1) PRIMARY KEY,
    propertyid nvarchar(255) NULL,
    name_alias nvarchar(255) NULL,
    pid nvarchar(255) NULL,
    input_type nvarchar(255) NULL,
    value_format nvarchar(255) NULL,
    template_module_id nvarchar(255) NULL,
    template_pid nvarchar(255) NULL,
    value nvarchar(2000) NULL,
    value_unit nvarchar(255) NULL,
    vid nvarchar(255) NULL,
    itemid int NULL,
    remark1 nvarchar(255) NULL,
    remark2 nvarchar(255) NULL,
    remark3 nvarchar(255) NULL
)
GO
CREATE TABLE Sp_pddCategory
(
    id int IDENTITY(1,1) PRIMARY KEY,
    keys int NULL,
    name nvarchar(255) NULL,
    nameSource nvarchar(255) NULL,
    nameTranslate nvarchar(255) NULL,
    parentKey int NULL,
    parentId int NULL,
    levels int NULL,
    [index] int NULL,
    remark nvarchar(255) NULL,
    hasChildren bit NULL,
    isSizechart bit NULL,
    shopType int NULL,
    modifyTime datetime NULL
)
GO
CREATE TABLE pdd_template
(
    id int IDENTITY(1,1) PRIMARY KEY,
    templateid nvarchar(255) NULL,
    templatename nvarchar(255) NULL,
    shopid int NULL,
    type int NULL,
    remark nvarchar(255) NULL,
    shopType int NULL,
    preferred bit NULL,
    cod_enabled bit NULL,
    enabled bit NULL
)
GO
CREATE TABLE pdd_uploadInfo
(
    id int IDENTITY(1,1) PRIMARY KEY,
    shopid int NULL,
    sysid nvarchar(255) NULL,
    itemonlinekey nvarchar(255) NULL,
    modifytime datetime NULL
)
GO
CREATE TABLE sp_discount
(
    id int IDENTITY(1,1) PRIMARY KEY,
    discount_id bigint NULL,
    discount_name nvarchar(255) NULL,
    discount_rate int NULL,
    discount_num int NULL,
    status nvarchar(255) NULL,
    shopid int NULL,
    start_time datetime NULL,
    end_time datetime NULL
)
GO
CREATE TABLE sp_FailLocalPic
(
    id int IDENTITY(1,1) PRIMARY KEY,
    itemId int NULL,
    imgUrl nvarchar(200) NULL,
    shopId int NULL
)
GO
CREATE TABLE pdd_picturemark
(
    id int IDENTITY(1,1) PRIMARY KEY,
    shopid nvarchar(255) NULL,
    istext int NULL,
    text nvarchar(2000) NULL,
    transparetext nvarchar(255) NULL,
    fontbold nvarchar(255) NULL,
    fontitalic nvarchar(255) NULL,
    fontstrikeout nvarchar(255) NULL,
    fontunderline nvarchar(255) NULL,
    fontcolor nvarchar(255) NULL,
    fontfamily nvarchar(255) NULL,
    fontsize nvarchar(255) NULL,
    locationtext nvarchar(255) NULL,
    locationx int NULL,
    locationy int NULL,
    imgpath nvarchar(1000) NULL,
    transpareimg nvarchar(255) NULL,
    locationimg nvarchar(255) NULL,
    locationimgx int NULL,
    locationimgy int NULL,
    imgmode nvarchar(255) NULL,
    imgscale nvarchar(255) NULL,
    modifytime datetime NULL
)
GO

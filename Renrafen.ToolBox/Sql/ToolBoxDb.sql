-- The host's base database (Renrafen.ToolBox.DbEntity: one table per entity, columns from its fields).
-- Applied by UpdateDbDao when the local database has no tables yet; UpdateDbSql's upgrade blocks
-- (pdd_sort and the later sys_shop columns) then run on top of it. Statements are separated by GO.

CREATE TABLE [cp_brand](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [pid] bigint NULL,
    [pname] nvarchar(500) NULL,
    [vid] bigint NULL,
    [vname] nvarchar(500) NULL,
    [brandCode] nvarchar(500) NULL,
    [categoryCode] nvarchar(500) NULL,
    [modifydate] datetime NULL
)
GO
CREATE TABLE [pic_directory](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [parentid] int NULL,
    [sszgusername] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sn_bookSalescatalog](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopId] int NULL,
    [salesCatalogCode] nvarchar(500) NULL,
    [salesCatalogName] nvarchar(500) NULL
)
GO
CREATE TABLE [sp_sysSortLog](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [sortid] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_ShopAfterSaleShip](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [keys] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [modifydate] datetime NULL
)
GO
CREATE TABLE [sys_address](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [address] nvarchar(500) NULL,
    [addrCode] nvarchar(500) NULL,
    [parentId] int NULL,
    [levels] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_addressRel](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addrId] int NULL,
    [sysAddrId] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_conditionMap](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_customProperty](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [sortid] int NULL,
    [name] nvarchar(500) NULL,
    [value] ntext NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_dataOpeType](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_dataUpdateInfo](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [dataType] int NULL,
    [tableName] nvarchar(500) NULL,
    [updateTime] datetime NULL
)
GO
CREATE TABLE [sys_district](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [district] nvarchar(500) NULL,
    [districtCode] nvarchar(500) NULL,
    [parent] nvarchar(500) NULL,
    [parentId] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_districtRel](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [districtId] int NULL,
    [sysDistrictId] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_downloadPropertyInfo](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [sortid] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_elementPropertyType](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_enumItem](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [enumTypeCode] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [value] ntext NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_enumType](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_enumitemRel](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [enumItemId] int NULL,
    [sysEnumItemId] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_gatherOperate](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_gatherStep](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_msg](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [title] nvarchar(500) NULL,
    [content] ntext NULL,
    [receiver] nvarchar(500) NULL,
    [isRead] int NULL,
    [crtDate] datetime NULL
)
GO
CREATE TABLE [sys_msgRead](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [msgid] int NULL,
    [receiver] nvarchar(500) NULL,
    [crtdate] datetime NULL
)
GO
CREATE TABLE [sys_operateContent](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [tablename] nvarchar(500) NULL,
    [fieldname] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_pictureCategory](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [categoryid] nvarchar(500) NULL,
    [categoryname] nvarchar(500) NULL,
    [categoryparentid] nvarchar(500) NULL,
    [photospacetype] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_prdPropertyRel](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [propertyid] int NULL,
    [relpropertyid] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_productDefaultValue](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [sortid] int NULL,
    [propertyid] int NULL,
    [value] ntext NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_propertyChildName](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_propertyKeyName](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_propertyValueChildName](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_propertyValueKeyName](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_shipCompany](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_shipCompanyRel](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shipCompanyId] int NULL,
    [sysShipCompanyId] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_shop](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [name] nvarchar(500) NULL,
    [username] nvarchar(500) NULL,
    [password] nvarchar(500) NULL,
    [appkey] nvarchar(500) NULL,
    [appsecret] nvarchar(500) NULL,
    [awssecret] nvarchar(500) NULL,
    [authcode] nvarchar(500) NULL,
    [sszgusername] nvarchar(500) NULL,
    [istmall] int NULL,
    [isdefault] bit NULL,
    [isdelete] int NULL,
    [assignstate] int NULL,
    [autologin] bit NULL,
    [credit] int NULL,
    [crtdate] datetime NULL,
    [modifydate] datetime NULL,
    [remark] ntext NULL,
    [processid] int NULL,
    [processname] nvarchar(500) NULL,
    [useApi] int NULL,
    [userId] bigint NULL,
    [shopshowurl] nvarchar(500) NULL,
    [orderState] int NULL,
    [orderVer] nvarchar(500) NULL,
    [orderVerNum] int NULL,
    [orderDeadLine] datetime NULL,
    [r2_expires_in] datetime NULL,
    [w2_expires_in] datetime NULL
)
GO
CREATE TABLE [sys_shopShip](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [keys] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [remark] ntext NULL,
    [synchstate] int NULL,
    [crtdate] datetime NULL,
    [modifydate] datetime NULL
)
GO
CREATE TABLE [sys_shopSort](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [parentid] int NULL,
    [parent] nvarchar(500) NULL,
    [path] nvarchar(500) NULL,
    [sortname] nvarchar(500) NULL,
    [sortlevels] int NULL,
    [apikey] nvarchar(500) NULL,
    [keyinshop] nvarchar(500) NULL,
    [isdelete] int NULL,
    [isupload] int NULL,
    [synchstate] int NULL,
    [uploadfailmsg] nvarchar(500) NULL,
    [crtdate] datetime NULL,
    [modifydate] datetime NULL
)
GO
CREATE TABLE [sys_sizeDetail](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sizeGroup](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sizeGroupType](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sizeMappingTemplate](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopid] int NULL,
    [template_id] bigint NULL,
    [template_name] nvarchar(500) NULL,
    [modifyTime] datetime NULL
)
GO
CREATE TABLE [sys_sysAddress](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [address] nvarchar(500) NULL,
    [addrCode] nvarchar(500) NULL,
    [parentId] int NULL,
    [levels] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sysConfig](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sectionGroup] nvarchar(500) NULL,
    [sectionName] nvarchar(500) NULL,
    [configKey] nvarchar(500) NULL,
    [configValue] ntext NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sysDistrict](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [district] nvarchar(500) NULL,
    [districtCode] nvarchar(500) NULL,
    [parent] nvarchar(500) NULL,
    [parentId] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sysEnumItem](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [enumTypeCode] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [value] ntext NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sysInfo](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sysLog](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [url] ntext NULL,
    [userid] nvarchar(500) NULL,
    [tradeids] ntext NULL,
    [method] nvarchar(500) NULL,
    [createtime] nvarchar(500) NULL
)
GO
CREATE TABLE [sys_sysProperty](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [sortid] int NULL,
    [name] nvarchar(500) NULL,
    [keys] nvarchar(500) NULL,
    [valuetype] int NULL,
    [issellpro] bit NULL,
    [levels] int NULL,
    [parentid] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sysPropertyValue](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [sortid] int NULL,
    [propertyid] int NULL,
    [name] nvarchar(500) NULL,
    [value] ntext NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sysShipCompany](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [name] nvarchar(500) NULL,
    [value] ntext NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_sysSort](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [name] nvarchar(500) NULL,
    [path] nvarchar(500) NULL,
    [keys] nvarchar(500) NULL,
    [del] int NULL,
    [levels] int NULL,
    [parentid] int NULL,
    [parentkey] nvarchar(500) NULL,
    [hassellinfo] int NULL,
    [isconfirm] bit NULL,
    [isNewSellPro] bit NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_uploadOperate](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_uploadStep](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [sys_user](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [username] nvarchar(500) NULL,
    [password] nvarchar(500) NULL,
    [rememberpwd] bit NULL,
    [autoLogin] bit NULL,
    [latestLoginTime] datetime NULL
)
GO
CREATE TABLE [sys_userConfig](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sectionGroup] nvarchar(500) NULL,
    [sectionName] nvarchar(500) NULL,
    [configKey] nvarchar(500) NULL,
    [configValue] ntext NULL,
    [sszgusername] nvarchar(500) NULL,
    [del] int NULL
)
GO
CREATE TABLE [tool_Often](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [toolcode] nvarchar(500) NULL,
    [sszgusername] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [tool_SysInfo](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sysid] int NULL,
    [toolcode] nvarchar(500) NULL,
    [toolname] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [tool_files](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [toolcode] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [path] nvarchar(500) NULL,
    [md5] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [tool_latestUse](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [toolcode] nvarchar(500) NULL,
    [sszgusername] nvarchar(500) NULL,
    [latestUseTime] datetime NULL
)
GO
CREATE TABLE [tool_productSort](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [productcode] nvarchar(500) NULL,
    [sortcode] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [tool_productsInfo](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [types] int NULL,
    [indexUrl] nvarchar(500) NULL,
    [pic] image NULL,
    [chargemode] int NULL,
    [company] nvarchar(500) NULL,
    [del] int NULL,
    [description] ntext NULL,
    [ispub] bit NULL,
    [isrecommend] bit NULL,
    [modifytime] datetime NULL,
    [newver] nvarchar(500) NULL,
    [pubtime] datetime NULL,
    [summary] ntext NULL,
    [usecount] int NULL
)
GO
CREATE TABLE [tool_pubScopUser](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [toolcode] nvarchar(500) NULL,
    [sszgusername] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [tool_rel](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [toolcode] nvarchar(500) NULL,
    [reltoolcode] nvarchar(500) NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [tool_sort](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code] nvarchar(500) NULL,
    [name] nvarchar(500) NULL,
    [levels] int NULL,
    [parentcode] nvarchar(500) NULL,
    [parentid] int NULL,
    [del] int NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [tool_useHistory](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [toolcode] nvarchar(500) NULL,
    [sszgusername] nvarchar(500) NULL,
    [usetime] datetime NULL
)
GO
CREATE TABLE [tool_version](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [toolcode] nvarchar(500) NULL,
    [curver] nvarchar(500) NULL,
    [lastver] nvarchar(500) NULL,
    [modifytime] datetime NULL
)
GO
CREATE TABLE [user_sort](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [shopId] int NULL,
    [sysId] int NULL,
    [sortId] int NULL,
    [sortKey] nvarchar(500) NULL,
    [sortName] nvarchar(500) NULL,
    [sortPath] nvarchar(500) NULL,
    [parentId] int NULL
)
GO
CREATE TABLE [sys_userSortRel](
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

/*
 * Holds the XML upgrade scripts that UpdateDbService consumes: a root element of version elements,
 * each listing sql statements. UPDATE_SQL feeds the version-blind repair of the main database,
 * while GetUpdateSql assembles the versioned upgrade script from three fragments. Every statement
 * here carries allowFail="true", so each one lands in the allow-fail dictionary the upgrade path
 * builds. These are verbatim literals, so quotes are doubled and the indentation inside each sql
 * element is part of its text; the upgrade path trims it.
 */
namespace Renrafen.ToolBox.Service
{
    class UpdateDbSql
    {
        /// <summary>
        /// Its version value is never compared, because RepaireDbSchema reads every version in the
        /// script. It holds no DELETE, Insert or Update statement, so the repair filter keeps its
        /// single CREATE TABLE.
        /// </summary>
        public static string UPDATE_SQL = @"<?xml version=""1.0"" encoding=""utf-8""?><root>
                        <version value=""1.02.12"">
                          <sql allowFail=""true"">
                             CREATE TABLE [pdd_sort](
    	                        [id] int IDENTITY(1,1)  NOT NULL,
    	                        [shopid] int NULL,
	                            [parentid] int NULL,
	                            [sortkey] int NULL,
	                            [sortname] nvarchar(50) NULL,
	                            [level] int NULL,
	                            [modifytime] datetime NULL,
								[del] int NULL,
								[hasClothesFabric] int NULL,
								[parentkey] int NULL
                                )
                          </sql>
                        </version>

                </root>";

        /// <summary>
        /// Wraps the fragments in one root element. The call order is the order in which the
        /// service collects and runs the statements, so pdd_sort is created before the sys_shop
        /// columns are added.
        /// </summary>
        public static string GetUpdateSql()
        {
            string strSql = @"<?xml version=""1.0"" encoding=""utf-8""?><root>";
            // All three fragments carry the same version value, "5.02.12", so NeedExcute decides
            // them together. With a stored version of "5.02.11" all of them run (12 > 11); with
            // "5.02.12" or later none do.
            strSql += GetUpdateSqlOf101();
            strSql += GetUpdateSqlOf102();
            strSql += GetUpdateSqlOf220428();
            strSql += @"</root>";
            return strSql;
        }
        private static string GetUpdateSqlOf220428()
        {
            string strSql = @"<version value=""5.02.12"">
                             <sql allowFail=""true"">
                            alter table sys_shop add siteCurrent nvarchar(20)	
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add exchangeRate decimal(10,2)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add commissionRate decimal(10,2)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add adjustmentRate decimal(10,2)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add serviceRate decimal(10,4)
                            </sql>
                        </version>";
            return strSql;
        }
        /// <summary>
        /// Creates the same pdd_sort table that UPDATE_SQL defines, so a repair followed by an
        /// upgrade issues this CREATE TABLE twice. Only the upgrade copy is marked allowFail
        /// through the dictionary.
        /// </summary>
        private static string GetUpdateSqlOf101()
        {
            string strSql = @"<version value=""5.02.12"">
                          <sql allowFail=""true"">
                             CREATE TABLE [pdd_sort](
    	                        [id] int IDENTITY(1,1)  NOT NULL,
    	                        [shopid] int NULL,
	                            [parentid] int NULL,
	                            [sortkey] int NULL,
	                            [sortname] nvarchar(50) NULL,
	                            [level] int NULL,
	                            [modifytime] datetime NULL,
								[del] int NULL,
								[hasClothesFabric] int NULL,
								[parentkey] int NULL
                                )
                          </sql>
                        </version>";
            return strSql;
        }
        /// <summary>
        /// Each sys_shop column is added by its own statement, so each one carries its own
        /// allowFail flag and runs as a separate list entry.
        /// </summary>
        private static string GetUpdateSqlOf102()
        {
            string strSql = @"<version value=""5.02.12"">
                             <sql allowFail=""true"">
                            alter table sys_shop add column shopeeShopId nvarchar(200)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column shopeeShopName nvarchar(200)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column merchant_name nvarchar(200)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column is_cnsc bit default(0)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column is_cb bit default(0)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column is_sip bit default(0)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column status nvarchar(50)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column region nvarchar(50)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column currency nvarchar(50)
                            </sql>
                             <sql allowFail=""true"">
                            alter table sys_shop add column access_token_shop nvarchar(500)
                            </sql>
                            <sql allowFail=""true"">
                            alter table sys_shop add column refresh_token_shop nvarchar(500)
                            </sql>
                            <sql allowFail=""true"">
                            alter table sys_shop add column R2_expires_in_shop datetime
                            </sql>
                        </version>";
            return strSql;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Shopee.ZhuliItem.DbEntity;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Session over the SQL Server Compact stand-in, called the way the DAOs call it, on a fresh
    /// database file each time.
    /// </summary>
    public class DataUtilTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "b2-" + Guid.NewGuid().ToString("N") + ".sdf");
        private readonly string _conn;

        public DataUtilTests()
        {
            _conn = "Data Source=" + _file + ";Password=x;Max Database Size=2048";
            // The DAO pattern: a fresh Session on every use.
            Session().ExecuteNonQuery(@"CREATE TABLE [pdd_template](
                [id] int IDENTITY(1,1) NOT NULL, [shopid] int NULL, [remark] nvarchar(50) NULL,
                [enabled] bit NULL, [templateid] nvarchar(50) NULL, [shopType] int NULL)");
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        private Session Session()
        {
            return new Session(DbTypeEnum.SqlServer, _conn);
        }

        private static Pdd_template New(int shopId, string remark)
        {
            Pdd_template t = new Pdd_template();
            t.Shopid = shopId;
            t.Remark = remark;
            t.Enabled = true;
            t.Templatename = "not a column of this table";
            return t;
        }

        [Fact]
        public void EntityIsSavedReadByWhereUpdatedAndDeletedByKey()
        {
            Pdd_template saved = Session().Insert<Pdd_template>(New(7, "TW"));
            Assert.True(saved.Id > 0);
            Pdd_template other = Session().InsertOrUpdateByKey(New(7, "MY"));
            Assert.NotEqual(saved.Id, other.Id);

            IList<Pdd_template> found = Session().GetEntityListByWhere<Pdd_template>("shopid = {0} and remark={1}", new object[] { 7, "TW" });
            Assert.Single(found);
            Assert.Equal(saved.Id, found[0].Id);
            Assert.True(found[0].Enabled);

            found[0].Remark = "SG";
            Session().UpdateByKey(found[0]);
            Assert.Equal("SG", Session().GetEntityByKey<Pdd_template>(saved.Id).Remark);
            Session().InsertOrUpdateByKey(found[0]);
            Assert.Equal(2, Session().GetCount<Pdd_template>("shopid={0}", 7));

            IList<Pdd_template> page = Session().GetEntityListByWhere<Pdd_template>("shopid={0} order by id desc", new object[] { 7 }, 2, 1, true);
            Assert.Equal(saved.Id, page[0].Id);

            Session().DeleteByKey(found[0]);
            Assert.Null(Session().GetFristEntityByWhere<Pdd_template>("remark={0}", "SG"));
            Session().DeleteByWhere<Pdd_template>("shopid={0}", 7);
            Assert.Empty(Session().GetAllEntity<Pdd_template>());
        }

        [Fact]
        public void RolledBackTransactionLeavesNothing()
        {
            // As in the host's DAOs: begin, insert and roll back each through a new Session.
            Session().BeginTransaction();
            Session().Insert(New(1, "TW"));
            Session().InsertList<Pdd_template>(new List<Pdd_template> { New(2, "MY"), New(3, "SG") });
            Session().Rollback();
            Assert.Equal(0, Session().ExecuteScalarToInt("select count(*) from pdd_template"));

            Session().BeginTransaction();
            Session().Insert(New(1, "TW"));
            Session().Commit();
            Assert.Equal(1, Session().GetCount("select id from pdd_template where shopid={0}", 1));
        }

        [Fact]
        public void GivenTSqlRuns()
        {
            Session session = Session();
            session.ExecuteNonQuery(@"CREATE TABLE [Sys_sysSort]([id] int IDENTITY(1,1) NOT NULL, [sysid] int NULL, [del] bit NULL, [modifyTime] datetime NULL)");
            for (int i = 0; i < 3; i++)
            {
                session.ExecuteNonQuery("insert into Sys_sysSort (sysid, del) values ({0}, 0)", 5);
            }
            // 014 ShopDataDao
            Assert.Equal(3, session.ExecuteScalarToInt("select top (1) id from Sys_sysSort with(nolock) order by id desc"));
            session.ExecuteNonQuery("update Sys_sysSort set del=1,modifyTime=getdate() where sysid=" + 5 + " and del=0");
            DataTable dt = session.GetDataTable("select * from Sys_sysSort where del=1 and modifyTime is not null");
            Assert.Equal(3, dt.Rows.Count);
            Assert.True(DataConvert.ToDateTime(dt.Rows[0]["modifyTime"]) > DateTime.Now.AddMinutes(-5));

            // 008 ToolDao
            string testTableExistSql = @"select count(*) from INFORMATION_SCHEMA.TABLES where table_name='sp_FailLocalPic'";
            Assert.Equal(0, session.ExecuteScalarToInt(testTableExistSql));
            session.ExecuteNonQuery(@" create table sp_FailLocalPic
                            (
                             id int identity(1,1) primary key,
                             itemId int null,
                             imgUrl nvarchar(200) null,
                             shopId int null
                            )");
            Assert.Equal(1, session.ExecuteScalarToInt(testTableExistSql));
            session.ExecuteNonQuery("insert into sp_FailLocalPic (itemId, imgUrl) values (1, 'a'); insert into sp_FailLocalPic (itemId, imgUrl) values (2, 'top (1) b')");
            session.ExecuteNonQuery("delete from sp_FailLocalPic where id in (select top(1) id from sp_FailLocalPic order by id)");
            Assert.Equal("top (1) b", session.ExecuteScalarToString("select imgUrl from sp_FailLocalPic where len(imgUrl) = 9"));

            // 008 OrderListDao.GetAllPicByLocal: a union of two top selects, and a text column
            // compared with a number as T-SQL does.
            session.ExecuteNonQuery("create table sp_sku (id int identity(1,1) not null, itemid int, thumb_url nvarchar(200))");
            session.ExecuteNonQuery("create table sp_img (id int identity(1,1) not null, itemid int, url nvarchar(200))");
            session.ExecuteNonQuery("create table sp_pdditem (id int identity(1,1) not null, shopID int, upload_state int, merchant_id nvarchar(50))");
            session.ExecuteNonQuery("insert into sp_pdditem (shopID, upload_state, merchant_id) values (3, 0, '100')");
            session.ExecuteNonQuery("insert into sp_sku (itemid, thumb_url) values (1, 'a.jpg'); insert into sp_img (itemid, url) values (1, 'b.jpg')");
            string sqlStr = @"select a.*,b.shopID from (
    select top (2000) itemid,thumb_url as picUrl from sp_sku where len(thumb_url) !=32  order by id desc
    union
    select top (2000) itemid,url from sp_img where len(url) !=32 order by id desc
    ) a 
    left join sp_pdditem b on a.itemid=b.id
    where a.picurl not in (select imgurl from sp_FailLocalPic)
	and b.upload_state=0 and b.merchant_id>99 
    order by itemid  desc ";
            Assert.Equal(2, session.GetDataTable(sqlStr, null).Rows.Count);
        }
    }
}

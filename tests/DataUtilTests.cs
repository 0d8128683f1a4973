/*
 * Drives the Session data layer against a new SQL Server Compact file for each test, opening a
 * fresh Session for every call in the same way the DAOs do. One test takes a single entity type
 * through insert, filtered and paged reads, update, insert-or-update and deletes. The other
 * begins, writes and rolls back a transaction through separate Session objects, so the open
 * transaction is expected to outlive any one Session.
 */
using System;
using System.Collections.Generic;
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
        /// <summary>
        /// A unique name per test class instance keeps runs from sharing a database, and Dispose
        /// deletes the file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "datautil-" + Guid.NewGuid().ToString("N") + ".sdf");
        private readonly string _conn;

        public DataUtilTests()
        {
            // xUnit builds a new instance for each test, so the table is created empty before
            // every test.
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
            // Templatename has no column in this table, so Session is expected to leave out
            // properties the table lacks.
            t.Templatename = "not a column of this table";
            return t;
        }

        [Fact]
        public void EntityIsSavedReadByWhereUpdatedAndDeletedByKey()
        {
            Pdd_template saved = Session().Insert<Pdd_template>(New(7, "TW"));
            Assert.True(saved.Id > 0);
            // An unsaved entity has no key yet, so InsertOrUpdateByKey inserts it and assigns a
            // new id.
            Pdd_template other = Session().InsertOrUpdateByKey(New(7, "MY"));
            Assert.NotEqual(saved.Id, other.Id);

            // The placeholders {0} and {1} take their values from the array in order, as the DAO
            // filters do.
            IList<Pdd_template> found = Session().GetEntityListByWhere<Pdd_template>("shopid = {0} and remark={1}", new object[] { 7, "TW" });
            Assert.Single(found);
            Assert.Equal(saved.Id, found[0].Id);
            Assert.True(found[0].Enabled);

            found[0].Remark = "SG";
            Session().UpdateByKey(found[0]);
            Assert.Equal("SG", Session().GetEntityByKey<Pdd_template>(saved.Id).Remark);
            // The entity now has a saved key, so this call updates it and the count for shop 7
            // stays at 2.
            Session().InsertOrUpdateByKey(found[0]);
            Assert.Equal(2, Session().GetCount<Pdd_template>("shopid={0}", 7));

            // In descending id order the later insert comes first, and the saved row is expected
            // at index 0; that fits reading 2 as the page number and 1 as the page size.
            IList<Pdd_template> page = Session().GetEntityListByWhere<Pdd_template>("shopid={0} order by id desc", new object[] { 7 }, 2, 1, true);
            Assert.Equal(saved.Id, page[0].Id);

            Session().DeleteByKey(found[0]);
            // A first-match read of a deleted row is expected to return null rather than throw.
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
            // The rollback goes through yet another Session, so the earlier inserts are undone
            // only if the transaction is kept outside the Session instance; the count would
            // otherwise be 3.
            Session().Rollback();
            Assert.Equal(0, Session().ExecuteScalarToInt("select count(*) from pdd_template"));

            Session().BeginTransaction();
            Session().Insert(New(1, "TW"));
            Session().Commit();
            // This GetCount overload takes a full select rather than a where clause and counts the
            // rows it returns.
            Assert.Equal(1, Session().GetCount("select id from pdd_template where shopid={0}", 1));
        }
    }
}

using System.Data;
using Xunit;

namespace DRATAVIO.Tests
{
    public class SqlServerStandInTests
    {
        [Fact]
        public void Smoke()
        {
            Database.Ready();
            GeneralClass.InsUpDeleCall("create table tSmoke (a varchar(10), b int)");
            GeneralClass.InsUpDeleCall("insert into tSmoke values ('x', 1), ('y', 2)");
            Assert.True(GeneralClass.DataCheck("select a from tSmoke where a='X'"));
            Assert.Equal("2", GeneralClass.FindCode("select b from tSmoke where a='y'", "tSmoke"));
            DataTable dt = GeneralClass.SelectionQuery("select * from tSmoke order by b");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("Table", dt.TableName);
        }
    }
}

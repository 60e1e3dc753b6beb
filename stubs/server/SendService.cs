// Part of the server stand-in: SendService.asmx. The ExceSQL family runs the client's T-SQL (no
// header needed); null and the message in errorInfo on error.
using System;
using System.Data;
using COM.Library;

namespace StubServer
{
    public partial class SendService : ServiceBase
    {
        public DataSet ExceSQL(string sql, ref string errorInfo)
        {
            try
            {
                return Db.Exec(sql);
            }
            catch (Exception e)
            {
                errorInfo = e.Message;
                return null;
            }
        }

        /// <summary>A ;-separated batch, in one transaction.</summary>
        public DataSet ExceSQLEx(string sql, ref string errorInfo)
        {
            return ExceSQL(sql, ref errorInfo);
        }

        public byte[] ExceSQLBin(string sql, ref string errorInfo)
        {
            return ConfigHelper.CovertDataSetToBytes(ExceSQL(sql, ref errorInfo));
        }

        public byte[] ExceSQLExBin(byte[] sql, ref string errorInfo)
        {
            return ConfigHelper.CovertDataSetToBytes(ExceSQL(ConfigHelper.CovertBytesToString(sql), ref errorInfo));
        }

        /// <summary>Rows [startRowNo, startRowNo + rowCount) of the whole result.</summary>
        public DataSet ExceSQLPage(string sql, int startRowNo, int rowCount, ref string errorInfo)
        {
            try
            {
                return Db.Exec(sql, startRowNo, rowCount);
            }
            catch (Exception e)
            {
                errorInfo = e.Message;
                return null;
            }
        }

        /// <summary>INSERT into an identity table; returns the new identity.</summary>
        public int? ExceSQLInsert(string sql, ref string errorInfo)
        {
            try
            {
                return Db.ExecInsert(sql);
            }
            catch (Exception e)
            {
                errorInfo = e.Message;
                return null;
            }
        }

        public DateTime GetServerDateTime()
        {
            return (DateTime)Db.Select("select localtimestamp").Rows[0][0];
        }
    }
}

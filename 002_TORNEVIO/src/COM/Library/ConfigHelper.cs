/*
 * Converts text and DataSets to and from UTF-8 byte arrays for a service exchange. Strings map
 * straight through UTF-8, and DataSets go as XML that embeds the schema so column types survive
 * the round trip. A null DataSet gives null bytes, and null or empty bytes give a null DataSet.
 */
using System.Data;
using System.IO;
using System.Text;

namespace COM.Library
{
    /// <summary>
    /// SendService 二进制交换的编码：SQL为UTF-8文字，结果为带架构的DataSet XML（UTF-8）
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// 文字 -> UTF-8字节
        /// </summary>
        public static byte[] CovertStringToBytes(string text)
        {
            // Null text throws ArgumentNullException, while the reverse method returns null for
            // null input.
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// UTF-8字节 -> 文字
        /// </summary>
        public static string CovertBytesToString(byte[] data)
        {
            return data == null ? null : Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// DataSet -> 带架构的XML字节（UTF-8）
        /// </summary>
        public static byte[] CovertDataSetToBytes(DataSet ds)
        {
            if (ds == null)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                ds.WriteXml(stream, XmlWriteMode.WriteSchema);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 带架构的XML字节 -> DataSet；空输入返回null
        /// </summary>
        public static DataSet CovertBytesToDateSet(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            DataSet ds = new DataSet();
            using (MemoryStream stream = new MemoryStream(data))
            {
                // ReadSchema builds the tables from the embedded schema; the result is a plain
                // DataSet, not one of the typed DataSets.
                ds.ReadXml(stream, XmlReadMode.ReadSchema);
            }
            return ds;
        }
    }
}

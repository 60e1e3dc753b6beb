namespace TORNEVIO.Model
{
    /// <summary>
    /// 下拉框的值/文字对（ValueMember = "Index"，DisplayMember = "Message"）
    /// </summary>
    public class EnumInfo
    {
        public EnumInfo(int index, string message)
        {
            Index = index;
            Message = message;
        }

        /// <summary>
        /// 值
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 显示文字
        /// </summary>
        public string Message { get; set; }
    }
}

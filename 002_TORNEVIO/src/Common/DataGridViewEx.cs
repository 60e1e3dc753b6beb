using System.Windows.Forms;

namespace TORNEVIO.Common
{
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
            : base()
        {
            //解决闪烁问题
            this.DoubleBuffered = true;
            this.AllowUserToAddRows = false;
            this.ReadOnly = true;
        }
    }
}

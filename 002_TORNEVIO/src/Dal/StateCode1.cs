/*
 * Three filter values; all, at 2, covers both failures and successes.
 */
namespace TORNEVIO.Dal
{
    /// <summary>
    /// 发送结果查询条件
    /// </summary>
    public enum StateCode1
    {
        failure = 0,
        success = 1,
        all = 2
    }
}

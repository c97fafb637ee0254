namespace Rallaria.CtrlCommon
{
    /// <summary>
    /// 制御部品の状態です。
    /// </summary>
    public enum ControlState
    {
        /// <summary>
        /// 表示時と変化がない状態です
        /// </summary>
        Unchaged = 1,

        /// <summary>
        /// 前回の状態と変化している状態です
        /// </summary>
        Changed
    }
}

namespace Rallaria.CtrlCommon
{
    /// <summary>
    /// 制御部品のモードです
    /// </summary>
    public enum ControlMode
    {
        /// <summary>
        /// 編集モードです
        /// </summary>
        Edit = 1,

        /// <summary>
        /// 新規作成モードです
        /// </summary>
        AddNew,

        /// <summary>
        /// 削除モードです
        /// </summary>
        Delete
    }
}

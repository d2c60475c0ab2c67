namespace Utility.Card
{
    /// <summary>
    /// 读卡器工厂
    /// </summary>
    public class CardFactory
    {
        /// <summary>
        /// 按设置的读卡器类型（ts_local card_type）取读卡器。
        /// 读卡器只有一种实现：mwrf32 接口的M1卡读写器，各型号都用它。
        /// </summary>
        public ICard GetCard(string card_type)
        {
            return new M1Card();
        }
    }
}

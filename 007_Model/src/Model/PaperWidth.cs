/*
 * Every alias shares its width's millimetre value, so (int) of any member gives the millimetres.
 * ToString may return a different alias name for the same value.
 */
namespace Model
{
    /// <summary>
    /// 小票纸宽（值为毫米数）
    /// 各打印方法对同一宽度用了不同的名称，这里都保留
    /// </summary>
    public enum PaperWidth
    {
        /// <summary>
        /// 58mm
        /// </summary>
        _58mm = 58,
        /// <summary>
        /// Aliases equal _58mm, so a switch may list only one name per width; duplicate case labels
        /// do not compile.
        /// </summary>
        _58 = 58,
        Size58 = 58,
        W58 = 58,
        Paper58 = 58,
        Paper58MM = 58,
        mm58 = 58,
        p58 = 58,
        FiftyEightMM = 58,

        /// <summary>
        /// 76mm
        /// </summary>
        _76mm = 76,
        _76 = 76,
        Size76 = 76,
        W76 = 76,
        Paper76MM = 76,
        mm76 = 76,
        p76 = 76,
        SeventySixMM = 76,

        /// <summary>
        /// 80mm
        /// </summary>
        _80mm = 80,
        _80 = 80,
        Size80 = 80,
        W80 = 80,
        Paper80 = 80,
        Paper80MM = 80,
        mm80 = 80,
        p80 = 80,
        EightyMM = 80
    }
}

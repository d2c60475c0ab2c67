/*
 * Holds the dish lines of a checkout bill, built either from a given list or from the cashier
 * cache for a bill head; a null list or null cache result becomes empty. GetAllLines hands out a
 * copy, while the internal Lines property exposes the held list itself for recalculation.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace BLL
{
    /// <summary>
    /// 收款界面单据的菜品行：由界面的菜品行建立，或按单头从收银台暂存（CashierBLL）读回
    /// </summary>
    public class LineList
    {
        private List<Line> _lines;

        public LineList(List<Line> lines)
        {
            _lines = lines ?? new List<Line>();
        }

        /// <summary>
        /// 读回单据暂存的菜品行
        /// </summary>
        public LineList(Td_Pos_1 head)
        {
            _lines = CashierBLL.GetCachedLines(head?.id) ?? new List<Line>();
        }

        /// <summary>
        /// 全部菜品行（复制，界面改动不影响暂存）
        /// </summary>
        public List<Line> GetAllLines()
        {
            return Utility.ValueHelper.ObjectCopy<List<Line>>(_lines) ?? new List<Line>();
        }

        /// <summary>
        /// 菜品行本身（重算时改动）
        /// </summary>
        internal List<Line> Lines
        {
            get { return _lines; }
        }
    }
}

using System.Collections.Generic;

namespace Utility
{
    /// <summary>
    /// 实体转换的扩展方法写法（x.Mapper&lt;D, S&gt;()），转给 EntityUtil.Mapper
    /// </summary>
    public static class EntityExtension
    {
        /// <summary>
        /// 转换实体：按同名属性复制到新的 D
        /// </summary>
        public static D Mapper<D, S>(this S s)
        {
            return EntityUtil.Mapper<D, S>(s);
        }

        /// <summary>
        /// 转换实体集合
        /// </summary>
        public static List<D> Mapper<D, S>(this List<S> s)
        {
            return EntityUtil.Mapper<D, S>(s);
        }

        /// <summary>
        /// 转换实体：按同名属性（取对象实际类型的属性）复制到新的 D
        /// </summary>
        public static D Mapper<D>(this object s)
        {
            return EntityUtil.Mapper<D, object>(s);
        }
    }
}

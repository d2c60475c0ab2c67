namespace Model.Custom
{
    /// <summary>
    /// 按 id 查询的条件对象：new h&lt;string&gt;(id) 即 new { id = id }
    /// </summary>
    public class h<T>
    {
        public h(T id)
        {
            this.id = id;
        }

        public T id { get; }
    }
}

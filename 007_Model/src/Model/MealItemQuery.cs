namespace Model
{
    /// <summary>
    /// 套餐内商品，带商品分类（厨打按分类筛选）
    /// </summary>
    public class MealItemQuery : MealItem
    {
        public string id_spfl { get; set; } // 商品分类ID
    }
}

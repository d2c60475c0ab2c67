namespace UI
{
    /// <summary>
    /// 菜品调价（“更多”里的 cptj）：与 sptj 的菜品调价是同一个界面
    /// </summary>
    public class FrmPricing : FrmShopspChangePrice
    {
    }
}

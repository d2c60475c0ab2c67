namespace Model
{
    /// <summary>
    /// 外卖单打印信息（平台信息、配送信息）
    /// </summary>
    public class PrintViewModelV2
    {
        /// <summary>
        /// 外卖平台信息
        /// </summary>
        public PlatformViewModel vmPlatform { get; set; }

        /// <summary>
        /// 配送信息
        /// </summary>
        public DeliveryViewModel vmDelivery { get; set; }
    }
}

namespace Utility
{
    /// <summary>
    /// API接口
    /// </summary>
    public static class ApiUrl
    {
        /// <summary>
        /// 更新或增加收银机
        /// </summary>
        public static readonly string ShopRegister = "/SystemService/ShopRegister";
        /// <summary>
        /// 更新或增加流水账单
        /// </summary>
        public static readonly string LszdRegister = "/SystemService/LszdRegister";

        /// <summary>
        /// POS获取流水帐
        /// </summary>
        public static readonly string GetPosLszd = "/SystemService/GetPosLszd";

        /// <summary>
        /// 登录服务
        /// </summary>
        public static readonly string UserLogin = "/AccountService/UserLogin";
        /// <summary>
        /// 第三方账号登录
        /// </summary>
        public static readonly string ThirdLogin = "/AccountService/ThirdLogin";

        /// <summary>
        /// 验证美收付账号是否绑定
        /// </summary>
        public static readonly string MsfMerchantCheck = "/SystemService/MsfMerchantCheck";

        /// <summary>
        /// 修改用户登录密码和操作密码
        /// </summary>
        public static readonly string ChangePwd = "/AccountService/ChangePwd";
        /// <summary>
        /// 查询系统会员信息
        /// </summary>
        public static readonly string GetMemberSysInfo = "/SystemService/GetMemberSysInfo";
        /// <summary>
        /// 查询可用券信息
        /// </summary>
        public static readonly string GetCouponSysInfo = "/SystemService/GetCouponSysInfo";
        /// <summary>
        /// 执行存储过程，返回数据表
        /// </summary>
        public static readonly string ProcedureQuery = "/BusinessService/ProcedureQuery";

        /// <summary>
        /// 专用服务
        /// </summary>
        public static readonly string AreaList = "/FoodTableService/AreaList";
        /// <summary>
        /// 查询专用状态
        /// </summary>
        public static readonly string QueryState = "/FoodTableService/QueryState";
        /// <summary>
        /// 改变专用状态
        /// </summary>
        public static readonly string UpdateState = "/FoodTableService/UpdateState";
        /// <summary>
        /// 查询桌位列表
        /// </summary>
        public static readonly string TableList = "/FoodTableService/TableList";

        #region 商品相关
        /// <summary>
        /// 查询商品服务 
        /// </summary>
        public static readonly string GetShopspByBarcode = "/ShopspService/GetShopspByBarcode";

        /// <summary>
        /// 上下架服务
        /// </summary>
        public static readonly string SetSellStatus = "/ShopspService/SetSellStatus";
        #endregion
        #region 销存相关
        /// <summary>
        /// 入库接口
        /// </summary>
        public static readonly string PurchaseReceipt = "/BusinessService/PurchaseReceipt";
        /// <summary>
        /// 添加出入账单
        /// </summary>
        public static readonly string AddPsck = "/PsService/AddPsck";
        /// <summary>
        /// 调用供应商销售接口
        /// </summary>
        public static readonly string AddSaleOrder = "/BusinessService/AddSaleOrder";
        /// <summary>
        /// 销售采购
        /// </summary>
        public static readonly string SalesPurchase = "/BusinessService/SalesPurchase";
        #endregion

        /// <summary>
        /// 机顶盒100%同步
        /// </summary>
        public static readonly string GetPosParm = "/SystemService/GetPosParm";

        #region 会员相关
        /// <summary>
        /// 消费服务
        /// </summary>
        public static readonly string JeConsume = "/MemberService/JeConsume";
        /// <summary>
        /// 基本信息查询
        /// </summary>
        public static readonly string BaseQuery = "/MemberService/BaseQuery";
        /// <summary>
        /// 物理卡号验证
        /// </summary>
        public static readonly string CheckHY = "/MemberService/CheckHY";
        /// <summary>
        /// 新卡激活服务
        /// </summary>
        public static readonly string MemberAdd = "/MemberService/Add";
        /// <summary>
        /// 修改基本信息
        /// </summary>
        public static readonly string MemberEdit = "/MemberService/Edit";

        /// <summary>
        /// 积分调整
        /// </summary>
        public static readonly string MemberJftz = "/MemberService/Jftz";
        /// <summary>
        /// 会员充值
        /// </summary>
        public static readonly string MemberJeCz = "/MemberService/JeCz";

        /// <summary>
        /// 发送验证码
        /// </summary>
        public static readonly string PhoneVerify = "/MemberService/PhoneVerify";

        /// <summary>
        /// 修改密码
        /// </summary>
        public static readonly string MemberChangePwd = "/MemberService/ChangePwd";

        /// <summary>
        /// 查询会员充值赠送规则
        /// </summary>
        public static readonly string CZZSJeQuery = "/MemberService/CZZSJeQuery";

        /// <summary>
        /// 会员充值赠送规则
        /// </summary>
        public static readonly string GetMemberCzRuleData = "/MemberService/GetMemberCzRuleData";

        /// <summary>
        /// 根据编号查询系统参数
        /// </summary>
        public static readonly string GetParmByCode = "/MemberService/GetParmByCode";

        /// <summary>
        /// 余额冲抵接口
        /// </summary>
        public static readonly string JeCL = "/MemberService/JeCL";

        #endregion

        #region 流水接口
        /// <summary>
        /// 添加POS流水
        /// </summary>
        public static readonly string AddPosLs = "/LsService/AddPosLs";
        /// <summary>
        /// 添加POS流水后更新餐位状态
        /// </summary>
        public static readonly string AddPosLsAndUpdateFoodTableState = "/LsService/AddPosLsAndUpdateFoodTableState";

        /// <summary>
        /// 获取POS流水
        /// </summary>
        public static readonly string GetPosLsById = "/LsService/GetPosLsById";
        #endregion

        /// <summary>
        /// 网关汇率更新
        /// </summary>
        public static readonly string ExchangeService = "/ExchangeService/Get";

        #region 外卖单
        /// <summary>
        /// 获取等待接单数量
        /// </summary>
        public static readonly string GetWaitingOrderCount = "/LsDdService/GetWaitingOrderCount";
        /// <summary>
        /// 获取等待接单列表
        /// </summary>
        public static readonly string GetWaitingOrderPageList = "/LsDdService/GetWaitingOrderPageList";
        /// <summary>
        /// 接单
        /// </summary>
        public static readonly string OrderTaking = "/LsDdService/OrderTaking";
        /// <summary>
        /// 从线上同步对应异常退货流水的商品和折扣信息
        /// </summary>
        public static readonly string GetLsDataByTh = "/LsService/GetLsDataByTh";
        #endregion

        #region 优惠券
        /// <summary>
        /// 查询
        /// </summary>
        public static readonly string GetAllByOrderInfo = "/Coupon/GetAllByOrderInfo";
        /// <summary>
        /// 核销前锁定
        /// </summary>
        public static readonly string LockCoupon = "/Coupon/LockCoupon";
        /// <summary>
        /// 核销前解锁
        /// </summary>
        public static readonly string UnLockCoupon = "/Coupon/UnLockCoupon";
        /// <summary>
        /// 核销服务
        /// </summary>
        public static readonly string ConsumeById = "/Coupon/ConsumeById";
        /// <summary>
        /// 卡箱查询可用优惠券
        /// </summary>
        public static readonly string UserCouponList = "/coupon/UserCouponList";
        /// <summary>
        /// 推送未自动发放优惠券
        /// </summary>
        public static readonly string NotAutomaticSendCoupon = "/coupon/NotAutomaticSendCoupon";
        /// <summary>
        /// 会员领取优惠券
        /// </summary>
        public static readonly string GiveCouponByHy = "/coupon/GiveCouponByHy";
        /// <summary>
        /// These paths are static readonly fields, not const, so other assemblies read the current
        /// value at run time. They cannot be used as attribute arguments or case labels. This entry
        /// sits in the coupon region but points at PrintTplService.
        /// </summary>
        public static readonly string PrintTplService = "/PrintTplService/GetList";
        #endregion

        /// <summary>
        /// 点单流水
        /// </summary>
        public static readonly string AddMTdLs = "/lsservice/AddMTdLs";

        #region 商品统计相关
        /// <summary>
        /// 商品统计
        /// </summary>
        public static readonly string AddSpTj = "/SpTjService/AddSpTj";
        #endregion

        #region 热更新相关

        /// <summary>
        /// The field name does not show the service; the path goes to LogDownloadService.
        /// </summary>
        public static readonly string GetAll = "/LogDownloadService/GetAll";

        /// <summary>
        /// Unlike its neighbours, this path is under /Utility rather than a *Service segment.
        /// </summary>
        public static readonly string UploadFilesByLog = "/Utility/UploadFilesByLog";

        /// <summary>
        /// Same service as GetAll, so keep these two paths in step if that service moves.
        /// </summary>
        public static readonly string UpdateLogDownload = "/LogDownloadService/UpdateLogDownload";
        #endregion

        /// <summary>
        /// 押金累加
        /// </summary>
        public static readonly string YJAdd = "/YJService/Add";
        /// <summary>
        /// 押金使用
        /// </summary>
        public static readonly string YJUse = "/YJService/Use";
        /// <summary>
        /// 押金退还
        /// </summary>
        public static readonly string YJRefund = "/YJService/Refund";
        /// <summary>
        /// 押金列表
        /// </summary>
        public static readonly string YJGetList = "/YJService/GetListData";

        /// <summary>
        /// 积分抵现
        /// </summary>
        public static readonly string HyCreditConsume = "/MemberService/HyCreditConsume";
        /// <summary>
        /// 添加配菜流水
        /// </summary>
        public static readonly string AddLsjc = "/LsService/AddLsjc";
        /// <summary>
        /// 添加厨房修改流水
        /// </summary>
        public static readonly string AddLsqh = "/LsService/AddLsqh";
        /// <summary>
        /// 查询配菜流水
        /// </summary>
        public static readonly string GetLsjcZb = "/LsService/GetLsjcZb";
        /// <summary>
        /// Same LsService as GetLsjcZb above. Every path here is relative and starts with a slash.
        /// </summary>
        public static readonly string GetLsjcFlow = "/LsService/GetLsjcFlow";
        /// <summary>
        /// 添加厨房流水
        /// </summary>
        public static readonly string AddPosLsZdqx = "/LsService/AddPosLsZdqx";
        /// <summary>
        /// 验证抖音团购券
        /// </summary>
        public static readonly string CheckCoupon = "/DouYinClientService/CheckCoupon";
        /// <summary>
        /// 核销抖音团购券
        /// </summary>
        public static readonly string AuditCoupon = "/DouYinClientService/AuditCoupon";

        /// <summary>
        /// 积分兑换商品查询
        /// </summary>
        public static readonly string JfConvertSpQuery = "/MemberService/JfConvertSpQuery";
        /// <summary>
        /// 积分修改
        /// </summary>
        public static readonly string JfEdit = "/MemberService/JfEdit";
        /// <summary>
        /// 积分兑现查询
        /// </summary>
        public static readonly string JfdxQuery = "/MemberService/JfdxQuery";
        /// <summary>
        /// 积分查询
        /// </summary>
        public static readonly string JfQuery = "/MemberService/JfQuery";
        /// <summary>
        /// 积分兑现
        /// </summary>
        public static readonly string Jfdx = "/MemberService/Jfdx";
        /// <summary>
        /// 质押-解压
        /// </summary>
        public static readonly string JfdxRefund = "/MemberService/JfdxRefund";
        /// <summary>
        /// 余额消费及积分兑现退还
        /// </summary>
        public static readonly string JeConsumeAndJfdx_Refund = "/MemberService/JeConsumeAndJfdx_Refund";
        /// <summary>
        /// 余额消费及积分兑现
        /// </summary>
        public static readonly string JeConsumeAndJfdx = "/MemberService/JeConsumeAndJfdx";
        #region 扫码点单
        /// <summary>
        /// 扫码点单相关接口
        /// </summary>
        public static readonly string GetPosLsListByXchf = "/OrderingFoodService/GetPosLsListByXchf";
        #endregion

        #region 多本卡消费
        /// <summary>
        /// 多卡组合消费
        /// </summary>
        public static readonly string MoreCardsConsume = "/MemberService/MoreCardsConsume";
        #endregion
        #region 过清和点单相关
        /// <summary>
        /// 加载过清商品
        /// </summary>
        public static readonly string QueryGqList = "/GuqingSpService/QueryGqList";
        /// <summary>
        /// The three GuqingSpService entries below share the service segment with QueryGqList.
        /// </summary>
        public static readonly string SetGqSp = "/GuqingSpService/SetGqSp";
        /// <summary>
        /// Goes with SetGqSp.
        /// </summary>
        public static readonly string RemoveGqSp = "/GuqingSpService/RemoveGqSp";
        /// <summary>
        /// Acts on the same service as SetGqSp and RemoveGqSp.
        /// </summary>
        public static readonly string ClearGqSps = "/GuqingSpService/ClearGqSps";

        /// <summary>
        /// 取消OR撤销新加的点单表
        /// </summary>
        public static readonly string CancelLsdd = "/GuqingSpService/CancelLsdd";
        /// <summary>
        /// 检测已修品
        /// </summary>
        public static readonly string CheckGqLsdd = "/GuqingSpService/CheckGqLsdd";
        /// <summary>
        /// 添加新加点单表
        /// </summary>
        public static readonly string AddGqLsdd = "/GuqingSpService/AddGqLsdd";
        #endregion
        #region 词库接口
        /// <summary>
        /// 获取分页列表
        /// </summary>
        public static readonly string LangGetPageList= "/LangPackService/GetPageList";
        /// <summary>
        /// 获取系统词库列表
        /// </summary>
        public static readonly string LangGetSystemList = "/LangPackService/GetSystemList";
        /// <summary>
        /// 获取词库内容
        /// </summary>
        public static readonly string LangGet = "/LangPackService/Get";
        /// <summary>
        /// 获取词库内容(多个)
        /// </summary>
        public static readonly string LangGetV2 = "/LangPackService/GetV2";
        /// <summary>
        /// 保存词库
        /// </summary>
        public static readonly string LangSave = "/LangPackService/Save";
        /// <summary>
        /// 删除词库
        /// </summary>
        public static readonly string LangDel = "/LangPackService/Del";
        /// <summary>
        /// 修改名称
        /// </summary>
        public static readonly string LangModifyName = "/LangPackService/ModifyName";
        /// <summary>
        /// 根据Ids获取词库
        /// </summary>
        public static readonly string LangGetListDataByIds = "/LangPackService/GetListDataByIds";
        #endregion

        /// <summary>
        /// 分页获取流水帐
        /// </summary>
        public static readonly string GetPageLsDataList = "/LsService/GetPageLsDataList";
    }
}

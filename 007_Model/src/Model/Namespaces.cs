// 只被 using 引用、不含类型的命名空间
namespace Model.Tool { }
namespace Model.ViewModel { }
namespace Model.DataModel { }
namespace Model.OrderModel { }

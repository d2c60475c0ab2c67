// 有 21 个文件只 using Model; 就写 Enums.X（如 Enums.FlagDbType、Enums.BmFunction）。
// using 指令只引入命名空间里的类型、不引入子命名空间，所以 Enums 要靠这个全局别名指到 Model.Enums。
global using Enums = Model.Enums;

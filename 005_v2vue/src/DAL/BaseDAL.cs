/*
 * Generic SQLite data-access base. Each derived DAL binds an entity type and a FlagDbType. Every
 * protected helper opens its own connection through GetConnection, passes the work and the stored
 * command timeout to an extension method on that connection, and disposes the connection when the
 * call returns. GetConnection maps the FlagDbType to one of four database files under the
 * application's Data folder. It checks that the main, bill and base files exist before connecting,
 * and for Main it also attaches the bill database. No connection or transaction is kept between
 * calls, so multi-statement atomic work has to go through one of the ExecTransaction overloads.
 */
using Dapper;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 数据库操作基类 暂定批量操作超时时间为5分钟
    /// </summary>
    public class BaseDAL<TModel> where TModel : class,new()
    {
        /// <summary>
        /// Chooses the database file in GetConnection and is fixed at construction, so a DAL
        /// instance always talks to the same file.
        /// </summary>
        private readonly FlagDbType _dbType;
        /// <summary>
        /// Forwarded as commandTimeout to every helper below. The constructor default of 300
        /// matches the five minutes in the class summary when read as seconds.
        /// </summary>
        private readonly int _commandTimeout;
        private readonly string _connection = string.Empty;
        /// <summary>
        /// These static path caches belong to each closed generic type, so BaseDAL&lt;Tb_Shopsp&gt;
        /// and BaseDAL&lt;Tb_Advert&gt; keep separate copies.
        /// </summary>
        private static string _yposmain;
        private static string _yposbill;
        private static string _sqlitebase;
        /// <summary>
        /// Read once per closed generic type and shared by every path below, including the Temp
        /// path built inline in GetConnection.
        /// </summary>
        private static readonly string _baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Rebuilds the path and checks the file on every access. A missing main database therefore
        /// shows up as an exception when a connection is requested, not when the DAL is
        /// constructed.
        /// </summary>
        private string yposmain
        {
            get
            {
                _yposmain = Path.Combine(_baseDirectory, "Data", "yposmain.db");
                if (!File.Exists(_yposmain))
                {
                    throw new Exception("未找到数据库，请重新安装");
                }
                return _yposmain;
            }
        }
        /// <summary>
        /// Same per-access check as yposmain, for the bill database. GetConnection reads it both
        /// for the bill-type connections and for the attach step of Main connections.
        /// </summary>
        private string yposbill
        {
            get
            {
                _yposbill = Path.Combine(_baseDirectory, "Data", "yposbill.db");
                if (!File.Exists(_yposbill))
                {
                    throw new Exception("未找到数据库，请重新安装");
                }
                return _yposbill;
            }
        }
        private string sqlitebase
        {
            get
            {
                // Unlike the other two paths, this one is computed once and cached in the static
                // field, but the existence check below still runs on every access.
                if (_sqlitebase == null)
                {
                    _sqlitebase = Path.Combine(_baseDirectory, "Data", "poslite.db");
                }
                if (!File.Exists(_sqlitebase))
                {
                    throw new Exception("未找到数据库，请重新安装");
                }
                return _sqlitebase;
            }
        }

        public static bool _IsDemo
        {
            get
            {
                // Re-reads Setting.ini on each access. Only the exact value "1" under
                // LoginType/IsDemo gives true; a missing file or key reads as an empty string and
                // gives false.
                return new IniUtils(AppDomain.CurrentDomain.BaseDirectory + "Setting.ini").GetValue("LoginType", "IsDemo") == "1" ? true : false;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">数据库类型：去/正式库</param>
        /// <param name="commandTimeout">超时时间</param>
        public BaseDAL(FlagDbType type, string connection = null, int commandTimeout = 300)
        {
            this._dbType = type;
            this._commandTimeout = commandTimeout;
            this._connection = connection;
        }

        #region Dapper+自定义查询扩展

        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>影响的行数</returns>
        protected virtual int Insert(TModel model)
        {
            // Each helper opens a fresh connection via GetConnection and disposes it when the
            // using block ends, so no state is carried between calls.
            using (System.Data.IDbConnection database = GetConnection())
            {
                return database.Insert(model, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 添加一个实体（本DAL的实体类型）
        /// </summary>
        protected virtual int Insert<T>(T model) where T : TModel
        {
            // Upcasts and forwards to the TModel overload above, which does the connection work.
            return Insert((TModel)model);
        }
        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="list">实体集合</param>
        /// <returns>影响行数</returns>
        protected virtual long Insert(IEnumerable<TModel> list)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                // The whole list goes to BatchInsert on a single connection, and its long result
                // is returned unchanged.
                return database.BatchInsert(list, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>是否成功（true=成功）</returns>
        protected virtual bool UpdatePart(TModel model)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                return database.Update(model, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 更新一个实体（本DAL的实体类型）
        /// </summary>
        protected virtual bool UpdatePart<T>(T model) where T : TModel
        {
            return UpdatePart((TModel)model);
        }
        /// <summary>
        /// 批量实体
        /// </summary>
        /// <param name="updateSetOrWhere">一个匿名类型的SET集合，或者匿名类型的Where条件集合</param>
        /// <returns>影响的行数</returns>
        protected virtual int UpdateBacth(object updateSetOrWhere)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                // Only the anonymous object is passed, so the target table comes from the TModel
                // type argument rather than from any model instance.
                return database.Update<TModel>(updateSetOrWhere, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>是否成功（true=成功）</returns>
        protected virtual bool Delete(TModel model)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                return database.Delete(model, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 根据范型清空表
        /// </summary>
        /// <returns>是否成功（true=成功）</returns>
        protected virtual bool Delete<T>()
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                // The table comes from the type argument T, not from TModel, so a DAL can clear a
                // table of a different entity than its own.
                return database.Delete<T>(commandTimeout: _commandTimeout);
            }
        }

        /// <summary>
        /// 根据SQL语句删除记录
        /// </summary>
        /// <param name="sql">删除语句</param>
        /// <returns>是否成功（true=成功）</returns>
        protected virtual bool Delete(string sql)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                // The sql text is passed to the Delete extension with no parameter object, so any
                // values must already be part of the string.
                return database.Delete(sql, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 根据SQL语句读取列表
        /// </summary>
        /// <typeparam name="T">范型</typeparam>
        /// <param name="sql">sql语句</param>
        /// <param name="param">参数</param>
        /// <returns>一组范型对象</returns>
        protected virtual IEnumerable<T> QueryList<T>(string sql, object param = null)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                return database.QueryList<T>(sql, param, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 根据SQL语句读取列表
        /// </summary>
        /// <typeparam name="T">范型</typeparam>
        /// <param name="sql">sql语句</param>
        /// <param name="param">参数（字符串or匿名对象）</param>
        /// <param name="sort">排序字段名 + "|" + 排序方式(Asc,Desc) 多字段排列用"^"分隔</param>
        /// <returns>一组范型对象</returns>
        protected virtual IEnumerable<T> QueryList<T>(string sql, object param, string sort)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                return database.QueryList<T>(sql, param, sort, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 根据查询条件返回数据（只返回单表符合条件的数据）
        /// </summary>
        /// <param name="whereObj">查询条件（可以为null,匿名对象,实体对象,条件字符串...）</param>
        /// <param name="orderStr">排序（orderby userid desc, username asc）</param>
        /// <param name="selectFields">需要返回的列.用逗号隔开,例如"name,sex"</param>
        /// <returns>数据集</returns>
        protected virtual IEnumerable<T> QueryList<T>(object whereObj = null, string orderStr = null, string selectFields = "*")
        {
            // A derived DAL calling QueryList<T>(param) with an object argument lands on this
            // overload, not the sql one, because an object does not convert implicitly to string;
            // orderStr then stays null and selectFields stays "*".
            using (System.Data.IDbConnection database = GetConnection())
            {
                return database.QueryList<T>(whereObj, orderStr, selectFields, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 带分页的查询
        /// </summary>
        /// <typeparam name="T">返回的T类型</typeparam>
        /// <param name="pcp">分页类</param>
        /// <param name="param">参数 string/object</param>
        protected virtual PageData<T> PageList<T>(PageParameters pcp, object param) where T : class, new()
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                // pcp is passed through as given. Tb_DinnertableDAL.GetPage fills its ShowField
                // and Sql before calling.
                return database.PageList<T>(pcp: pcp, param: param, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 根据SQL语句读取列表
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>一组当前泛型对象</returns>
        protected virtual IEnumerable<TModel> QueryList(string sql, object param = null)
        {
            // Forwards to QueryList<T>(string, object) with T bound to TModel, since sql is a
            // string.
            return QueryList<TModel>(sql, param);
        }
        /// <summary>
        /// 根据SQL语句查询单个对象
        /// </summary>
        /// <param name="sql">sql语句，只查询前1行</param>
        /// <returns>当前泛型对象</returns>
        protected virtual TModel QueryModel(string sql, object param = null)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                return database.QueryModel<TModel>(sql, param, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 执行SQL语句获得结果集第一行第一列元素
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>结果集元素</returns>
        protected virtual object ExecuteScalar(string sql, object param = null)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                // TModel is given as the type argument, but the value comes back as object, so
                // callers convert it themselves. GetNlast does this with string.Concat and
                // long.TryParse.
                return database.ExecuteScalar<TModel>(sql, param, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 返回个数
        /// </summary>
        /// <param name="param">条件(object匿名类型)</param>
        /// <returns>个数</returns>
        protected virtual int Count(object param = null)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                // Counts against TModel's table with param forwarded as the condition object.
                // Count(string, object) below takes its own sql instead.
                return database.Count<TModel>(param, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 返回个数
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="param">条件(object匿名类型)</param>
        /// <returns>个数</returns>
        protected virtual int Count(string sql, object param = null)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                return database.Count(sql, param, commandTimeout: _commandTimeout);
            }
        }
        /// <summary>
        /// 汇总求合好像不支持左连接
        /// </summary>
        /// <param name="field">字段名</param>
        /// <param name="sqlWhere">sql中的条件</param>
        /// <returns>合计</returns>
        protected virtual TResult Sum<TResult>(string field, string sqlWhere, object param = null)
        {
            using (System.Data.IDbConnection database = GetConnection())
            {
                // Sum<TModel, TResult> ties the sum to TModel's table; field and sqlWhere are
                // passed as raw text, with param as the parameter object.
                return database.Sum<TModel, TResult>(field, sqlWhere, param, commandTimeout: _commandTimeout);
            }
        }

        /// <summary>
        /// sql事务操作
        /// </summary>
        /// <param name="action">输入一个有事务(trans.commit();和trans.rollback();需要开发人员写上的方法)</param>
        /// <param name="isolation">事务的类型</param>
        public virtual void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = System.Data.IsolationLevel.ReadCommitted)
        {
            // The connection lives only for the duration of the delegate, so anything the action
            // keeps from it cannot be used once this method returns.
            using (IDbConnection database = GetConnection())
            {
                database.ExecTransaction(action, isolation);
            }
        }
        /// <summary>
        /// sql事务操作
        /// </summary>
        /// <param name="action">输入一个有事务并且有返回值的方法(trans.rollback();和trans.commit();需要开发人员写上的方法)</param>
        /// <param name="isolation">事务的类型</param>
        /// <returns>返回一个返回值</returns>
        public virtual T ExecTransaction<T>(Func<IDbConnection, IDbTransaction, T> func, IsolationLevel isolation = System.Data.IsolationLevel.ReadCommitted)
        {
            using (IDbConnection database = GetConnection())
            {
                // Same connection lifetime as the overload above; the delegate's return value is
                // passed back unchanged.
                return database.ExecTransaction<T>(func, isolation);
            }
        }
        /// <summary>
        /// sql事务操作
        /// </summary>
        /// <param name="action">输入一个有事务(trans.commit();和trans.rollback();需要开发人员写上的方法)</param>
        /// <param name="isolation">事务的类型</param>
        public virtual BaseResult ExecTransaction(Func<IDbConnection, IDbTransaction, BaseResult> func, IsolationLevel isolation = System.Data.IsolationLevel.ReadCommitted)
        {
            // When a lambda returns BaseResult, C# prefers this non-generic overload over
            // ExecTransaction<T>. The BaseResult is returned as produced.
            using (IDbConnection database = GetConnection())
            {
                return database.ExecTransaction(func, isolation);
            }
        }

        /// <summary>
        /// 通过sql批量执行发起事物
        /// </summary>
        /// <param name="strSql">Strings SQL字符串数组</param>
        protected virtual int ExecTransaction(string strSqls, object param = null)
        {
            using (IDbConnection database = GetConnection())
            {
                // Protected variant that hands a SQL string and param to the connection's
                // ExecTransaction extension instead of a delegate, returning that call's int.
                return database.ExecTransaction(strSqls, param);
            }
        }
        /// <summary>
        ///整理压缩数据库
        /// </summary>
        protected virtual int VACUUM()
        {
            int cnt = 0;
            using (IDbConnection database = GetConnection())
            {
                SQLiteCommand cmd = new SQLiteCommand();
                // Every case in GetConnection builds a SQLiteConnection, so the as cast yields the
                // live connection opened there.
                cmd.Connection = database as SQLiteConnection;
                cmd.CommandText = "VACUUM";
                // VACUUM with no schema name rebuilds the main database of the connection; for
                // Main connections the attached bill file is not the one compacted.
                cnt = cmd.ExecuteNonQuery();
            }
            return cnt;
        }
        #endregion
        #region 私有方法

        /// <summary>
        /// 根据数据库类型获取数据库连接
        /// </summary>
        /// <returns>数据库连接</returns>
        private IDbConnection GetConnection()
        {
            // Only the FlagDbType values named in the cases below assign a connection.
            IDbConnection con = null;
            switch (this._dbType)
            {
                // system11, XCASSISTDOWNLOAD and Main share the main database file; only Main also
                // gets the bill attach further down.
                case FlagDbType.system11: case FlagDbType.XCASSISTDOWNLOAD:
                case FlagDbType.Main:
                    con = new SQLiteConnection("Data Source=" + this.yposmain + ";Initial Catalog=sqlite;");
                    break;
                // All of these types, including the server-style names, open the same bill file,
                // e.g. "Data Source=<base>\Data\yposbill.db;Initial Catalog=sqlite;".
                case FlagDbType.Sqlite: case FlagDbType.Ls: case FlagDbType.Pos: case FlagDbType.SqlLocal: case FlagDbType.sqlserver: case FlagDbType.system31: case FlagDbType.MySql: case FlagDbType.TabletPos: case FlagDbType.LOCALDB: case FlagDbType.ONLINE: case FlagDbType.OnNet: case FlagDbType.ActiveSell: case FlagDbType.XCASSISTUPLOAD: case FlagDbType.Flag: case FlagDbType.config:
                case FlagDbType.Bills:
                    con = new SQLiteConnection("Data Source=" + this.yposbill + ";Initial Catalog=sqlite;");
                    break;
                // Temp points at Data\Temp\poslite.db and skips the existence check that the other
                // three files get through their properties.
                case FlagDbType.Temp:
                    con = new SQLiteConnection("Data Source=" + Path.Combine(_baseDirectory, "Data", "Temp", "poslite.db") + ";Initial Catalog=sqlite;");
                    break;
                // SqliteMenu and Demo share the poslite.db in the Data folder, through the cached
                // sqlitebase path.
                case FlagDbType.SqliteMenu:
                case FlagDbType.Demo:
                    con = new SQLiteConnection("Data Source=" + this.sqlitebase + ";Initial Catalog=sqlite;");
                    break;
            }
            // A newly constructed connection starts closed, so in practice this opens it on every
            // call.
            if (con.State == ConnectionState.Closed)
            {
                try
                {
                    con.Open(); // 当连接开
                }
                catch
                {
                    // Any failure while opening is replaced by this one message, and the original
                    // exception is not attached as an inner exception.
                    throw new Exception("数据库异常，未能打开数据库");
                }
            }
            // 主库的连接附加单据库：在主库上开的事务（SaveBillBLL 保存、转移单据）写的 td_* 表在单据库里
            if (this._dbType == FlagDbType.Main)
            {
                // Runs only after Open, since executing a statement needs an open connection. The
                // file path is bound as a parameter, and tables in the bill file become reachable
                // on this connection under the schema name bill.
                SqlMapper.Execute(con, "attach database @file as bill", new { file = this.yposbill });
            }
            return con;
        }
        #endregion
    }
}

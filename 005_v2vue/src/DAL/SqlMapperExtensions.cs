using Dapper;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace DAL
{
    /// <summary>
    /// Dapper自定义查询扩展：实体对应同名的表（类名），属性对应同名的列；
    /// 条件（匿名对象、Hashtable、条件字符串、SqlConditBuild条件）、排序、分页和事务
    /// </summary>
    public static class SqlMapperExtensions
    {
        #region 执行语句

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">sql语句（可多条，用;分隔）</param>
        /// <param name="param">参数（匿名对象）；直接传事务时作为事务</param>
        /// <returns>影响的行数</returns>
        public static int Execute(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Allows the short form Execute(sql, tran): a transaction in the param slot is moved
            // to transaction, and param is cleared so Dapper does not read the transaction's
            // properties as parameters. An explicitly passed transaction disables this.
            if (transaction == null && param is IDbTransaction)
            {
                transaction = (IDbTransaction)param;
                param = null;
            }
            return SqlMapper.Execute(connection, sql, param, transaction, commandTimeout);
        }

        /// <summary>
        /// 执行SQL语句获得结果集第一行第一列元素
        /// </summary>
        public static object ExecuteScalar(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Same transaction-in-param handling as Execute.
            if (transaction == null && param is IDbTransaction)
            {
                transaction = (IDbTransaction)param;
                param = null;
            }
            return SqlMapper.ExecuteScalar(connection, sql, param, transaction, commandTimeout);
        }

        /// <summary>
        /// 执行SQL语句获得结果集第一行第一列元素（T为语句所属的实体，结果原样返回）
        /// </summary>
        public static object ExecuteScalar<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // T only names the entity at the call site; nothing here reads it.
            return ExecuteScalar(connection, sql, param, transaction, commandTimeout);
        }

        /// <summary>
        /// 执行查询，结果放入DataTable
        /// </summary>
        public static DataTable GetDataTable(this IDbConnection connection, string sql, object param = null, CommandType commandType = CommandType.Text, IDbTransaction transaction = null)
        {
            DataTable table = new DataTable();
            // The reader is disposed as soon as DataTable.Load has consumed all rows. No command
            // timeout is passed.
            using (IDataReader reader = SqlMapper.ExecuteReader(connection, sql, param, transaction, null, commandType))
            {
                table.Load(reader);
            }
            return table;
        }

        #endregion

        #region 增删改

        /// <summary>
        /// 添加一个实体（或一组实体），只写入值不为null的属性，其余列取表的默认值
        /// </summary>
        /// <returns>影响的行数</returns>
        public static int Insert<T>(this IDbConnection connection, T model, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Strings are excluded because they are IEnumerable of char. Any other collection is
            // inserted item by item into the table named after its element type.
            if (model is IEnumerable && !(model is string))
            {
                // The element type is taken from the declared T, not from the runtime type of the
                // items.
                Type itemType = ElementType(typeof(T));
                // Column discovery runs once for the whole collection; the returned count adds up
                // the rows affected by each single-row insert.
                List<PropertyInfo> itemProps = MappedProperties(connection, itemType, transaction);
                int count = 0;
                foreach (object item in (IEnumerable)model)
                {
                    count += InsertOne(connection, itemType, itemProps, item, transaction, commandTimeout);
                }
                return count;
            }
            List<PropertyInfo> props = MappedProperties(connection, typeof(T), transaction);
            return InsertOne(connection, typeof(T), props, model, transaction, commandTimeout);
        }

        /// <summary>
        /// 批量添加（在传入的事务中）
        /// </summary>
        public static int BatchInsert<T>(this IDbConnection connection, IEnumerable<T> list, IDbTransaction tran)
        {
            // Because tran is passed, the 500 has no effect: the overload below inserts every item
            // inside tran and commits nothing.
            return BatchInsert(connection, list, 500, tran);
        }

        /// <summary>
        /// 批量添加；未传事务时每batchSize条一个事务
        /// </summary>
        /// <returns>影响的行数</returns>
        public static int BatchInsert<T>(this IDbConnection connection, IEnumerable<T> list, int batchSize = 500, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            List<PropertyInfo> props = MappedProperties(connection, typeof(T), transaction);
            int count = 0;
            // With a caller-owned transaction there is no batching and no commit. Committing is
            // left to the caller.
            if (transaction != null)
            {
                foreach (T item in list)
                {
                    count += InsertOne(connection, typeof(T), props, item, transaction, commandTimeout);
                }
                return count;
            }
            // Materialised so Skip/Take can page it. For example, 1200 items with batchSize 500
            // give i = 0, 500, 1000, which means three transactions of 500, 500 and 200 rows.
            List<T> all = list.ToList();
            for (int i = 0; i < all.Count; i += batchSize)
            {
                // Each batch commits on its own. If a later batch throws, the batches committed
                // before it remain.
                using (IDbTransaction trans = connection.BeginTransaction())
                {
                    foreach (T item in all.Skip(i).Take(batchSize))
                    {
                        count += InsertOne(connection, typeof(T), props, item, trans, commandTimeout);
                    }
                    trans.Commit();
                }
            }
            return count;
        }

        /// <summary>
        /// 按主键id更新一个实体的全部列
        /// </summary>
        /// <returns>是否成功（true=成功）</returns>
        public static bool Update<T>(this IDbConnection connection, T model, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            List<PropertyInfo> props = MappedProperties(connection, typeof(T), transaction);
            // The key is the mapped property named id, compared case-insensitively. First throws
            // InvalidOperationException when there is none.
            PropertyInfo key = props.First(p => IsKey(p.Name));
            // Every other mapped column is set, null values included, unlike Insert, which skips
            // nulls.
            string sets = string.Join(",", props.Where(p => p != key).Select(p => Quote(p.Name) + "=@" + p.Name));
            // For example, class Shop with id and name gives: update "Shop" set "name"=@name where
            // "id"=@id.
            string sql = "update " + Quote(typeof(T).Name) + " set " + sets + " where " + Quote(key.Name) + "=@" + key.Name;
            return SqlMapper.Execute(connection, sql, model, transaction, commandTimeout) > 0;
        }

        /// <summary>
        /// 批量更新：匿名对象中的id为Where条件，其余属性为SET集合；没有id时更新整表
        /// </summary>
        /// <returns>影响的行数</returns>
        public static int Update<T>(this IDbConnection connection, object updateSetOrWhere, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Property names come from the object itself and are not checked against the table's
            // columns.
            PropertyInfo[] props = updateSetOrWhere.GetType().GetProperties();
            PropertyInfo key = props.FirstOrDefault(p => IsKey(p.Name));
            string sets = string.Join(",", props.Where(p => p != key).Select(p => Quote(p.Name) + "=@" + p.Name));
            string sql = "update " + Quote(typeof(T).Name) + " set " + sets;
            if (key != null)
            {
                // For example, new { id = 5, flag = 1 } on T gives: update "T" set "flag"=@flag
                // where "id"=@id. Without an id property every row is updated.
                sql += " where " + Quote(key.Name) + "=@" + key.Name;
            }
            return SqlMapper.Execute(connection, sql, updateSetOrWhere, transaction, commandTimeout);
        }

        /// <summary>
        /// 按主键id删除一个实体
        /// </summary>
        public static bool Delete<T>(this IDbConnection connection, T model, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // The key is found among all public properties of T, with no column lookup. First
            // throws when no property is named id.
            PropertyInfo key = typeof(T).GetProperties().First(p => IsKey(p.Name));
            string sql = "delete from " + Quote(typeof(T).Name) + " where " + Quote(key.Name) + "=@" + key.Name;
            return SqlMapper.Execute(connection, sql, model, transaction, commandTimeout) > 0;
        }

        /// <summary>
        /// 清空实体对应的表
        /// </summary>
        public static bool Delete<T>(this IDbConnection connection, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Returns false when the table was already empty, because no row was affected.
            return SqlMapper.Execute(connection, "delete from " + Quote(typeof(T).Name), null, transaction, commandTimeout) > 0;
        }

        /// <summary>
        /// 执行删除（或其他修改）语句
        /// </summary>
        /// <returns>有记录受影响时为true</returns>
        public static bool Delete(this IDbConnection connection, string sql, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // The text runs as given, with no parameters.
            return SqlMapper.Execute(connection, sql, null, transaction, commandTimeout) > 0;
        }

        #endregion

        #region 查询

        /// <summary>
        /// 根据SQL语句读取列表（参数为语句中的@参数）
        /// </summary>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // buffered is true, so all rows are read before the method returns.
            return SqlMapper.Query<T>(connection, sql, param, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 根据SQL语句读取列表，语句中未用到的参数作为条件，再按sort排序
        /// </summary>
        /// <param name="param">条件字符串或匿名对象</param>
        /// <param name="sort">排序字段名 + "|" + 排序方式(Asc,Desc) 多字段排列用"^"分隔</param>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, string sql, object param, string sort, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            DynamicParameters args = new DynamicParameters();
            // Parameters that the SQL references go into args as they are. The rest become a where
            // clause around the SQL.
            string query = Filter(sql, param, args);
            if (!string.IsNullOrEmpty(sort))
            {
                // For example, "name|desc^id|asc" becomes "order by name desc,id asc".
                query += " order by " + string.Join(",", sort.Split('^').Select(s => s.Replace('|', ' ')));
            }
            return SqlMapper.Query<T>(connection, query, args, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 根据查询条件返回实体对应表的数据
        /// </summary>
        /// <param name="whereObj">查询条件（null,匿名对象,Hashtable,条件字符串）</param>
        /// <param name="orderStr">排序（userid desc, username asc）</param>
        /// <param name="selectFields">需要返回的列.用逗号隔开</param>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, object whereObj = null, string orderStr = null, string selectFields = "*", IDbTransaction transaction = null, int? commandTimeout = null)
        {
            DynamicParameters args = new DynamicParameters();
            // The entity type is passed so that Dh_Syd_1 and idList can map to id_bill on tables
            // that have that column.
            string where = Where(whereObj, args, null, typeof(T));
            string sql = "select " + selectFields + " from " + Quote(typeof(T).Name);
            if (where.Length > 0)
            {
                sql += " where " + where;
            }
            if (!string.IsNullOrEmpty(orderStr))
            {
                // orderStr may already begin with "order by" (kept as is) or list only columns
                // ("id desc" gets "order by " prefixed).
                sql += Regex.IsMatch(orderStr, @"^\s*order\s+by\b", RegexOptions.IgnoreCase) ? " " + orderStr : " order by " + orderStr;
            }
            return SqlMapper.Query<T>(connection, sql, args, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 根据SQL语句查询第一行，语句中未用到的参数作为条件
        /// </summary>
        public static T QueryModel<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            DynamicParameters args = new DynamicParameters();
            string query = Filter(sql, param, args);
            // Returns default(T) when no row matches.
            return SqlMapper.QueryFirstOrDefault<T>(connection, query, args, transaction, commandTimeout);
        }

        /// <summary>
        /// 实体对应表中满足条件的记录数
        /// </summary>
        public static int Count<T>(this IDbConnection connection, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            DynamicParameters args = new DynamicParameters();
            string where = Where(param, args, null, typeof(T));
            string sql = "select count(*) from " + Quote(typeof(T).Name) + (where.Length > 0 ? " where " + where : string.Empty);
            // The count runs with the same parameters Where collected.
            return Convert.ToInt32(SqlMapper.ExecuteScalar(connection, sql, args, transaction, commandTimeout));
        }

        /// <summary>
        /// 执行计数语句，返回第一行第一列（无记录为0）
        /// </summary>
        public static int Count(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            object value = SqlMapper.ExecuteScalar(connection, sql, param, transaction, commandTimeout);
            // null or DBNull, for example from an empty result, becomes 0.
            return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// 实体对应表中某列的合计
        /// </summary>
        public static TResult Sum<T, TResult>(this IDbConnection connection, string field, string sqlWhere, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // field and sqlWhere are inserted as text; param supplies only the values that
            // sqlWhere refers to.
            string sql = "select sum(" + field + ") from " + Quote(typeof(T).Name) + (string.IsNullOrEmpty(sqlWhere) ? string.Empty : " where " + sqlWhere);
            return SqlMapper.ExecuteScalar<TResult>(connection, sql, param, transaction, commandTimeout);
        }

        /// <summary>
        /// 分页查询：select pcp.ShowField from pcp.Sql where 条件 order by pcp.OrderBy，第pcp.PageIndex页（从0起）
        /// </summary>
        public static PageData<T> PageList<T>(this IDbConnection connection, PageParameters pcp, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            DynamicParameters args = new DynamicParameters();
            // No entity is passed, so Dh_Syd_1 and idList here always map to id.
            string where = Where(param, args);
            string from = pcp.Sql + (where.Length > 0 ? " where " + where : string.Empty);
            // The total is counted first from the same from-clause and arguments that the page
            // query uses.
            int total = Convert.ToInt32(SqlMapper.ExecuteScalar(connection, "select count(*) from " + from, args, transaction, commandTimeout));
            string sql = "select " + pcp.ShowField + " from " + from;
            if (!string.IsNullOrEmpty(pcp.OrderBy))
            {
                sql += " order by " + pcp.OrderBy;
            }
            // PageIndex starts at 0. For example, PageIndex 2 with PageSize 20 gives limit 20
            // offset 40.
            sql += " limit " + pcp.PageSize + " offset " + (pcp.PageIndex * pcp.PageSize);
            // PageCount rounds up: a total of 41 with PageSize 20 gives (41+19)/20 = 3.
            return new PageData<T>
            {
                Data = SqlMapper.Query<T>(connection, sql, args, transaction, true, commandTimeout).ToList(),
                PageCount = (total + pcp.PageSize - 1) / pcp.PageSize
            };
        }

        #endregion

        #region 事务

        /// <summary>
        /// 在事务中执行，完成后提交，出错回滚并抛出
        /// </summary>
        public static void ExecTransaction(this IDbConnection connection, Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            IDbTransaction trans = connection.BeginTransaction(isolation);
            try
            {
                // Commands inside the action take part in the transaction only if they are given
                // trans.
                action(connection, trans);
                trans.Commit();
            }
            catch
            {
                // Any exception rolls back. The bare throw then rethrows it with its original
                // stack trace.
                trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 在事务中执行并返回结果，完成后提交，出错回滚并抛出
        /// </summary>
        public static T ExecTransaction<T>(this IDbConnection connection, Func<IDbConnection, IDbTransaction, T> func, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            IDbTransaction trans = connection.BeginTransaction(isolation);
            try
            {
                // The result is returned only after Commit succeeds; a failing commit goes to the
                // rollback path.
                T result = func(connection, trans);
                trans.Commit();
                return result;
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 在一个事务中执行SQL语句（可多条）
        /// </summary>
        /// <returns>影响的行数</returns>
        public static int ExecTransaction(this IDbConnection connection, string strSqls, object param = null)
        {
            // The whole multi-statement string runs as one Execute inside a ReadCommitted
            // transaction.
            return ExecTransaction(connection, (conn, tran) => SqlMapper.Execute(conn, strSqls, param, tran));
        }

        #endregion

        #region 私有方法

        private static string Quote(string name)
        {
            // Double quotes quote the identifier, so mixed-case names and reserved words are used
            // as written.
            return "\"" + name + "\"";
        }

        private static bool IsKey(string name)
        {
            // "id", "Id" and "ID" all count as the key.
            return string.Equals(name, "id", StringComparison.OrdinalIgnoreCase);
        }

        private static Type ElementType(Type type)
        {
            // T itself is included because GetInterfaces on an interface type such as
            // IEnumerable<Shop> does not return that type. List<Shop> yields Shop; when nothing
            // matches, the result falls back to object.
            Type enumerable = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable == null ? typeof(object) : enumerable.GetGenericArguments()[0];
        }

        /// <summary>
        /// 实体中与表的列同名的属性
        /// </summary>
        private static List<PropertyInfo> MappedProperties(IDbConnection connection, Type type, IDbTransaction transaction)
        {
            HashSet<string> columns = new HashSet<string>(
                SqlMapper.Query<string>(connection, "select name from pragma_table_info(@table)", new { table = type.Name }, transaction),
                StringComparer.OrdinalIgnoreCase);
            // Only readable, non-indexer public instance properties that have a column are kept.
            // All others are left out of inserts and full updates.
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && columns.Contains(p.Name))
                .ToList();
        }

        private static int InsertOne(IDbConnection connection, Type type, List<PropertyInfo> props, object model, IDbTransaction transaction, int? commandTimeout)
        {
            // Only null values are skipped, so the table defaults apply to them; 0 and false are
            // still written. For example, a Shop with id null and name "a" gives: insert into
            // "Shop" ("name") values (@name).
            List<PropertyInfo> values = props.Where(p => p.GetValue(model, null) != null).ToList();
            // With no non-null values, "default values" inserts a row made entirely of column
            // defaults.
            string sql = values.Count == 0
                ? "insert into " + Quote(type.Name) + " default values"
                : "insert into " + Quote(type.Name) + " (" + string.Join(",", values.Select(p => Quote(p.Name))) + ") values (" + string.Join(",", values.Select(p => "@" + p.Name)) + ")";
            // The model itself is the parameter object; Dapper reads @name values from its
            // properties.
            return SqlMapper.Execute(connection, sql, model, transaction, commandTimeout);
        }

        /// <summary>
        /// 语句中未以@name用到的参数作为条件：select * from (sql) where 条件
        /// </summary>
        private static string Filter(string sql, object param, DynamicParameters args)
        {
            // With no param the SQL is returned unchanged and args stays empty.
            if (param == null)
            {
                return sql;
            }
            List<string> used = new List<string>();
            // Only object parameters are matched against @names in the SQL. A string or dictionary
            // goes whole to Where.
            if (!(param is string) && !(param is IDictionary))
            {
                foreach (PropertyInfo p in param.GetType().GetProperties())
                {
                    // The trailing \b stops @id from matching inside @id_bill. The match ignores
                    // case.
                    if (Regex.IsMatch(sql, "@" + Regex.Escape(p.Name) + @"\b", RegexOptions.IgnoreCase))
                    {
                        args.Add(p.Name, p.GetValue(param, null));
                        used.Add(p.Name);
                    }
                }
            }
            // Names already bound are skipped so they do not also become conditions. For example,
            // sql "select * from T where a=@a" with new { a = 1, b = 2 } gives: select * from
            // (select * from T where a=@a) where b = @w0_b.
            string where = Where(param, args, used);
            return where.Length > 0 ? "select * from (" + sql + ") where " + where : sql;
        }

        /// <summary>
        /// 条件：字符串原样，只是一个值（没有空格、运算符）时为 id（GetItem(id)）；匿名对象/实体的属性或Hashtable的键为列，
        /// 值为相等、null、集合(in)或SqlConditBuild条件；列名_array 为该列的集合；单据的 id（Dh_Syd_1）、单据 id 的集合（idList）
        /// 在以 id_bill 连到单据的表（明细、收款，entity 有 id_bill）是 id_bill，在单据表是 id；记录的 guid 是它的 id（没有表有 guid 列）
        /// </summary>
        private static string Where(object param, DynamicParameters args, ICollection<string> skip = null, Type entity = null)
        {
            // Callers test the empty string's Length to decide whether to add " where ".
            if (param == null)
            {
                return string.Empty;
            }
            if (param is string)
            {
                // A string of only word characters and hyphens is treated as an id. For example,
                // "A12-3" gives id = @w0_id. Any other string is used verbatim as the condition
                // and adds no parameters.
                return Regex.IsMatch((string)param, @"^[\w-]+$") ? Where(new { id = param }, args) : (string)param;
            }
            List<KeyValuePair<string, object>> pairs = new List<KeyValuePair<string, object>>();
            if (param is IDictionary)
            {
                IDictionary dict = (IDictionary)param;
                foreach (object key in dict.Keys)
                {
                    // Keys are converted with ToString, and skip is not applied to dictionaries.
                    pairs.Add(new KeyValuePair<string, object>(key.ToString(), dict[key]));
                }
            }
            else
            {
                foreach (PropertyInfo p in param.GetType().GetProperties())
                {
                    // skip holds the names Filter already bound to the SQL.
                    if (skip == null || !skip.Contains(p.Name))
                    {
                        pairs.Add(new KeyValuePair<string, object>(p.Name, p.GetValue(param, null)));
                    }
                }
            }
            List<string> conditions = new List<string>();
            for (int i = 0; i < pairs.Count; i++)
            {
                string column = pairs[i].Key;
                object value = pairs[i].Value;
                if (column == "Dh_Syd_1" || column == "idList")
                {
                    // A single bill id or a list of bill ids targets id_bill on tables whose
                    // entity has that property, and id otherwise.
                    column = entity != null && entity.GetProperty("id_bill") != null ? "id_bill" : "id";
                }
                if (column == "guid")
                {
                    column = "id";
                }
                // The pair index keeps names unique even when two keys map to the same column, for
                // example guid and Dh_Syd_1 giving w0_id and w1_id. Non-word characters become
                // underscores.
                string name = "w" + i + "_" + Regex.Replace(column, @"\W", "_");
                if (value is SqlTextCondition)
                {
                    // The condition text is used as is and the key is ignored; any Param values
                    // are merged into args.
                    SqlTextCondition text = (SqlTextCondition)value;
                    conditions.Add(text.Value);
                    if (text.Param != null)
                    {
                        args.AddDynamicParams(text.Param);
                    }
                }
                else if (value is SqlBtCondition)
                {
                    SqlBtCondition bt = (SqlBtCondition)value;
                    // The two bounds bind as name_1 and name_2, for example w0_price_1 and
                    // w0_price_2.
                    conditions.Add(column + " between @" + name + "_1 and @" + name + "_2");
                    args.Add(name + "_1", bt.Value1);
                    args.Add(name + "_2", bt.Value2);
                }
                else if (value is SqlLikeCondition)
                {
                    conditions.Add(column + " like @" + name);
                    // The value is wrapped in % on both sides, so it matches anywhere in the
                    // column.
                    args.Add(name, "%" + ((SqlLikeCondition)value).Value + "%");
                }
                else if (value is SqlCondition)
                {
                    // This generic operator case is checked after the three specific condition
                    // types, so a value matching one of those is handled there.
                    SqlCondition condition = (SqlCondition)value;
                    conditions.Add(column + " " + condition.SqlOpt + " @" + name);
                    args.Add(name, condition.Value);
                }
                else if (value == null)
                {
                    // A null value produces "is null", because "= null" would match nothing.
                    conditions.Add(column + " is null");
                }
                else if (value is IEnumerable && !(value is string))
                {
                    // Any non-string collection uses Dapper's list expansion for "in". A trailing
                    // _array is removed from the column but not from the parameter name:
                    // id_sp_array gives id_sp in @w0_id_sp_array.
                    conditions.Add(Regex.Replace(column, "_array$", "") + " in @" + name);
                    args.Add(name, value);
                }
                else
                {
                    conditions.Add(column + " = @" + name);
                    args.Add(name, value);
                }
            }
            // An empty condition list gives an empty string, not "1=1".
            return string.Join(" and ", conditions);
        }

        #endregion
    }
}

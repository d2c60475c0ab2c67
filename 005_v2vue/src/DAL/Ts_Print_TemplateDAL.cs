/*
 * Reads and updates print templates, and builds combined template lists from two tables. Local
 * templates in ts_print_template are tagged flag_online 0, and online ones in tb_print_template
 * are tagged 1. Each Query/GetList method runs the local query first and then the online query
 * with the same parameters, appends the online rows, and returns local rows first. The two update
 * methods map caller-side parameter names onto the template's columns.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Ts_Print_TemplateDAL : BaseDAL<Ts_Print_Template>
    {
        public Ts_Print_TemplateDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public int Update(Ts_Print_Template model)
        {
            // Turns the bool from UpdatePart into 1 on success and 0 otherwise, to give callers an
            // int result.
            if (base.UpdatePart(model))
            {
                return 1;
            }
            return 0;
        }

        public List<Ts_Print_Template> Get(object param)
        {
            return base.QueryList<Ts_Print_Template>(param).ToList();
        }

        public int UpdateNew(object param)
        {
            // param must supply printSleep, name, blank, printStyle, paperwidth, templateType,
            // printParam, printCount, printName, flag_online, printPort, template_id and
            // templateId. paperwidth fills size, template_id fills id_online, and templateId picks
            // the row. The result of ExecTransaction is returned unchanged.
            string sql = @"update Ts_Print_Template set sleep = @printSleep,name = @name,blank = @blank,style = @printStyle,size = @paperwidth,type = @templateType,param = @printParam,count = @printCount,printName = @printName,flag_online = @flag_online,port = @printPort,id_online = @template_id where  id =@templateId  ";
            return base.ExecTransaction(sql, param);
        }

        public int UpdateNewAll(object param)
        {
            // Same mapping as UpdateNew, but this one also writes attribute from @content, so
            // param must carry content as well.
            string sql = @"update Ts_Print_Template set sleep = @printSleep,name = @name,blank = @blank,style = @printStyle,size = @paperwidth,type = @templateType,param = @printParam,count = @printCount,printName = @printName,flag_online = @flag_online,port = @printPort,id_online = @template_id,
                attribute=@content where  id =@templateId  ";
            return base.ExecTransaction(sql, param);
        }

        /// <summary>
        /// 送经纪端
        /// </summary>
        /// <returns></returns>
        public List<Ts_Print_Template> QueryJzdList(object param)
        {
            // Fetches the single local template by @id. Its stored name is replaced by a fixed
            // literal, and flag_online is set to 0.
            string sqlLocal = @"select [id]
                      ,'本地模板' name
                      ,[size]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,0 as  flag_online 
                      from  ts_print_template
                      where id=@id 
                        ";
            // param must carry both id, for this query, and type, for the online query below.
            List<Ts_Print_Template> LocalList = base.QueryList<Ts_Print_Template>(sqlLocal, param).ToList();

            // Online templates not marked deleted, of the requested type. size is not selected
            // here, so online items do not get a size from this query.
            string sqlLine = @"select [id]
                      ,[name] 
                     
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,1 as  flag_online   
        from tb_print_template where flag_delete=0 and type = @type";
            List<Ts_Print_Template> WebList = base.QueryList<Ts_Print_Template>(sqlLine, param).ToList();

            // Local rows come first, then online ones. For example, one local match and two online
            // rows give three items with the local one at index 0.
            LocalList.AddRange(WebList);
            return LocalList;
        }

        /// <summary>
        /// 送厨房端
        /// </summary>
        /// <returns></returns>
        public List<Ts_Print_Template> QueryKitchenList(object param)
        {
            // Local templates matching both @type and @size keep their stored name, unlike
            // QueryJzdList, which returns only one row by id.
            string sqlLocal = @"select [id]
                       ,name
                      ,[size]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,0 as  flag_online 
                      from  ts_print_template
                      where type = @type and size=@size
                        ";
            // param must carry type and size; the online query reuses the same type.
            List<Ts_Print_Template> LocalList = base.QueryList<Ts_Print_Template>(sqlLocal, param).ToList();

            // Same online query as in QueryJzdList: flag_delete=0 rows of the requested type, with
            // no size column.
            string sqlLine = @"select [id]
                      ,[name]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,1 as  flag_online   
        from tb_print_template where flag_delete=0 and type = @type";

            List<Ts_Print_Template> WebList = base.QueryList<Ts_Print_Template>(sqlLine, param).ToList();
            LocalList.AddRange(WebList);
            return LocalList;
        }

        /// <summary>
        /// 根据小票类型获取
        /// </summary>
        /// <returns></returns>
        public List<Ts_Print_Template> GetListByTypes(List<int> templateTypeList)
        {
            // Dapper expands the list bound to @types into one parameter per element, so templates
            // of any listed type are matched.
            string sqlLocal = @"select [id]
                       ,name
                      ,[size]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,0 as  flag_online 
                      from  ts_print_template
                      where type in @types
                        ";
            List<Ts_Print_Template> LocalList = base.QueryList<Ts_Print_Template>(sqlLocal, new { types = templateTypeList }).ToList();

            // This online query filters only on type, so rows are returned whatever their
            // flag_delete value.
            string sqlLine = @"select [id]
                      ,[name]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,1 as  flag_online   
        from tb_print_template where  type in @types";
            List<Ts_Print_Template> WebList = base.QueryList<Ts_Print_Template>(sqlLine, new { types = templateTypeList }).ToList();

            // Local templates of all listed types come first, followed by online ones, each
            // carrying its flag_online tag.
            LocalList.AddRange(WebList);
            return LocalList;
        }
    }

}

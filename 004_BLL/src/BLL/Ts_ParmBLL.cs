/*
 * Looks up one parameter value by its code through the inherited GetParamList.
 */
using DAL;
using Model;

namespace BLL
{
    public class Ts_ParmBLL : BaseBLL
    {
        public string Get(string parmcode)
        {
           return GetParamList(parmcode);
        }
    }
}

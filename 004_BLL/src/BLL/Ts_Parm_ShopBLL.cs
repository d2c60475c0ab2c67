/*
 * Returns the shop parameter value for a code through the base class's GetParamShopList.
 */
namespace BLL
{
	public class Ts_Parm_ShopBLL : BaseBLL
	{
		public string Get(string parmcode)
		{
			return GetParamShopList(parmcode);
		}
	}
}

/*
 * A serializable row linking a bill and a zs_group to an item id, with owner, creator, creation
 * time and a flag_delete marker.
 */
using System;
namespace Promote
{
    [Serializable]
    public class Tb_Promote_Largess
    {
        public string id_masteruser { get; set; }
        public string id { get; set; }
        public string id_bill { get; set; }
        public string zs_group { get; set; }
        public string id_sp { get; set; }
        public string id_create { get; set; }
        public DateTime rq_create { get; set; }
        public int flag_delete { get; set; }
    }
}

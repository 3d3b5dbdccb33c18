/*
 * Describes a region by ID, parent ID, code and name. ModelRegion adds a child list, and
 * GetModelRegionSimple copies the four scalar fields into a new base object without the children.
 */
using System.Collections.Generic;

namespace RENNOTIA.Model
{
    public class MRegionSimple
    {
        public MRegionSimple()
        {
            // ID starts at -1 rather than 0.
            ID = -1;
        }
        public int ID { get; set; }
        public int ParentID { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
    }
    public class ModelRegion:MRegionSimple
    {
        public MRegionSimple GetModelRegionSimple()
        {
            return new MRegionSimple
            {
                ID = this.ID,
                ParentID = this.ParentID,
                Code = this.Code,
                Name = this.Name
            };
        }
        public List<ModelRegion> ModelRegions { get; set; }
    }
}

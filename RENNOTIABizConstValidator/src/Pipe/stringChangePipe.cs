/*
 * Applies an IChangeFilter to the stored input each time Outstring is read, always starting from
 * the original input, so repeated reads do not compound changes.
 */
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Pipe
{
    /// <summary>
    /// stringChangePipe
    /// </summary>
    public class stringChangePipe
    {
         private IChangeFilter filterTree;

        public IChangeFilter FilterTree
        {
            get { return filterTree; }
            set { filterTree = value; }
        }

        private string _Instring { get; set; }

        private string _Outstring { get; set; }
        public string Outstring
        {
            get
            {
                doFilter();
                return _Outstring;
            }
            set { _Outstring = value; }
        }

        public stringChangePipe()
        {

        }

        public stringChangePipe(IChangeFilter filterTree, string Instring)
        {
            this.filterTree = filterTree;
            // _Instring can be set only here, so a pipe built with the parameterless constructor
            // passes null to change.
            this._Instring = Instring;

        }

        public void doFilter()
        {
            this._Outstring = filterTree.change(this._Instring);
        }
    }
}

/*
 * ValidatorPipe holds an IValidatorFilter and an error list shared by reference with the caller;
 * stringValidatorPipe runs the filter over its input on the first read of Outstring and returns
 * the input unchanged, so results surface only through that list.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Pipe
{
    public abstract class ValidatorPipe
    {
        public IValidatorFilter filterTree { get; set; }

        /// <summary>
        /// The list is used as given, so pipes built with the same list accumulate their errors
        /// together.
        /// </summary>
        protected List<String> errorList;

        public ValidatorPipe()
        {
        }

        public ValidatorPipe(IValidatorFilter filterTree, List<String> errorList)
        {
            this.filterTree = filterTree;

            this.errorList = errorList;
        }


        public abstract void doFilter();
    }

    /// validator way to do the job
    public class stringValidatorPipe : ValidatorPipe
    {
        private string _Instring { get; set; }

        private string _Outstring { get; set; }

        private bool _filtered;

        public string Outstring
        {
            // The first read runs validation; later reads return the stored result.
            get { if (!_filtered) doFilter(); return _Outstring; }
            set { _Outstring = value; }
        }

        public stringValidatorPipe(string Instring, 
            IValidatorFilter filterTree, 
            List<string> errorList):base(filterTree, errorList)
        {
            this._Instring = Instring;
        }


        /// <summary>
        /// An explicit call runs match again even after Outstring triggered it, appending errors a
        /// second time; _filtered only stops the getter from repeating the work.
        /// </summary>
        public override void doFilter()
        {
            filterTree.match(this._Instring, errorList);
            this._filtered = true;

            this._Outstring = this._Instring;
        }

        /// <summary>
        /// 获得该管道过滤器所产生的所有错误信息
        /// </summary>
        public List<String> getErrorList()
        {
            return errorList;
        }
    }
}

/*
 * Runs one number through an INumberValidatorFilter<T>, collecting errors in a caller-supplied
 * list and passing the number through unchanged as outNumber.
 */
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Pipe
{
    /// <summary>
    /// NumberValidatorPipe
    /// </summary>
    public class NumberValidatorPipe<T>
    {
        public INumberValidatorFilter<T> filterTree { get; set; }
        public T number { get; set; }

        private T m_outNumber;

        public List<string> errorList;

        public T outNumber
        {
            get
            {
                // Every read calls doFilter, so reading outNumber twice runs match twice and can
                // append the same errors again; a value assigned through the setter is replaced on
                // the next read.
                doFilter();
                return m_outNumber;
            }
            set
            {
                m_outNumber = value;
            }
        }

        public NumberValidatorPipe()
        {
        }

        public NumberValidatorPipe(T number,
            INumberValidatorFilter<T> filterTree, 
            List<string> errorList)
        {
            this.filterTree = filterTree;

            this.number = number;

            this.errorList = errorList;
        }

        public void doFilter()
        {
            filterTree.match(number, errorList);

            m_outNumber = number;
        }

    }
}

/*
 * Abstract base for factories that each build one validator. Subclasses implement create, and
 * callers use createFilter, which by default returns create's result.
 */
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 反射生成格式化过滤器
    /// </summary>
    public abstract class ValidatorFilterFactory
    {

        /// <summary>
        /// Must return the subclass's validator. It is protected internal, so outside code reaches
        /// it only through createFilter.
        /// </summary>
        protected internal abstract IValidatorFilter create();

        /// <summary>
        /// 默认为create()方法，需要添加校验过滤器可以重写
        /// createFilter达到需求
        /// </summary>
        public virtual IValidatorFilter createFilter()
        {
            // Overrides can wrap or extend the filter that create returns.
            IValidatorFilter filter = this.create();
            return filter;
        }
    }
}

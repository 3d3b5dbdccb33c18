namespace RENNOTIA.Interface
{
    /// <summary>
    /// Sets how several result sets are combined. The explicit values 0, 1 and 2 should stay
    /// unchanged if they are ever stored as numbers.
    /// </summary>
    public enum MultiResultRelation
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 交
        /// </summary>
        Intersect = 1,
        /// <summary>
        /// 并
        /// </summary>
        Union = 2,
    }
}

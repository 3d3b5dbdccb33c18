namespace Melrorix.Windows
{
    /// <summary>
    /// The columns of a batch upload file, in file order (the header row is these names joined
    /// by tabs). Rows written by ComData fill them by position: plan columns, group columns,
    /// keyword columns, idea columns.
    /// </summary>
    public enum ETempateColumn
    {
        objId,
        cpcPlanId,
        cpcPlanName,
        cpcPlanPause,
        budget,
        regionTarget,
        mobilePriceRate,
        schedule,
        negativeWords,
        exactNegativeWords,
        excludeIp,
        showProb,
        joinUnion,
        cpcGrpId,
        cpcGrpName,
        maxPrice,
        cpcGrpPause,
        cpcId,
        cpc,
        cpcPause,
        matchType,
        price,
        cpcVisitUrl,
        cpcMobileVisitUrl,
        isShow,
        cpcIdeaId,
        title,
        description1,
        description2,
        cpcIdeaPause,
        showUrl,
        visitUrl,
        mobileShowUrl,
        mobileVisitUrl
    }
}

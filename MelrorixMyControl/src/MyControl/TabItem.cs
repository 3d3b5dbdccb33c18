namespace Melrorix.MyControl.MyControl
{
    /// <summary>
    /// The content tabs of the main window. The files name each tab in several spellings; the
    /// later members are those other spellings and equal the first ones.
    /// </summary>
    public enum TabItem
    {
        None = 0,
        Account = 1,
        Plan = 2,
        Group = 3,
        Keyword = 4,
        Idea = 5,
        Extraidea = 6,
        Search = 7,
        /// <summary>Plan settings (pasting at plan level).</summary>
        CampaignSetting = 8,

        ACCOUNT = Account,
        PLAN = Plan,
        GROUP = Group,
        KEYWORD = Keyword,
        IDEA = Idea,
        EXTRAIDEA = Extraidea,
        Tab_Account = Account,
        Tab_Plan = Plan,
        Tab_Group = Group,
        Tab_Keyword = Keyword,
        Tab_Idea = Idea,
        Tab_ExtIdea = Extraidea,
        KeywordList = Keyword,
        神符 = None,
        计划 = Plan,
        组别 = Group,
        关键词 = Keyword,
        创意 = Idea,
        闪投 = Extraidea
    }

    /// <summary>
    /// State of a tab button: Down is the selected tab. The files spell the two states several
    /// ways (Normal/Default/Up/normal, Down/Selected/Switch); those spellings are equal.
    /// </summary>
    public enum TabControlButtonState
    {
        Normal = 0,
        Down = 1,
        Default = Normal,
        Up = Normal,
        normal = Normal,
        Selected = Down,
        Switch = Down
    }

    /// <summary>
    /// Whether a BottomCollapsed panel is open or folded. The files spell each state several
    /// ways; those spellings are equal.
    /// </summary>
    public enum CollaspedState
    {
        Expanded = 0,
        Collapsed = 1,
        Expended = Expanded,
        EXPAND = Expanded,
        CollapseUp = Expanded,
        Down = Expanded,
        COLLAPSED = Collapsed
    }
}

/*
 * Holds one account record as a flat set of bindable properties: identifiers, state tags, money
 * totals, region and excluded-IP lists with backup copies, R-prefixed figures, and recent cost
 * values. Each data property's setter first marks its matching IsEnabled_ flag as true. Only when
 * the new value differs from the stored one does it store the value and raise PropertyChanged,
 * passing the property's name through NotifyPropertyChanged. The IsEnabled_ properties read and
 * write those flags directly and never raise an event, so callers can see which properties were
 * assigned and clear the marks again. Each backing field is shared only by its own property, its
 * flag, and the single handler delegate.
 */
namespace RENNOTIA.Model
{
    using RENNOTIA;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Implements INotifyPropertyChanged by hand, with an explicit event, a private delegate field
    /// and one helper. Listeners learn which value changed from the property name string passed in
    /// the event arguments.
    /// </summary>
    public class MAccount : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the data properties. Reference and string fields start as null, and
        /// numeric, enum and DateTime fields start at their default values until a setter runs.
        /// </summary>
        private string _accountuuid;
        private string _accountsid;
        private long _accountid;
        /// <summary>
        /// Typed with the externally defined MelrorixEnum.ErrorCode. Its default is whichever
        /// member has the underlying value zero, if one exists.
        /// </summary>
        private MelrorixEnum.ErrorCode _localstate;
        /// <summary>
        /// These three tag fields share the MelrorixEnum.ColumnState type, and each is exposed and
        /// flagged separately.
        /// </summary>
        private MelrorixEnum.ColumnState _budgettag;
        private MelrorixEnum.ColumnState _regionstag;
        private MelrorixEnum.ColumnState _excludeipstag;
        private MelrorixEnum.OnlineType _tag;
        /// <summary>
        /// Plain int, so any value is accepted. The setter does no range checking.
        /// </summary>
        private int _type;
        private string _accountname;
        private double _balance;
        private double _totalcost;
        private double _totalpay;
        private double _budget;
        /// <summary>
        /// The array fields hold whatever instance the caller passes in. Properties hand back that
        /// same instance, so changes made through it bypass the setter and its notification.
        /// </summary>
        private int[] _regions;
        private string[] _excludeips;
        private string[] _domains;
        /// <summary>
        /// DateTime fields start at DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _createtime;
        private DateTime _updatetime;
        private long _dailypricemodtimes;
        /// <summary>
        /// The backup fields mirror Tag, Budget, Regions and ExcludeIps with the same types.
        /// Nothing in this class copies values between a field and its backup, so any such copying
        /// happens in callers.
        /// </summary>
        private MelrorixEnum.OnlineType _tagbackup;
        private double _budgetbackup;
        private int[] _regionsbackup;
        private string[] _excludeipsbackup;
        /// <summary>
        /// The R-prefixed figures mix double and long types. The long ones are _rclick and
        /// _rimpression, so whole-number counts cannot carry fractions there.
        /// </summary>
        private double _rcost;
        private double _rcpc;
        private double _ravgrank;
        private double _rkeycount;
        private long _rclick;
        private double _rctr;
        private long _rimpression;
        private double _rts;
        private string _company;
        private string _smallaccount;
        private double _budgetCurrent;
        private double _costCurrent;
        /// <summary>
        /// Per-day cost values plus the time they were last set, each exposed through its own
        /// notifying property.
        /// </summary>
        private double _costYestoday;
        private double _costBeforeYesterday;
        private DateTime _costUpdateTime;
        /// <summary>
        /// One flag per data property, all false on a new instance. A property's setter turns its
        /// flag on, and only the matching IsEnabled_ setter turns it back off.
        /// </summary>
        private bool _isenabled_accountuuid;
        private bool _isenabled_accountsid;
        private bool _isenabled_accountid;
        private bool _isenabled_localstate;
        private bool _isenabled_budgettag;
        private bool _isenabled_regionstag;
        private bool _isenabled_excludeipstag;
        private bool _isenabled_tag;
        private bool _isenabled_type;
        private bool _isenabled_accountname;
        private bool _isenabled_balance;
        private bool _isenabled_totalcost;
        private bool _isenabled_totalpay;
        private bool _isenabled_budget;
        private bool _isenabled_regions;
        private bool _isenabled_excludeips;
        private bool _isenabled_domains;
        private bool _isenabled_createtime;
        private bool _isenabled_updatetime;
        private bool _isenabled_dailypricemodtimes;
        private bool _isenabled_tagbackup;
        private bool _isenabled_budgetbackup;
        private bool _isenabled_regionsbackup;
        private bool _isenabled_excludeipsbackup;
        private bool _isenabled_rcost;
        private bool _isenabled_rcpc;
        private bool _isenabled_rkeycount;
        private bool _isenabled_ravgrank;
        private bool _isenabled_rclick;
        private bool _isenabled_rctr;
        private bool _isenabled_rimpression;
        private bool _isenabled_rts;
        private bool _isenabled_company;
        private bool _isenabled_smallaccount;
        private bool _isenabled_costCurrent;
        private bool _isenabled_costYestoday;
        private bool _isenabled_costBeforeYesterday;
        private bool _isenabled_costUpdateTime;
        /// <summary>
        /// The private delegate behind the PropertyChanged event. It is null while no handler is
        /// attached, which NotifyPropertyChanged checks before invoking.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        /// <summary>
        /// Custom accessors replace the compiler-generated ones so that adding and removing
        /// handlers update the private field under a lock.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this object, so concurrent add and
            // remove calls on the same instance run one at a time. Delegate.Combine returns a new
            // delegate rather than changing the old one.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChanged = (PropertyChangedEventHandler) Delegate.Combine(this.propertyChanged, value);
            }
            // Delegate.Remove returns the list unchanged if the handler was never added. Removing
            // the last handler yields null, which returns the event to its empty state.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChanged = (PropertyChangedEventHandler) Delegate.Remove(this.propertyChanged, value);
            }
        }

        /// <summary>
        /// Raises PropertyChanged with this instance as sender and the given name. All data setters
        /// call it only after their backing field already holds the new value, so handlers that
        /// read the property see the updated value.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the field is null, and invoking it would throw a
            // NullReferenceException. Skipping the call makes notification a no-op in that case.
            if (this.propertyChanged != null)
            {
                // The name passed here must match the public property name exactly for data
                // binding to refresh the right member. Each setter passes a literal string, so
                // renaming a property means updating its string by hand.
                this.propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Every data property below follows the same pattern: the getter returns the field, and
        /// the setter marks its flag, compares, stores and notifies.
        /// </summary>
        public string Accountuuid
        {
            get
            {
                return this._accountuuid;
            }
            set
            {
                // The flag is set before the equality test, so it records that the setter was
                // called even when the value is unchanged. For example, assigning the current
                // value again leaves the field as it is and raises no event, but the flag still
                // becomes true.
                this._isenabled_accountuuid = true;
                // For strings, != compares contents, so an equal string in a different instance
                // counts as unchanged. Null versus empty string counts as a change and raises the
                // event.
                if (value != this._accountuuid)
                {
                    this._accountuuid = value;
                    this.NotifyPropertyChanged("Accountuuid");
                }
            }
        }

        public string AccountSID
        {
            get
            {
                return this._accountsid;
            }
            set
            {
                this._isenabled_accountsid = true;
                if (value != this._accountsid)
                {
                    this._accountsid = value;
                    this.NotifyPropertyChanged("AccountSID");
                }
            }
        }

        /// <summary>
        /// AccountID is a long compared by value. For example, changing 0 to 42 raises "AccountID"
        /// once, and setting 42 again raises nothing.
        /// </summary>
        public long AccountID
        {
            get
            {
                return this._accountid;
            }
            set
            {
                this._isenabled_accountid = true;
                if (value != this._accountid)
                {
                    this._accountid = value;
                    this.NotifyPropertyChanged("AccountID");
                }
            }
        }

        /// <summary>
        /// Enum comparison uses the underlying integer values. Casting any integer to the enum type
        /// is accepted here even if no named member has that value.
        /// </summary>
        public MelrorixEnum.ErrorCode LocalState
        {
            get
            {
                return this._localstate;
            }
            set
            {
                this._isenabled_localstate = true;
                if (value != this._localstate)
                {
                    this._localstate = value;
                    this.NotifyPropertyChanged("LocalState");
                }
            }
        }

        /// <summary>
        /// BudgetTag, RegionsTag and ExcludeIpsTag share one enum type but have independent fields,
        /// flags and notification names.
        /// </summary>
        public MelrorixEnum.ColumnState BudgetTag
        {
            get
            {
                return this._budgettag;
            }
            set
            {
                this._isenabled_budgettag = true;
                if (value != this._budgettag)
                {
                    this._budgettag = value;
                    this.NotifyPropertyChanged("BudgetTag");
                }
            }
        }

        public MelrorixEnum.ColumnState RegionsTag
        {
            get
            {
                return this._regionstag;
            }
            set
            {
                this._isenabled_regionstag = true;
                if (value != this._regionstag)
                {
                    this._regionstag = value;
                    this.NotifyPropertyChanged("RegionsTag");
                }
            }
        }

        public MelrorixEnum.ColumnState ExcludeIpsTag
        {
            get
            {
                return this._excludeipstag;
            }
            set
            {
                this._isenabled_excludeipstag = true;
                if (value != this._excludeipstag)
                {
                    this._excludeipstag = value;
                    this.NotifyPropertyChanged("ExcludeIpsTag");
                }
            }
        }

        /// <summary>
        /// Tag and TagBackup are separate properties. Assigning one neither reads nor changes the
        /// other.
        /// </summary>
        public MelrorixEnum.OnlineType Tag
        {
            get
            {
                return this._tag;
            }
            set
            {
                this._isenabled_tag = true;
                if (value != this._tag)
                {
                    this._tag = value;
                    this.NotifyPropertyChanged("Tag");
                }
            }
        }

        /// <summary>
        /// Type holds an int with no restriction. Both negative and zero values are stored and
        /// notified like any other change.
        /// </summary>
        public int Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._isenabled_type = true;
                if (value != this._type)
                {
                    this._type = value;
                    this.NotifyPropertyChanged("Type");
                }
            }
        }

        public string AccountName
        {
            get
            {
                return this._accountname;
            }
            set
            {
                this._isenabled_accountname = true;
                if (value != this._accountname)
                {
                    this._accountname = value;
                    this.NotifyPropertyChanged("AccountName");
                }
            }
        }

        /// <summary>
        /// The double fields compare with !=. Because NaN never equals itself, each assignment of
        /// double.NaN raises the event again, even when NaN is already stored.
        /// </summary>
        public double Balance
        {
            get
            {
                return this._balance;
            }
            set
            {
                this._isenabled_balance = true;
                // Values such as 0.1 + 0.2 and 0.3 differ in binary floating point, so assigning
                // one after the other counts as a change and notifies.
                if (value != this._balance)
                {
                    this._balance = value;
                    this.NotifyPropertyChanged("Balance");
                }
            }
        }

        public double TotalCost
        {
            get
            {
                return this._totalcost;
            }
            set
            {
                this._isenabled_totalcost = true;
                if (value != this._totalcost)
                {
                    this._totalcost = value;
                    this.NotifyPropertyChanged("TotalCost");
                }
            }
        }

        public double TotalPay
        {
            get
            {
                return this._totalpay;
            }
            set
            {
                this._isenabled_totalpay = true;
                if (value != this._totalpay)
                {
                    this._totalpay = value;
                    this.NotifyPropertyChanged("TotalPay");
                }
            }
        }

        public double Budget
        {
            get
            {
                return this._budget;
            }
            set
            {
                this._isenabled_budget = true;
                if (value != this._budget)
                {
                    this._budget = value;
                    this.NotifyPropertyChanged("Budget");
                }
            }
        }

        /// <summary>
        /// Arrays are compared by reference, not by contents. Assigning a new array {1, 2} over an
        /// existing {1, 2} raises "Regions", while changing an element of the stored array in place
        /// raises nothing and leaves the flag untouched.
        /// </summary>
        public int[] Regions
        {
            get
            {
                return this._regions;
            }
            set
            {
                this._isenabled_regions = true;
                // A null value compared with a non-null stored array, or the reverse, counts as a
                // change. Assigning null over null does not notify, but it still sets the flag.
                if (value != this._regions)
                {
                    this._regions = value;
                    this.NotifyPropertyChanged("Regions");
                }
            }
        }

        /// <summary>
        /// ExcludeIps behaves like Regions, using reference comparison on a string array. Changing
        /// an element of the stored array in place is invisible to listeners.
        /// </summary>
        public string[] ExcludeIps
        {
            get
            {
                return this._excludeips;
            }
            set
            {
                this._isenabled_excludeips = true;
                if (value != this._excludeips)
                {
                    this._excludeips = value;
                    this.NotifyPropertyChanged("ExcludeIps");
                }
            }
        }

        /// <summary>
        /// This property name is lowercase, and its notification string matches it exactly.
        /// Bindings must use "domains" in that case.
        /// </summary>
        public string[] domains
        {
            get
            {
                return this._domains;
            }
            set
            {
                this._isenabled_domains = true;
                if (value != this._domains)
                {
                    this._domains = value;
                    // Passing "Domains" here instead would notify a name that does not exist on
                    // this class, and bindings to domains would not refresh.
                    this.NotifyPropertyChanged("domains");
                }
            }
        }

        /// <summary>
        /// DateTime comparison uses only the tick count and ignores Kind. A UTC value and a local
        /// value with the same ticks count as equal, so no event is raised.
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return this._createtime;
            }
            set
            {
                this._isenabled_createtime = true;
                // Assigning DateTime.MinValue to a fresh instance matches the default, so it
                // stores nothing new and raises no event, though the flag becomes true.
                if (value != this._createtime)
                {
                    this._createtime = value;
                    this.NotifyPropertyChanged("CreateTime");
                }
            }
        }

        public DateTime UpdateTime
        {
            get
            {
                return this._updatetime;
            }
            set
            {
                this._isenabled_updatetime = true;
                if (value != this._updatetime)
                {
                    this._updatetime = value;
                    this.NotifyPropertyChanged("UpdateTime");
                }
            }
        }

        /// <summary>
        /// A long counter with no bounds check. The setter accepts decreases and negative values
        /// the same way as increases.
        /// </summary>
        public long DailyPriceModTimes
        {
            get
            {
                return this._dailypricemodtimes;
            }
            set
            {
                this._isenabled_dailypricemodtimes = true;
                if (value != this._dailypricemodtimes)
                {
                    this._dailypricemodtimes = value;
                    this.NotifyPropertyChanged("DailyPriceModTimes");
                }
            }
        }

        /// <summary>
        /// TagBackup uses the same enum type as Tag, so a value copied from Tag compares equal and
        /// raises no event if both already match.
        /// </summary>
        public MelrorixEnum.OnlineType TagBackup
        {
            get
            {
                return this._tagbackup;
            }
            set
            {
                this._isenabled_tagbackup = true;
                if (value != this._tagbackup)
                {
                    this._tagbackup = value;
                    this.NotifyPropertyChanged("TagBackup");
                }
            }
        }

        /// <summary>
        /// BudgetBackup follows the same double comparison rules as Budget, including the NaN case.
        /// </summary>
        public double BudgetBackup
        {
            get
            {
                return this._budgetbackup;
            }
            set
            {
                this._isenabled_budgetbackup = true;
                if (value != this._budgetbackup)
                {
                    this._budgetbackup = value;
                    this.NotifyPropertyChanged("BudgetBackup");
                }
            }
        }

        /// <summary>
        /// RegionsBackup stores the array reference it is given. Assigning Regions itself here
        /// makes both properties share one array, so an in-place change seen through either is
        /// visible in both.
        /// </summary>
        public int[] RegionsBackup
        {
            get
            {
                return this._regionsbackup;
            }
            set
            {
                this._isenabled_regionsbackup = true;
                // Reference comparison again: assigning the same array instance that is already
                // stored raises no event, whatever its contents are.
                if (value != this._regionsbackup)
                {
                    this._regionsbackup = value;
                    this.NotifyPropertyChanged("RegionsBackup");
                }
            }
        }

        public string[] ExcludeIpsBackup
        {
            get
            {
                return this._excludeipsbackup;
            }
            set
            {
                this._isenabled_excludeipsbackup = true;
                if (value != this._excludeipsbackup)
                {
                    this._excludeipsbackup = value;
                    this.NotifyPropertyChanged("ExcludeIpsBackup");
                }
            }
        }

        /// <summary>
        /// RCost and the following double R-prefixed properties use plain double inequality, so any
        /// difference, however small, triggers a notification.
        /// </summary>
        public double RCost
        {
            get
            {
                return this._rcost;
            }
            set
            {
                this._isenabled_rcost = true;
                if (value != this._rcost)
                {
                    this._rcost = value;
                    this.NotifyPropertyChanged("RCost");
                }
            }
        }

        public double RCpc
        {
            get
            {
                return this._rcpc;
            }
            set
            {
                this._isenabled_rcpc = true;
                if (value != this._rcpc)
                {
                    this._rcpc = value;
                    this.NotifyPropertyChanged("RCpc");
                }
            }
        }

        /// <summary>
        /// RClick is a long, so assigning a fractional value needs an explicit cast by the caller,
        /// which truncates it.
        /// </summary>
        public long RClick
        {
            get
            {
                return this._rclick;
            }
            set
            {
                this._isenabled_rclick = true;
                if (value != this._rclick)
                {
                    this._rclick = value;
                    this.NotifyPropertyChanged("RClick");
                }
            }
        }

        public double RCtr
        {
            get
            {
                return this._rctr;
            }
            set
            {
                this._isenabled_rctr = true;
                if (value != this._rctr)
                {
                    this._rctr = value;
                    this.NotifyPropertyChanged("RCtr");
                }
            }
        }

        public double RAvgRank
        {
            get
            {
                return this._ravgrank;
            }
            set
            {
                this._isenabled_ravgrank = true;
                if (value != this._ravgrank)
                {
                    this._ravgrank = value;
                    this.NotifyPropertyChanged("RAvgRank");
                }
            }
        }

        public double RKeyCount
        {
            get
            {
                return this._rkeycount;
            }
            set
            {
                this._isenabled_rkeycount = true;
                if (value != this._rkeycount)
                {
                    this._rkeycount = value;
                    this.NotifyPropertyChanged("RKeyCount");
                }
            }
        }

        /// <summary>
        /// RTs is a double with the same compare, store and notify behavior as the other R-prefixed
        /// doubles.
        /// </summary>
        public double RTs
        {
            get
            {
                return this._rts;
            }
            set
            {
                this._isenabled_rts = true;
                if (value != this._rts)
                {
                    this._rts = value;
                    this.NotifyPropertyChanged("RTs");
                }
            }
        }

        public long RImpression
        {
            get
            {
                return this._rimpression;
            }
            set
            {
                this._isenabled_rimpression = true;
                if (value != this._rimpression)
                {
                    this._rimpression = value;
                    this.NotifyPropertyChanged("RImpression");
                }
            }
        }

        /// <summary>
        /// Company uses string content comparison, so reassigning an equal string from another
        /// source raises nothing.
        /// </summary>
        public string Company
        {
            get
            {
                return this._company;
            }
            set
            {
                this._isenabled_company = true;
                if (value != this._company)
                {
                    this._company = value;
                    this.NotifyPropertyChanged("Company");
                }
            }
        }

        /// <summary>
        /// SmallAccount follows the same string rules as Company.
        /// </summary>
        public string SmallAccount
        {
            get
            {
                return this._smallaccount;
            }
            set
            {
                this._isenabled_smallaccount = true;
                if (value != this._smallaccount)
                {
                    this._smallaccount = value;
                    this.NotifyPropertyChanged("SmallAccount");
                }
            }
        }

        /// <summary>
        /// CostCurrent, CostYestoday and CostBeforeYesterday are independent doubles. No setter
        /// shifts one value into another, so rolling values between days is up to callers.
        /// </summary>
        public double CostCurrent
        {
            get
            {
                return this._costCurrent;
            }
            set
            {
                this._isenabled_costCurrent = true;
                if (value != this._costCurrent)
                {
                    this._costCurrent = value;
                    this.NotifyPropertyChanged("CostCurrent");
                }
            }
        }

        /// <summary>
        /// The property name and notification string both use this spelling. Bindings must match it
        /// exactly.
        /// </summary>
        public double CostYestoday
        {
            get
            {
                return this._costYestoday;
            }
            set
            {
                this._isenabled_costYestoday = true;
                if (value != this._costYestoday)
                {
                    this._costYestoday = value;
                    this.NotifyPropertyChanged("CostYestoday");
                }
            }
        }

        public double CostBeforeYesterday
        {
            get
            {
                return this._costBeforeYesterday;
            }
            set
            {
                this._isenabled_costBeforeYesterday = true;
                if (value != this._costBeforeYesterday)
                {
                    this._costBeforeYesterday = value;
                    this.NotifyPropertyChanged("CostBeforeYesterday");
                }
            }
        }

        /// <summary>
        /// CostUpdateTime is not set automatically when the cost properties change. Callers must
        /// assign it themselves.
        /// </summary>
        public DateTime CostUpdateTime
        {
            get
            {
                return this._costUpdateTime;
            }
            set
            {
                this._isenabled_costUpdateTime = true;
                if (value != this._costUpdateTime)
                {
                    this._costUpdateTime = value;
                    this.NotifyPropertyChanged("CostUpdateTime");
                }
            }
        }

        /// <summary>
        /// The flag accessors below return or overwrite a single bool and raise no PropertyChanged.
        /// Bindings to these properties therefore do not refresh on their own.
        /// </summary>
        public bool IsEnabled_Accountuuid
        {
            get
            {
                return this._isenabled_accountuuid;
            }
            // Setting this to false clears the mark left by the Accountuuid setter, and the next
            // assignment to Accountuuid sets it true again. Setting it to true marks the property
            // without storing any value.
            set
            {
                this._isenabled_accountuuid = value;
            }
        }

        public bool IsEnabled_AccountSID
        {
            get
            {
                return this._isenabled_accountsid;
            }
            set
            {
                this._isenabled_accountsid = value;
            }
        }

        /// <summary>
        /// Reflects only whether the AccountID setter ran or the flag was set here directly. It
        /// says nothing about whether AccountID differs from zero.
        /// </summary>
        public bool IsEnabled_AccountID
        {
            get
            {
                return this._isenabled_accountid;
            }
            set
            {
                this._isenabled_accountid = value;
            }
        }

        public bool IsEnabled_LocalState
        {
            get
            {
                return this._isenabled_localstate;
            }
            set
            {
                this._isenabled_localstate = value;
            }
        }

        public bool IsEnabled_BudgetTag
        {
            get
            {
                return this._isenabled_budgettag;
            }
            set
            {
                this._isenabled_budgettag = value;
            }
        }

        public bool IsEnabled_RegionsTag
        {
            get
            {
                return this._isenabled_regionstag;
            }
            set
            {
                this._isenabled_regionstag = value;
            }
        }

        public bool IsEnabled_ExcludeIpsTag
        {
            get
            {
                return this._isenabled_excludeipstag;
            }
            set
            {
                this._isenabled_excludeipstag = value;
            }
        }

        public bool IsEnabled_Tag
        {
            get
            {
                return this._isenabled_tag;
            }
            set
            {
                this._isenabled_tag = value;
            }
        }

        public bool IsEnabled_Type
        {
            get
            {
                return this._isenabled_type;
            }
            set
            {
                this._isenabled_type = value;
            }
        }

        public bool IsEnabled_AccountName
        {
            get
            {
                return this._isenabled_accountname;
            }
            set
            {
                this._isenabled_accountname = value;
            }
        }

        /// <summary>
        /// Because the Balance setter marks this flag even for an unchanged value, true here can
        /// appear without any PropertyChanged event for Balance.
        /// </summary>
        public bool IsEnabled_Balance
        {
            get
            {
                return this._isenabled_balance;
            }
            set
            {
                this._isenabled_balance = value;
            }
        }

        public bool IsEnabled_TotalCost
        {
            get
            {
                return this._isenabled_totalcost;
            }
            set
            {
                this._isenabled_totalcost = value;
            }
        }

        public bool IsEnabled_TotalPay
        {
            get
            {
                return this._isenabled_totalpay;
            }
            set
            {
                this._isenabled_totalpay = value;
            }
        }

        public bool IsEnabled_Budget
        {
            get
            {
                return this._isenabled_budget;
            }
            set
            {
                this._isenabled_budget = value;
            }
        }

        /// <summary>
        /// Tracks assignments to Regions only. Changing the stored array's elements in place leaves
        /// this flag as it was.
        /// </summary>
        public bool IsEnabled_Regions
        {
            get
            {
                return this._isenabled_regions;
            }
            set
            {
                this._isenabled_regions = value;
            }
        }

        public bool IsEnabled_ExcludeIps
        {
            get
            {
                return this._isenabled_excludeips;
            }
            set
            {
                this._isenabled_excludeips = value;
            }
        }

        /// <summary>
        /// This name keeps the lowercase form of the domains property it belongs to.
        /// </summary>
        public bool IsEnabled_domains
        {
            get
            {
                return this._isenabled_domains;
            }
            set
            {
                this._isenabled_domains = value;
            }
        }

        public bool IsEnabled_CreateTime
        {
            get
            {
                return this._isenabled_createtime;
            }
            set
            {
                this._isenabled_createtime = value;
            }
        }

        public bool IsEnabled_UpdateTime
        {
            get
            {
                return this._isenabled_updatetime;
            }
            set
            {
                this._isenabled_updatetime = value;
            }
        }

        public bool IsEnabled_DailyPriceModTimes
        {
            get
            {
                return this._isenabled_dailypricemodtimes;
            }
            set
            {
                this._isenabled_dailypricemodtimes = value;
            }
        }

        /// <summary>
        /// Independent of IsEnabled_Tag. Marking or clearing one flag never affects the other.
        /// </summary>
        public bool IsEnabled_TagBackup
        {
            get
            {
                return this._isenabled_tagbackup;
            }
            set
            {
                this._isenabled_tagbackup = value;
            }
        }

        public bool IsEnabled_BudgetBackup
        {
            get
            {
                return this._isenabled_budgetbackup;
            }
            set
            {
                this._isenabled_budgetbackup = value;
            }
        }

        public bool IsEnabled_RegionsBackup
        {
            get
            {
                return this._isenabled_regionsbackup;
            }
            set
            {
                this._isenabled_regionsbackup = value;
            }
        }

        public bool IsEnabled_ExcludeIpsBackup
        {
            get
            {
                return this._isenabled_excludeipsbackup;
            }
            set
            {
                this._isenabled_excludeipsbackup = value;
            }
        }

        /// <summary>
        /// The R-prefixed flags map one-to-one to the R-prefixed properties, each set only by its
        /// own property's setter or by its own flag setter.
        /// </summary>
        public bool IsEnabled_RCost
        {
            get
            {
                return this._isenabled_rcost;
            }
            set
            {
                this._isenabled_rcost = value;
            }
        }

        public bool IsEnabled_RCpc
        {
            get
            {
                return this._isenabled_rcpc;
            }
            set
            {
                this._isenabled_rcpc = value;
            }
        }

        public bool IsEnabled_RClick
        {
            get
            {
                return this._isenabled_rclick;
            }
            set
            {
                this._isenabled_rclick = value;
            }
        }

        public bool IsEnabled_RCtr
        {
            get
            {
                return this._isenabled_rctr;
            }
            set
            {
                this._isenabled_rctr = value;
            }
        }

        public bool IsEnabled_RKeyCount
        {
            get
            {
                return this._isenabled_rkeycount;
            }
            set
            {
                this._isenabled_rkeycount = value;
            }
        }

        public bool IsEnabled_RImpression
        {
            get
            {
                return this._isenabled_rimpression;
            }
            set
            {
                this._isenabled_rimpression = value;
            }
        }

        public bool IsEnabled_RAvgRank
        {
            get
            {
                return this._isenabled_ravgrank;
            }
            set
            {
                this._isenabled_ravgrank = value;
            }
        }

        public bool IsEnabled_RTs
        {
            get
            {
                return this._isenabled_rts;
            }
            set
            {
                this._isenabled_rts = value;
            }
        }

        /// <summary>
        /// A true value here only means the Company setter ran since the flag was last cleared. The
        /// stored Company can still be null.
        /// </summary>
        public bool IsEnabled_Company
        {
            get
            {
                return this._isenabled_company;
            }
            set
            {
                this._isenabled_company = value;
            }
        }

        public bool IsEnabled_SmallAccount
        {
            get
            {
                return this._isenabled_smallaccount;
            }
            set
            {
                this._isenabled_smallaccount = value;
            }
        }

        /// <summary>
        /// Set by the CostCurrent setter. The other day-cost flags stay unchanged when CostCurrent
        /// is assigned.
        /// </summary>
        public bool IsEnabled_CostCurrent
        {
            get
            {
                return this._isenabled_costCurrent;
            }
            set
            {
                this._isenabled_costCurrent = value;
            }
        }

        public bool IsEnabled_CostYestoday
        {
            get
            {
                return this._isenabled_costYestoday;
            }
            set
            {
                this._isenabled_costYestoday = value;
            }
        }

        public bool IsEnabled_CostBeforeYesterday
        {
            get
            {
                return this._isenabled_costBeforeYesterday;
            }
            set
            {
                this._isenabled_costBeforeYesterday = value;
            }
        }

        /// <summary>
        /// Last of the flag accessors. Like the others it is a plain field wrapper without locking
        /// or notification.
        /// </summary>
        public bool IsEnabled_CostUpdateTime
        {
            get
            {
                return this._isenabled_costUpdateTime;
            }
            set
            {
                this._isenabled_costUpdateTime = value;
            }
        }
    }
}

namespace RENNOTIA.API.Melrorix.CpcPlanService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.melrorix.com/sem/common/v1")]
    [System.Xml.Serialization.XmlRootAttribute("AuthHeader", Namespace="http://api.melrorix.com/sem/common/v1", IsNullable=false)]
    public partial class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string agentusernameField;
        
        private string agentpasswordField;
        
        private string usernameField;
        
        private string passwordField;
        
        private string tokenField;
        
        public string agentusername {
            get {
                return this.agentusernameField;
            }
            set {
                this.agentusernameField = value;
            }
        }
        
        public string agentpassword {
            get {
                return this.agentpasswordField;
            }
            set {
                this.agentpasswordField = value;
            }
        }
        
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.melrorix.com/sem/common/v1")]
    [System.Xml.Serialization.XmlRootAttribute("ResHeader", Namespace="http://api.melrorix.com/sem/common/v1", IsNullable=false)]
    public partial class ResHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string descField;
        
        private Failure[] failuresField;
        
        private int oprsField;
        
        private int oprtimeField;
        
        private int quotaField;
        
        private int rquotaField;
        
        private int statusField;
        
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("failures")]
        public Failure[] failures {
            get {
                return this.failuresField;
            }
            set {
                this.failuresField = value;
            }
        }
        
        public int oprs {
            get {
                return this.oprsField;
            }
            set {
                this.oprsField = value;
            }
        }
        
        public int oprtime {
            get {
                return this.oprtimeField;
            }
            set {
                this.oprtimeField = value;
            }
        }
        
        public int quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
            }
        }
        
        public int rquota {
            get {
                return this.rquotaField;
            }
            set {
                this.rquotaField = value;
            }
        }
        
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.melrorix.com/sem/common/v1")]
    public partial class Failure {
        
        private int codeField;
        
        private string messageField;
        
        private string positionField;
        
        private string contentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class CpcPlanType {
        
        private long cpcPlanIdField;
        
        private bool cpcPlanIdSpecifiedField;
        
        private string cpcPlanNameField;
        
        private double budgetField;
        
        private bool budgetSpecifiedField;
        
        private int[] regionsField;
        
        private string[] negativeWordsField;
        
        private string[] exactNegativeWordsField;
        
        private string[] excludeIpsField;
        
        private ScheduleType[] scheduleField;
        
        private OfflineTimeType[] budgetOfflineTimeField;
        
        private int showProbField;
        
        private bool showProbSpecifiedField;
        
        private bool pauseField;
        
        private bool pauseSpecifiedField;
        
        private bool joinUnionField;
        
        private bool joinUnionSpecifiedField;
        
        private double unionPriceField;
        
        private bool unionPriceSpecifiedField;
        
        private double mobilePriceRateField;
        
        private bool mobilePriceRateSpecifiedField;
        
        private int statusField;
        
        private bool statusSpecifiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long cpcPlanId {
            get {
                return this.cpcPlanIdField;
            }
            set {
                this.cpcPlanIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpcPlanIdSpecified {
            get {
                return this.cpcPlanIdSpecifiedField;
            }
            set {
                this.cpcPlanIdSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cpcPlanName {
            get {
                return this.cpcPlanNameField;
            }
            set {
                this.cpcPlanNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double budget {
            get {
                return this.budgetField;
            }
            set {
                this.budgetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool budgetSpecified {
            get {
                return this.budgetSpecifiedField;
            }
            set {
                this.budgetSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("regions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] regions {
            get {
                return this.regionsField;
            }
            set {
                this.regionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("negativeWords", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] negativeWords {
            get {
                return this.negativeWordsField;
            }
            set {
                this.negativeWordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("exactNegativeWords", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] exactNegativeWords {
            get {
                return this.exactNegativeWordsField;
            }
            set {
                this.exactNegativeWordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("excludeIps", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] excludeIps {
            get {
                return this.excludeIpsField;
            }
            set {
                this.excludeIpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("schedule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ScheduleType[] schedule {
            get {
                return this.scheduleField;
            }
            set {
                this.scheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("budgetOfflineTime", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OfflineTimeType[] budgetOfflineTime {
            get {
                return this.budgetOfflineTimeField;
            }
            set {
                this.budgetOfflineTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int showProb {
            get {
                return this.showProbField;
            }
            set {
                this.showProbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showProbSpecified {
            get {
                return this.showProbSpecifiedField;
            }
            set {
                this.showProbSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pause {
            get {
                return this.pauseField;
            }
            set {
                this.pauseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseSpecified {
            get {
                return this.pauseSpecifiedField;
            }
            set {
                this.pauseSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool joinUnion {
            get {
                return this.joinUnionField;
            }
            set {
                this.joinUnionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool joinUnionSpecified {
            get {
                return this.joinUnionSpecifiedField;
            }
            set {
                this.joinUnionSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double unionPrice {
            get {
                return this.unionPriceField;
            }
            set {
                this.unionPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unionPriceSpecified {
            get {
                return this.unionPriceSpecifiedField;
            }
            set {
                this.unionPriceSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double mobilePriceRate {
            get {
                return this.mobilePriceRateField;
            }
            set {
                this.mobilePriceRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilePriceRateSpecified {
            get {
                return this.mobilePriceRateSpecifiedField;
            }
            set {
                this.mobilePriceRateSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusSpecifiedField;
            }
            set {
                this.statusSpecifiedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class ScheduleType {
        
        private long startHourField;
        
        private long endHourField;
        
        private int weekDayField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long startHour {
            get {
                return this.startHourField;
            }
            set {
                this.startHourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long endHour {
            get {
                return this.endHourField;
            }
            set {
                this.endHourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int weekDay {
            get {
                return this.weekDayField;
            }
            set {
                this.weekDayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class OfflineTimeType {
        
        private int flagField;
        
        private System.DateTime timeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }
}

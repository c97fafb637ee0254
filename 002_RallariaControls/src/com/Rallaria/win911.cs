namespace Rallaria.Controls.com.Rallaria {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.233")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RallariaWSSoap", Namespace="http://tempuri.org/")]
    public partial class RallariaWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public RallariaWS() {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsValidLicense", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValidLicense() {
            object[] results = this.Invoke("IsValidLicense", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsMDBReadOnly", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsMDBReadOnly() {
            object[] results = this.Invoke("IsMDBReadOnly", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HealMDB", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int HealMDB() {
            object[] results = this.Invoke("HealMDB", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RefreshApplication", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshApplication() {
            this.Invoke("RefreshApplication", new object[0]);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewPhoneNameObject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PhoneName GetNewPhoneNameObject() {
            object[] results = this.Invoke("GetNewPhoneNameObject", new object[0]);
            return ((PhoneName)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewPhoneNumberObject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PhoneNumber GetNewPhoneNumberObject() {
            object[] results = this.Invoke("GetNewPhoneNumberObject", new object[0]);
            return ((PhoneNumber)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewGroupObject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Group GetNewGroupObject() {
            object[] results = this.Invoke("GetNewGroupObject", new object[0]);
            return ((Group)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewNameListObject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NameList GetNewNameListObject() {
            object[] results = this.Invoke("GetNewNameListObject", new object[0]);
            return ((NameList)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPhoneNames", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PhoneName[] GetPhoneNames() {
            object[] results = this.Invoke("GetPhoneNames", new object[0]);
            return ((PhoneName[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPhoneNumberbyUserName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PhoneNumber[] GetPhoneNumberbyUserName(string userName) {
            object[] results = this.Invoke("GetPhoneNumberbyUserName", new object[] {
                        userName});
            return ((PhoneNumber[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSchedules", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Schedule[] GetSchedules() {
            object[] results = this.Invoke("GetSchedules", new object[0]);
            return ((Schedule[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConnections", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Connection[] GetConnections() {
            object[] results = this.Invoke("GetConnections", new object[0]);
            return ((Connection[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNameListByGroupName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NameList[] GetNameListByGroupName(string groupName) {
            object[] results = this.Invoke("GetNameListByGroupName", new object[] {
                        groupName});
            return ((NameList[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNameListByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NameList GetNameListByID(int autoID) {
            object[] results = this.Invoke("GetNameListByID", new object[] {
                        autoID});
            return ((NameList)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddNewPhoneName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSResult AddNewPhoneName(PhoneName phoneName, PhoneNumber[] phoneNumbers, ClientLogInfo clientLogInfo) {
            object[] results = this.Invoke("AddNewPhoneName", new object[] {
                        phoneName,
                        phoneNumbers,
                        clientLogInfo});
            return ((WSResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePhoneNameAndPhoneNumbers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSResult UpdatePhoneNameAndPhoneNumbers(PhoneName phoneName, PhoneNumber[] phoneNumbers, PhoneNumber[] removedNumbers, ClientLogInfo clientLogInfo) {
            object[] results = this.Invoke("UpdatePhoneNameAndPhoneNumbers", new object[] {
                        phoneName,
                        phoneNumbers,
                        removedNumbers,
                        clientLogInfo});
            return ((WSResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ForceUpdatePhoneNameAndPhoneNumbers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSResult ForceUpdatePhoneNameAndPhoneNumbers(PhoneName phoneName, PhoneNumber[] phoneNumbers, PhoneNumber[] removedNumbers, ClientLogInfo clientLogInfo) {
            object[] results = this.Invoke("ForceUpdatePhoneNameAndPhoneNumbers", new object[] {
                        phoneName,
                        phoneNumbers,
                        removedNumbers,
                        clientLogInfo});
            return ((WSResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteNameLists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSResult DeleteNameLists(NameList[] nameLists, ClientLogInfo clientLogInfo) {
            object[] results = this.Invoke("DeleteNameLists", new object[] {
                        nameLists,
                        clientLogInfo});
            return ((WSResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertNameLists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSResult InsertNameLists(NameList[] nameLists, ClientLogInfo clientLogInfo) {
            object[] results = this.Invoke("InsertNameLists", new object[] {
                        nameLists,
                        clientLogInfo});
            return ((WSResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LogNameLists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogNameLists(NameList[] addedNameLists, NameList[] deletedNameLists, ClientLogInfo clientLogInfo) {
            this.Invoke("LogNameLists", new object[] {
                        addedNameLists,
                        deletedNameLists,
                        clientLogInfo});
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Group {
        
        private bool isDirtyField;
        
        private string szGroupNameField;
        
        private bool bEnableSoundField;
        
        private bool bEnableHistoryField;
        
        private bool bEnablePrinterField;
        
        private bool bEnableDiskLoggingField;
        
        private int sPopupStyleField;
        
        private string szPopupStyleField;
        
        private string orgSzGroupNameField;
        
        private bool orgBEnableSoundField;
        
        private bool orgBEnableHistoryField;
        
        private bool orgBEnablePrinterField;
        
        private bool orgBEnableDiskLoggingField;
        
        private int orgSPopupStyleField;
        
        /// <remarks/>
        public bool IsDirty {
            get {
                return this.isDirtyField;
            }
            set {
                this.isDirtyField = value;
            }
        }
        
        /// <remarks/>
        public string SzGroupName {
            get {
                return this.szGroupNameField;
            }
            set {
                this.szGroupNameField = value;
            }
        }
        
        /// <remarks/>
        public bool BEnableSound {
            get {
                return this.bEnableSoundField;
            }
            set {
                this.bEnableSoundField = value;
            }
        }
        
        /// <remarks/>
        public bool BEnableHistory {
            get {
                return this.bEnableHistoryField;
            }
            set {
                this.bEnableHistoryField = value;
            }
        }
        
        /// <remarks/>
        public bool BEnablePrinter {
            get {
                return this.bEnablePrinterField;
            }
            set {
                this.bEnablePrinterField = value;
            }
        }
        
        /// <remarks/>
        public bool BEnableDiskLogging {
            get {
                return this.bEnableDiskLoggingField;
            }
            set {
                this.bEnableDiskLoggingField = value;
            }
        }
        
        /// <remarks/>
        public int SPopupStyle {
            get {
                return this.sPopupStyleField;
            }
            set {
                this.sPopupStyleField = value;
            }
        }
        
        /// <remarks/>
        public string SzPopupStyle {
            get {
                return this.szPopupStyleField;
            }
            set {
                this.szPopupStyleField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzGroupName {
            get {
                return this.orgSzGroupNameField;
            }
            set {
                this.orgSzGroupNameField = value;
            }
        }
        
        /// <remarks/>
        public bool OrgBEnableSound {
            get {
                return this.orgBEnableSoundField;
            }
            set {
                this.orgBEnableSoundField = value;
            }
        }
        
        /// <remarks/>
        public bool OrgBEnableHistory {
            get {
                return this.orgBEnableHistoryField;
            }
            set {
                this.orgBEnableHistoryField = value;
            }
        }
        
        /// <remarks/>
        public bool OrgBEnablePrinter {
            get {
                return this.orgBEnablePrinterField;
            }
            set {
                this.orgBEnablePrinterField = value;
            }
        }
        
        /// <remarks/>
        public bool OrgBEnableDiskLogging {
            get {
                return this.orgBEnableDiskLoggingField;
            }
            set {
                this.orgBEnableDiskLoggingField = value;
            }
        }
        
        /// <remarks/>
        public int OrgSPopupStyle {
            get {
                return this.orgSPopupStyleField;
            }
            set {
                this.orgSPopupStyleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Connection {
        
        private EntityState entityStateField;
        
        private int idField;
        
        private string typeField;
        
        /// <remarks/>
        public EntityState EntityState {
            get {
                return this.entityStateField;
            }
            set {
                this.entityStateField = value;
            }
        }
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Schedule {
        
        private bool isDirtyField;
        
        private string scheduleIDField;
        
        private string displayScheduleIDField;
        
        /// <remarks/>
        public bool IsDirty {
            get {
                return this.isDirtyField;
            }
            set {
                this.isDirtyField = value;
            }
        }
        
        /// <remarks/>
        public string ScheduleID {
            get {
                return this.scheduleIDField;
            }
            set {
                this.scheduleIDField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayScheduleID {
            get {
                return this.displayScheduleIDField;
            }
            set {
                this.displayScheduleIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WSResult {
        
        private bool successField;
        
        private WSResultType failureReasonField;
        
        private string detailReasonField;
        
        /// <remarks/>
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public WSResultType FailureReason {
            get {
                return this.failureReasonField;
            }
            set {
                this.failureReasonField = value;
            }
        }
        
        /// <remarks/>
        public string DetailReason {
            get {
                return this.detailReasonField;
            }
            set {
                this.detailReasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ClientLogInfo {
        
        private string ipField;
        
        private string remotePCNameField;
        
        private string windowsUserNameField;
        
        /// <remarks/>
        public string Ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        /// <remarks/>
        public string RemotePCName {
            get {
                return this.remotePCNameField;
            }
            set {
                this.remotePCNameField = value;
            }
        }
        
        /// <remarks/>
        public string WindowsUserName {
            get {
                return this.windowsUserNameField;
            }
            set {
                this.windowsUserNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PhoneNumber {
        
        private bool isDirtyField;
        
        private int autoIDField;
        
        private string szUserNameField;
        
        private string szNumberField;
        
        private string szServiceField;
        
        private short sConnectionField;
        
        private string sConnectionTypeField;
        
        private string szScheduleField;
        
        private string szScheduleToDisplayField;
        
        private short sNumberOfRetriesField;
        
        private int lDelayBeforeRetriesField;
        
        private bool bRetriesSecsField;
        
        private string strRetriesDisplayField;
        
        private int lDelayBeforeNextNumberField;
        
        private bool bNextNumberSecsField;
        
        private string strNextNumberDisplayField;
        
        private int lCallOrderField;
        
        private bool markForDeleteField;
        
        private string orgSzUserNameField;
        
        private string orgSzNumberField;
        
        private string orgSzServiceField;
        
        private short orgsConnectionField;
        
        private string orgSConnectionTypeField;
        
        private string orgSzScheduleField;
        
        private short orgSNumberOfRetriesField;
        
        private int orgLDelayBeforeRetriesField;
        
        private bool orgBRetriesSecsField;
        
        private int orgLDelayBeforeNextNumberField;
        
        private bool orgBNextNumberSecsField;
        
        private int orgLCallOrderField;
        
        /// <remarks/>
        public bool IsDirty {
            get {
                return this.isDirtyField;
            }
            set {
                this.isDirtyField = value;
            }
        }
        
        /// <remarks/>
        public int AutoID {
            get {
                return this.autoIDField;
            }
            set {
                this.autoIDField = value;
            }
        }
        
        /// <remarks/>
        public string SzUserName {
            get {
                return this.szUserNameField;
            }
            set {
                this.szUserNameField = value;
            }
        }
        
        /// <remarks/>
        public string SzNumber {
            get {
                return this.szNumberField;
            }
            set {
                this.szNumberField = value;
            }
        }
        
        /// <remarks/>
        public string SzService {
            get {
                return this.szServiceField;
            }
            set {
                this.szServiceField = value;
            }
        }
        
        /// <remarks/>
        public short SConnection {
            get {
                return this.sConnectionField;
            }
            set {
                this.sConnectionField = value;
            }
        }
        
        /// <remarks/>
        public string SConnectionType {
            get {
                return this.sConnectionTypeField;
            }
            set {
                this.sConnectionTypeField = value;
            }
        }
        
        /// <remarks/>
        public string SzSchedule {
            get {
                return this.szScheduleField;
            }
            set {
                this.szScheduleField = value;
            }
        }
        
        /// <remarks/>
        public string SzScheduleToDisplay {
            get {
                return this.szScheduleToDisplayField;
            }
            set {
                this.szScheduleToDisplayField = value;
            }
        }
        
        /// <remarks/>
        public short SNumberOfRetries {
            get {
                return this.sNumberOfRetriesField;
            }
            set {
                this.sNumberOfRetriesField = value;
            }
        }
        
        /// <remarks/>
        public int LDelayBeforeRetries {
            get {
                return this.lDelayBeforeRetriesField;
            }
            set {
                this.lDelayBeforeRetriesField = value;
            }
        }
        
        /// <remarks/>
        public bool BRetriesSecs {
            get {
                return this.bRetriesSecsField;
            }
            set {
                this.bRetriesSecsField = value;
            }
        }
        
        /// <remarks/>
        public string StrRetriesDisplay {
            get {
                return this.strRetriesDisplayField;
            }
            set {
                this.strRetriesDisplayField = value;
            }
        }
        
        /// <remarks/>
        public int LDelayBeforeNextNumber {
            get {
                return this.lDelayBeforeNextNumberField;
            }
            set {
                this.lDelayBeforeNextNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool BNextNumberSecs {
            get {
                return this.bNextNumberSecsField;
            }
            set {
                this.bNextNumberSecsField = value;
            }
        }
        
        /// <remarks/>
        public string StrNextNumberDisplay {
            get {
                return this.strNextNumberDisplayField;
            }
            set {
                this.strNextNumberDisplayField = value;
            }
        }
        
        /// <remarks/>
        public int LCallOrder {
            get {
                return this.lCallOrderField;
            }
            set {
                this.lCallOrderField = value;
            }
        }
        
        /// <remarks/>
        public bool MarkForDelete {
            get {
                return this.markForDeleteField;
            }
            set {
                this.markForDeleteField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzUserName {
            get {
                return this.orgSzUserNameField;
            }
            set {
                this.orgSzUserNameField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzNumber {
            get {
                return this.orgSzNumberField;
            }
            set {
                this.orgSzNumberField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzService {
            get {
                return this.orgSzServiceField;
            }
            set {
                this.orgSzServiceField = value;
            }
        }
        
        /// <remarks/>
        public short OrgsConnection {
            get {
                return this.orgsConnectionField;
            }
            set {
                this.orgsConnectionField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSConnectionType {
            get {
                return this.orgSConnectionTypeField;
            }
            set {
                this.orgSConnectionTypeField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzSchedule {
            get {
                return this.orgSzScheduleField;
            }
            set {
                this.orgSzScheduleField = value;
            }
        }
        
        /// <remarks/>
        public short OrgSNumberOfRetries {
            get {
                return this.orgSNumberOfRetriesField;
            }
            set {
                this.orgSNumberOfRetriesField = value;
            }
        }
        
        /// <remarks/>
        public int OrgLDelayBeforeRetries {
            get {
                return this.orgLDelayBeforeRetriesField;
            }
            set {
                this.orgLDelayBeforeRetriesField = value;
            }
        }
        
        /// <remarks/>
        public bool OrgBRetriesSecs {
            get {
                return this.orgBRetriesSecsField;
            }
            set {
                this.orgBRetriesSecsField = value;
            }
        }
        
        /// <remarks/>
        public int OrgLDelayBeforeNextNumber {
            get {
                return this.orgLDelayBeforeNextNumberField;
            }
            set {
                this.orgLDelayBeforeNextNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool OrgBNextNumberSecs {
            get {
                return this.orgBNextNumberSecsField;
            }
            set {
                this.orgBNextNumberSecsField = value;
            }
        }
        
        /// <remarks/>
        public int OrgLCallOrder {
            get {
                return this.orgLCallOrderField;
            }
            set {
                this.orgLCallOrderField = value;
            }
        }

        public string szNumberDisplay
        {
            get
            {
                if (SConnectionType == "Alphanumeric" || SConnectionType == "Local Alpha Pager" || SConnectionType == "Local Numeric Pager")
                {
                    return szServiceField;
                }
                return szNumberField;
            }
            set
            {
                if (SConnectionType == "Alphanumeric" || SConnectionType == "Local Alpha Pager" || SConnectionType == "Local Numeric Pager")
                {
                    szServiceField = value;
                }
                else
                {
                    szNumberField = value;
                }
            }
        }

        public string szServiceDisplay
        {
            get
            {
                if (SConnectionType == "Alphanumeric" || SConnectionType == "Local Alpha Pager" || SConnectionType == "Local Numeric Pager")
                {
                    return szNumberField;
                }
                return szServiceField;
            }
            set
            {
                if (SConnectionType == "Alphanumeric" || SConnectionType == "Local Alpha Pager" || SConnectionType == "Local Numeric Pager")
                {
                    szNumberField = value;
                }
                else
                {
                    szServiceField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PhoneName {
        
        private bool isDirtyField;
        
        private int autoIDField;
        
        private string szUserNameField;
        
        private string szUserIDField;
        
        private string szPasswordField;
        
        private string szSoundFileField;
        
        private string orgSzUserNameField;
        
        private string orgSzUserIDField;
        
        private string orgSzPasswordField;
        
        private string orgSzSoundFileField;
        
        /// <remarks/>
        public bool IsDirty {
            get {
                return this.isDirtyField;
            }
            set {
                this.isDirtyField = value;
            }
        }
        
        /// <remarks/>
        public int AutoID {
            get {
                return this.autoIDField;
            }
            set {
                this.autoIDField = value;
            }
        }
        
        /// <remarks/>
        public string SzUserName {
            get {
                return this.szUserNameField;
            }
            set {
                this.szUserNameField = value;
            }
        }
        
        /// <remarks/>
        public string SzUserID {
            get {
                return this.szUserIDField;
            }
            set {
                this.szUserIDField = value;
            }
        }
        
        /// <remarks/>
        public string SzPassword {
            get {
                return this.szPasswordField;
            }
            set {
                this.szPasswordField = value;
            }
        }
        
        /// <remarks/>
        public string SzSoundFile {
            get {
                return this.szSoundFileField;
            }
            set {
                this.szSoundFileField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzUserName {
            get {
                return this.orgSzUserNameField;
            }
            set {
                this.orgSzUserNameField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzUserID {
            get {
                return this.orgSzUserIDField;
            }
            set {
                this.orgSzUserIDField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzPassword {
            get {
                return this.orgSzPasswordField;
            }
            set {
                this.orgSzPasswordField = value;
            }
        }
        
        /// <remarks/>
        public string OrgSzSoundFile {
            get {
                return this.orgSzSoundFileField;
            }
            set {
                this.orgSzSoundFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class NameList {
        
        private int autoIDField;
        
        private string szUserNameField;
        
        private string szGroupNameField;
        
        /// <remarks/>
        public int AutoID {
            get {
                return this.autoIDField;
            }
            set {
                this.autoIDField = value;
            }
        }
        
        /// <remarks/>
        public string SzUserName {
            get {
                return this.szUserNameField;
            }
            set {
                this.szUserNameField = value;
            }
        }
        
        /// <remarks/>
        public string SzGroupName {
            get {
                return this.szGroupNameField;
            }
            set {
                this.szGroupNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum EntityState {
        
        /// <remarks/>
        Detached,
        
        /// <remarks/>
        Unchanged,
        
        /// <remarks/>
        Added,
        
        /// <remarks/>
        Deleted,
        
        /// <remarks/>
        Modified
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum WSResultType {
        
        /// <remarks/>
        RecordChanged,
        
        /// <remarks/>
        RecordsRemovedByOther,
        
        /// <remarks/>
        RecDeletedByAnotherUser,
        
        /// <remarks/>
        FailedDuringUpdate
    }
}

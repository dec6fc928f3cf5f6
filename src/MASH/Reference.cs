namespace MelneRio.MASH {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MASHSoap", Namespace="http://http://www.carrier-services.example/")]
    public class MASH : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback LoadPolicyForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakePaymentByCreditCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentAmountBasedOnPayThruDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgencyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogMobileEventOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public MASH() {
            this.Url = System.Environment.GetEnvironmentVariable("MASH_URL") ?? "https://www.policy-portal.example/mash/mash.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event LoadPolicyForUserCompletedEventHandler LoadPolicyForUserCompleted;
        
        public event CreateUserCompletedEventHandler CreateUserCompleted;
        
        public event ResetPasswordCompletedEventHandler ResetPasswordCompleted;
        
        public event MakePaymentByCreditCardCompletedEventHandler MakePaymentByCreditCardCompleted;
        
        public event GetPaymentAmountBasedOnPayThruDateCompletedEventHandler GetPaymentAmountBasedOnPayThruDateCompleted;
        
        public event GetAgencyListCompletedEventHandler GetAgencyListCompleted;
        
        public event LogMobileEventCompletedEventHandler LogMobileEventCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://http://www.carrier-services.example/LoadPolicyForUser", RequestNamespace="http://http://www.carrier-services.example/", ResponseNamespace="http://http://www.carrier-services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Policy LoadPolicyForUser(string uid, string pwd) {
            object[] results = this.Invoke("LoadPolicyForUser", new object[] {
                        uid,
                        pwd});
            return ((Policy)(results[0]));
        }
        
        public void LoadPolicyForUserAsync(string uid, string pwd) {
            this.LoadPolicyForUserAsync(uid, pwd, null);
        }
        
        public void LoadPolicyForUserAsync(string uid, string pwd, object userState) {
            if ((this.LoadPolicyForUserOperationCompleted == null)) {
                this.LoadPolicyForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadPolicyForUserOperationCompleted);
            }
            this.InvokeAsync("LoadPolicyForUser", new object[] {
                        uid,
                        pwd}, this.LoadPolicyForUserOperationCompleted, userState);
        }
        
        private void OnLoadPolicyForUserOperationCompleted(object arg) {
            if ((this.LoadPolicyForUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadPolicyForUserCompleted(this, new LoadPolicyForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://http://www.carrier-services.example/CreateUser", RequestNamespace="http://http://www.carrier-services.example/", ResponseNamespace="http://http://www.carrier-services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateUserReturnValue CreateUser(string enc_UID, string enc_pn, string enc_dl, string enc_zc, string enc_pwd) {
            object[] results = this.Invoke("CreateUser", new object[] {
                        enc_UID,
                        enc_pn,
                        enc_dl,
                        enc_zc,
                        enc_pwd});
            return ((CreateUserReturnValue)(results[0]));
        }
        
        public void CreateUserAsync(string enc_UID, string enc_pn, string enc_dl, string enc_zc, string enc_pwd) {
            this.CreateUserAsync(enc_UID, enc_pn, enc_dl, enc_zc, enc_pwd, null);
        }
        
        public void CreateUserAsync(string enc_UID, string enc_pn, string enc_dl, string enc_zc, string enc_pwd, object userState) {
            if ((this.CreateUserOperationCompleted == null)) {
                this.CreateUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateUserOperationCompleted);
            }
            this.InvokeAsync("CreateUser", new object[] {
                        enc_UID,
                        enc_pn,
                        enc_dl,
                        enc_zc,
                        enc_pwd}, this.CreateUserOperationCompleted, userState);
        }
        
        private void OnCreateUserOperationCompleted(object arg) {
            if ((this.CreateUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateUserCompleted(this, new CreateUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://http://www.carrier-services.example/ResetPassword", RequestNamespace="http://http://www.carrier-services.example/", ResponseNamespace="http://http://www.carrier-services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResetPasswordReturnValue ResetPassword(string enc_UID, string enc_pn, string enc_dl, string enc_zc, string enc_pwd) {
            object[] results = this.Invoke("ResetPassword", new object[] {
                        enc_UID,
                        enc_pn,
                        enc_dl,
                        enc_zc,
                        enc_pwd});
            return ((ResetPasswordReturnValue)(results[0]));
        }
        
        public void ResetPasswordAsync(string enc_UID, string enc_pn, string enc_dl, string enc_zc, string enc_pwd) {
            this.ResetPasswordAsync(enc_UID, enc_pn, enc_dl, enc_zc, enc_pwd, null);
        }
        
        public void ResetPasswordAsync(string enc_UID, string enc_pn, string enc_dl, string enc_zc, string enc_pwd, object userState) {
            if ((this.ResetPasswordOperationCompleted == null)) {
                this.ResetPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetPasswordOperationCompleted);
            }
            this.InvokeAsync("ResetPassword", new object[] {
                        enc_UID,
                        enc_pn,
                        enc_dl,
                        enc_zc,
                        enc_pwd}, this.ResetPasswordOperationCompleted, userState);
        }
        
        private void OnResetPasswordOperationCompleted(object arg) {
            if ((this.ResetPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetPasswordCompleted(this, new ResetPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://http://www.carrier-services.example/MakePaymentByCreditCard", RequestNamespace="http://http://www.carrier-services.example/", ResponseNamespace="http://http://www.carrier-services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MakePaymentByCreditCard(string UserName, string CCNumber, string CCExpDate, string CCCVV, int PaymentAmount, string Machine, string OSVersion) {
            object[] results = this.Invoke("MakePaymentByCreditCard", new object[] {
                        UserName,
                        CCNumber,
                        CCExpDate,
                        CCCVV,
                        PaymentAmount,
                        Machine,
                        OSVersion});
            return ((string)(results[0]));
        }
        
        public void MakePaymentByCreditCardAsync(string UserName, string CCNumber, string CCExpDate, string CCCVV, int PaymentAmount, string Machine, string OSVersion) {
            this.MakePaymentByCreditCardAsync(UserName, CCNumber, CCExpDate, CCCVV, PaymentAmount, Machine, OSVersion, null);
        }
        
        public void MakePaymentByCreditCardAsync(string UserName, string CCNumber, string CCExpDate, string CCCVV, int PaymentAmount, string Machine, string OSVersion, object userState) {
            if ((this.MakePaymentByCreditCardOperationCompleted == null)) {
                this.MakePaymentByCreditCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakePaymentByCreditCardOperationCompleted);
            }
            this.InvokeAsync("MakePaymentByCreditCard", new object[] {
                        UserName,
                        CCNumber,
                        CCExpDate,
                        CCCVV,
                        PaymentAmount,
                        Machine,
                        OSVersion}, this.MakePaymentByCreditCardOperationCompleted, userState);
        }
        
        private void OnMakePaymentByCreditCardOperationCompleted(object arg) {
            if ((this.MakePaymentByCreditCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MakePaymentByCreditCardCompleted(this, new MakePaymentByCreditCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://http://www.carrier-services.example/GetPaymentAmountBasedOnPayThruDate", RequestNamespace="http://http://www.carrier-services.example/", ResponseNamespace="http://http://www.carrier-services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetPaymentAmountBasedOnPayThruDate(PendingPaymentDetails policy, System.DateTime PayThruDate) {
            object[] results = this.Invoke("GetPaymentAmountBasedOnPayThruDate", new object[] {
                        policy,
                        PayThruDate});
            return ((decimal)(results[0]));
        }
        
        public void GetPaymentAmountBasedOnPayThruDateAsync(PendingPaymentDetails policy, System.DateTime PayThruDate) {
            this.GetPaymentAmountBasedOnPayThruDateAsync(policy, PayThruDate, null);
        }
        
        public void GetPaymentAmountBasedOnPayThruDateAsync(PendingPaymentDetails policy, System.DateTime PayThruDate, object userState) {
            if ((this.GetPaymentAmountBasedOnPayThruDateOperationCompleted == null)) {
                this.GetPaymentAmountBasedOnPayThruDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaymentAmountBasedOnPayThruDateOperationCompleted);
            }
            this.InvokeAsync("GetPaymentAmountBasedOnPayThruDate", new object[] {
                        policy,
                        PayThruDate}, this.GetPaymentAmountBasedOnPayThruDateOperationCompleted, userState);
        }
        
        private void OnGetPaymentAmountBasedOnPayThruDateOperationCompleted(object arg) {
            if ((this.GetPaymentAmountBasedOnPayThruDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPaymentAmountBasedOnPayThruDateCompleted(this, new GetPaymentAmountBasedOnPayThruDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://http://www.carrier-services.example/GetAgencyList", RequestNamespace="http://http://www.carrier-services.example/", ResponseNamespace="http://http://www.carrier-services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AgencyList GetAgencyList() {
            object[] results = this.Invoke("GetAgencyList", new object[0]);
            return ((AgencyList)(results[0]));
        }
        
        public void GetAgencyListAsync() {
            this.GetAgencyListAsync(null);
        }
        
        public void GetAgencyListAsync(object userState) {
            if ((this.GetAgencyListOperationCompleted == null)) {
                this.GetAgencyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgencyListOperationCompleted);
            }
            this.InvokeAsync("GetAgencyList", new object[0], this.GetAgencyListOperationCompleted, userState);
        }
        
        private void OnGetAgencyListOperationCompleted(object arg) {
            if ((this.GetAgencyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgencyListCompleted(this, new GetAgencyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://http://www.carrier-services.example/LogMobileEvent", RequestNamespace="http://http://www.carrier-services.example/", ResponseNamespace="http://http://www.carrier-services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LogMobileEvent(string MobileEventLevelID, string Message, string Stack, string Platform, string OSVersion, string EmailAddress, string ErrorPage, string PolicyNumber, int PaymentID) {
            object[] results = this.Invoke("LogMobileEvent", new object[] {
                        MobileEventLevelID,
                        Message,
                        Stack,
                        Platform,
                        OSVersion,
                        EmailAddress,
                        ErrorPage,
                        PolicyNumber,
                        PaymentID});
            return ((bool)(results[0]));
        }
        
        public void LogMobileEventAsync(string MobileEventLevelID, string Message, string Stack, string Platform, string OSVersion, string EmailAddress, string ErrorPage, string PolicyNumber, int PaymentID) {
            this.LogMobileEventAsync(MobileEventLevelID, Message, Stack, Platform, OSVersion, EmailAddress, ErrorPage, PolicyNumber, PaymentID, null);
        }
        
        public void LogMobileEventAsync(string MobileEventLevelID, string Message, string Stack, string Platform, string OSVersion, string EmailAddress, string ErrorPage, string PolicyNumber, int PaymentID, object userState) {
            if ((this.LogMobileEventOperationCompleted == null)) {
                this.LogMobileEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogMobileEventOperationCompleted);
            }
            this.InvokeAsync("LogMobileEvent", new object[] {
                        MobileEventLevelID,
                        Message,
                        Stack,
                        Platform,
                        OSVersion,
                        EmailAddress,
                        ErrorPage,
                        PolicyNumber,
                        PaymentID}, this.LogMobileEventOperationCompleted, userState);
        }
        
        private void OnLogMobileEventOperationCompleted(object arg) {
            if ((this.LogMobileEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogMobileEventCompleted(this, new LogMobileEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.carrier-services.example/")]
    public class Policy {
        
        private int d_agency_codeField;
        
        private int d_policy_idField;
        
        private int d_policyimage_numField;
        
        private PolicyType d_policytypeField;
        
        private PaymentStatus d_paymentstatusField;
        
        private string displayValueField;
        
        private int policyIDField;
        
        private string policyNumberField;
        
        private System.DateTime effDateField;
        
        private bool isEftField;
        
        private int agencyIDField;
        
        private string agencyNameField;
        
        private string agencyPhoneField;
        
        private decimal rewriteFeeField;
        
        private System.Nullable<decimal> lastPaymentAmountField;
        
        private System.Nullable<System.DateTime> lastPaymentDateField;
        
        private string extendedDataField;
        
        private System.DateTime nextPaymentDueDateField;
        
        private bool canTakePaymentField;
        
        private bool payAnAmountOnlyField;
        
        private PendingPaymentDetails pendingPaymentDetailField;
        
        private string policyHolder_Address1Field;
        
        private string policyHolder_Address2Field;
        
        private string policyHolder_CityField;
        
        private string policyHolder_StateField;
        
        private string policyHolder_ZipField;

        private System.Nullable<System.DateTime> cancelDateField;
        
        private bool cancelledField;
        
        private LegalCancelNoticeStatus legalCancelNoticeField;
        
        private int motorcycleCountField;
        
        private System.DateTime activeExpDateField;
        
        private System.DateTime activeEffDateField;
        
        private Vehicle[] vehiclesField;
        
        private Driver[] driversField;
        
        public int d_agency_code {
            get {
                return this.d_agency_codeField;
            }
            set {
                this.d_agency_codeField = value;
            }
        }
        
        public int d_policy_id {
            get {
                return this.d_policy_idField;
            }
            set {
                this.d_policy_idField = value;
            }
        }
        
        public int d_policyimage_num {
            get {
                return this.d_policyimage_numField;
            }
            set {
                this.d_policyimage_numField = value;
            }
        }
        
        public PolicyType d_policytype {
            get {
                return this.d_policytypeField;
            }
            set {
                this.d_policytypeField = value;
            }
        }
        
        public PaymentStatus d_paymentstatus {
            get {
                return this.d_paymentstatusField;
            }
            set {
                this.d_paymentstatusField = value;
            }
        }
        
        public string DisplayValue {
            get {
                return this.displayValueField;
            }
            set {
                this.displayValueField = value;
            }
        }
        
        public int PolicyID {
            get {
                return this.policyIDField;
            }
            set {
                this.policyIDField = value;
            }
        }
        
        public string PolicyNumber {
            get {
                return this.policyNumberField;
            }
            set {
                this.policyNumberField = value;
            }
        }
        
        public System.DateTime EffDate {
            get {
                return this.effDateField;
            }
            set {
                this.effDateField = value;
            }
        }
        
        public bool IsEft {
            get {
                return this.isEftField;
            }
            set {
                this.isEftField = value;
            }
        }
        
        public int AgencyID {
            get {
                return this.agencyIDField;
            }
            set {
                this.agencyIDField = value;
            }
        }
        
        public string AgencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
            }
        }
        
        public string AgencyPhone {
            get {
                return this.agencyPhoneField;
            }
            set {
                this.agencyPhoneField = value;
            }
        }
        
        public decimal RewriteFee {
            get {
                return this.rewriteFeeField;
            }
            set {
                this.rewriteFeeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> LastPaymentAmount {
            get {
                return this.lastPaymentAmountField;
            }
            set {
                this.lastPaymentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastPaymentDate {
            get {
                return this.lastPaymentDateField;
            }
            set {
                this.lastPaymentDateField = value;
            }
        }
        
        public string ExtendedData {
            get {
                return this.extendedDataField;
            }
            set {
                this.extendedDataField = value;
            }
        }
        
        public System.DateTime NextPaymentDueDate {
            get {
                return this.nextPaymentDueDateField;
            }
            set {
                this.nextPaymentDueDateField = value;
            }
        }
        
        public bool CanTakePayment {
            get {
                return this.canTakePaymentField;
            }
            set {
                this.canTakePaymentField = value;
            }
        }
        
        public bool PayAnAmountOnly {
            get {
                return this.payAnAmountOnlyField;
            }
            set {
                this.payAnAmountOnlyField = value;
            }
        }
        
        public PendingPaymentDetails PendingPaymentDetail {
            get {
                return this.pendingPaymentDetailField;
            }
            set {
                this.pendingPaymentDetailField = value;
            }
        }
        
        public string PolicyHolder_Address1 {
            get {
                return this.policyHolder_Address1Field;
            }
            set {
                this.policyHolder_Address1Field = value;
            }
        }
        
        public string PolicyHolder_Address2 {
            get {
                return this.policyHolder_Address2Field;
            }
            set {
                this.policyHolder_Address2Field = value;
            }
        }
        
        public string PolicyHolder_City {
            get {
                return this.policyHolder_CityField;
            }
            set {
                this.policyHolder_CityField = value;
            }
        }
        
        public string PolicyHolder_State {
            get {
                return this.policyHolder_StateField;
            }
            set {
                this.policyHolder_StateField = value;
            }
        }
        
        public string PolicyHolder_Zip {
            get {
                return this.policyHolder_ZipField;
            }
            set {
                this.policyHolder_ZipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CancelDate {
            get {
                return this.cancelDateField;
            }
            set {
                this.cancelDateField = value;
            }
        }
        
        public bool Cancelled {
            get {
                return this.cancelledField;
            }
            set {
                this.cancelledField = value;
            }
        }
        
        public LegalCancelNoticeStatus LegalCancelNotice {
            get {
                return this.legalCancelNoticeField;
            }
            set {
                this.legalCancelNoticeField = value;
            }
        }
        
        public int MotorcycleCount {
            get {
                return this.motorcycleCountField;
            }
            set {
                this.motorcycleCountField = value;
            }
        }
        
        public System.DateTime ActiveExpDate {
            get {
                return this.activeExpDateField;
            }
            set {
                this.activeExpDateField = value;
            }
        }
        
        public System.DateTime ActiveEffDate {
            get {
                return this.activeEffDateField;
            }
            set {
                this.activeEffDateField = value;
            }
        }
        
        public Vehicle[] Vehicles {
            get {
                return this.vehiclesField;
            }
            set {
                this.vehiclesField = value;
            }
        }
        
        public Driver[] Drivers {
            get {
                return this.driversField;
            }
            set {
                this.driversField = value;
            }
        }
    }
}

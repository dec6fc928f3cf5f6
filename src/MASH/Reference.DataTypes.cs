namespace MelneRio.MASH {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.insurer.example/")]
    public class PendingPaymentDetails {
        
        private decimal current_Mchg_OutstandingField;
        
        private decimal current_Outstanding_AmountField;
        
        private LineOfBusiness d_LineOfBusinessField;
        
        private PolicyStatus d_policystatusField;
        
        private int daysLapsedField;
        
        private System.DateTime expDateField;
        
        private decimal expenseFeeField;
        
        private System.DateTime inceptionDateField;
        
        private bool isForceRewriteField;
        
        private bool isOnProbationField;
        
        private bool isPaymentDueField;
        
        private bool isPaymentLateField;
        
        private int lateFeeField;
        
        private decimal minimumPaymentField;
        
        private System.DateTime minimumPaymentDateField;
        
        private System.DateTime maximumPaymentDateField;
        
        private System.DateTime newExpDateField;
        
        private bool newExpDatePassedValidationField;
        
        private int maxDaysBeforeChargingaLateFeeField;
        
        private int[] premiumFullTermField;
        
        private int[] premiumFullTermWithFeesField;
        
        private string stateField;
        
        public decimal Current_Mchg_Outstanding {
            get {
                return this.current_Mchg_OutstandingField;
            }
            set {
                this.current_Mchg_OutstandingField = value;
            }
        }
        
        public decimal Current_Outstanding_Amount {
            get {
                return this.current_Outstanding_AmountField;
            }
            set {
                this.current_Outstanding_AmountField = value;
            }
        }
        
        public LineOfBusiness d_LineOfBusiness {
            get {
                return this.d_LineOfBusinessField;
            }
            set {
                this.d_LineOfBusinessField = value;
            }
        }
        
        public PolicyStatus d_policystatus {
            get {
                return this.d_policystatusField;
            }
            set {
                this.d_policystatusField = value;
            }
        }
        
        public int DaysLapsed {
            get {
                return this.daysLapsedField;
            }
            set {
                this.daysLapsedField = value;
            }
        }
        
        public System.DateTime ExpDate {
            get {
                return this.expDateField;
            }
            set {
                this.expDateField = value;
            }
        }
        
        public decimal ExpenseFee {
            get {
                return this.expenseFeeField;
            }
            set {
                this.expenseFeeField = value;
            }
        }
        
        public System.DateTime InceptionDate {
            get {
                return this.inceptionDateField;
            }
            set {
                this.inceptionDateField = value;
            }
        }
        
        public bool IsForceRewrite {
            get {
                return this.isForceRewriteField;
            }
            set {
                this.isForceRewriteField = value;
            }
        }
        
        public bool IsOnProbation {
            get {
                return this.isOnProbationField;
            }
            set {
                this.isOnProbationField = value;
            }
        }
        
        public bool IsPaymentDue {
            get {
                return this.isPaymentDueField;
            }
            set {
                this.isPaymentDueField = value;
            }
        }
        
        public bool IsPaymentLate {
            get {
                return this.isPaymentLateField;
            }
            set {
                this.isPaymentLateField = value;
            }
        }
        
        public int LateFee {
            get {
                return this.lateFeeField;
            }
            set {
                this.lateFeeField = value;
            }
        }
        
        public decimal MinimumPayment {
            get {
                return this.minimumPaymentField;
            }
            set {
                this.minimumPaymentField = value;
            }
        }
        
        public System.DateTime MinimumPaymentDate {
            get {
                return this.minimumPaymentDateField;
            }
            set {
                this.minimumPaymentDateField = value;
            }
        }
        
        public System.DateTime MaximumPaymentDate {
            get {
                return this.maximumPaymentDateField;
            }
            set {
                this.maximumPaymentDateField = value;
            }
        }
        
        public System.DateTime NewExpDate {
            get {
                return this.newExpDateField;
            }
            set {
                this.newExpDateField = value;
            }
        }
        
        public bool NewExpDatePassedValidation {
            get {
                return this.newExpDatePassedValidationField;
            }
            set {
                this.newExpDatePassedValidationField = value;
            }
        }
        
        public int MaxDaysBeforeChargingaLateFee {
            get {
                return this.maxDaysBeforeChargingaLateFeeField;
            }
            set {
                this.maxDaysBeforeChargingaLateFeeField = value;
            }
        }
        
        public int[] PremiumFullTerm {
            get {
                return this.premiumFullTermField;
            }
            set {
                this.premiumFullTermField = value;
            }
        }
        
        public int[] PremiumFullTermWithFees {
            get {
                return this.premiumFullTermWithFeesField;
            }
            set {
                this.premiumFullTermWithFeesField = value;
            }
        }
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.insurer.example/")]
    public class AgencyList {
        
        private Agency[] agenciesField;
        
        public Agency[] Agencies {
            get {
                return this.agenciesField;
            }
            set {
                this.agenciesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.insurer.example/")]
    public class Agency {
        
        private string stateNameField;
        
        private string web_DisplayNameField;
        
        private string phoneNumberField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string stateField;
        
        private string zipField;
        
        public string StateName {
            get {
                return this.stateNameField;
            }
            set {
                this.stateNameField = value;
            }
        }

        public string Web_DisplayName {
            get {
                return this.web_DisplayNameField;
            }
            set {
                this.web_DisplayNameField = value;
            }
        }

        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }

        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }

        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }

        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.insurer.example/")]
    public class Driver {
        
        private int d_driver_numField;
        
        private int policyIDField;
        
        private string dLNumberField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private bool primaryDriverField;
        
        private string driverExcludeTypeField;
        
        private string dLStateField;
        
        private int d_policy_idField;
        
        private int d_policyimage_numField;
        
        private string extendedDataField;
        
        public int d_driver_num {
            get {
                return this.d_driver_numField;
            }
            set {
                this.d_driver_numField = value;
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
        
        public string DLNumber {
            get {
                return this.dLNumberField;
            }
            set {
                this.dLNumberField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public bool PrimaryDriver {
            get {
                return this.primaryDriverField;
            }
            set {
                this.primaryDriverField = value;
            }
        }
        
        public string DriverExcludeType {
            get {
                return this.driverExcludeTypeField;
            }
            set {
                this.driverExcludeTypeField = value;
            }
        }
        
        public string DLState {
            get {
                return this.dLStateField;
            }
            set {
                this.dLStateField = value;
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
        
        public string ExtendedData {
            get {
                return this.extendedDataField;
            }
            set {
                this.extendedDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.insurer.example/")]
    public class Vehicle {
        
        private int vehicleIDField;
        
        private int d_vehicle_numField;
        
        private int policyIDField;
        
        private string vehicleYearField;
        
        private string vehicleMakeField;
        
        private string vehicleModelField;
        
        private string vINField;
        
        private System.Nullable<System.DateTime> lastMileageDateField;
        
        private int lastMileageField;
        
        private string extendedDataField;
        
        public int VehicleID {
            get {
                return this.vehicleIDField;
            }
            set {
                this.vehicleIDField = value;
            }
        }
        
        public int d_vehicle_num {
            get {
                return this.d_vehicle_numField;
            }
            set {
                this.d_vehicle_numField = value;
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
        
        public string VehicleYear {
            get {
                return this.vehicleYearField;
            }
            set {
                this.vehicleYearField = value;
            }
        }
        
        public string VehicleMake {
            get {
                return this.vehicleMakeField;
            }
            set {
                this.vehicleMakeField = value;
            }
        }
        
        public string VehicleModel {
            get {
                return this.vehicleModelField;
            }
            set {
                this.vehicleModelField = value;
            }
        }
        
        public string VIN {
            get {
                return this.vINField;
            }
            set {
                this.vINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastMileageDate {
            get {
                return this.lastMileageDateField;
            }
            set {
                this.lastMileageDateField = value;
            }
        }
        
        public int LastMileage {
            get {
                return this.lastMileageField;
            }
            set {
                this.lastMileageField = value;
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
    }
}

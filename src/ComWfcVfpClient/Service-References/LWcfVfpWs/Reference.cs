namespace ComWfcVfpClient.LWcfVfpWs {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="OrderListCollection", Namespace="http://schemas.datacontract.org/2004/07/", ItemName="anyType")]
    public partial class OrderListCollection : System.Collections.Generic.List<object> {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Orders", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Orders : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DoctypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime OrderdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OrderidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WareidField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Doctype {
            get {
                return this.DoctypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DoctypeField, value) != true)) {
                    this.DoctypeField = value;
                    this.RaisePropertyChanged("Doctype");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Orderdate {
            get {
                return this.OrderdateField;
            }
            set {
                if ((this.OrderdateField.Equals(value) != true)) {
                    this.OrderdateField = value;
                    this.RaisePropertyChanged("Orderdate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Orderid {
            get {
                return this.OrderidField;
            }
            set {
                if ((this.OrderidField.Equals(value) != true)) {
                    this.OrderidField = value;
                    this.RaisePropertyChanged("Orderid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Wareid {
            get {
                return this.WareidField;
            }
            set {
                if ((object.ReferenceEquals(this.WareidField, value) != true)) {
                    this.WareidField = value;
                    this.RaisePropertyChanged("Wareid");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Service1Client : System.ServiceModel.ClientBase<IService1>, IService1 {
        
        public Service1Client() {
        }
        
        public Service1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string MyOperation1(out string retValue, string myValue) {
            return base.Channel.MyOperation1(out retValue, myValue);
        }
        
        public byte[] StoreHit(out string retError, string RequestMethod, string paramFrom, string paramTo, string param3) {
            return base.Channel.StoreHit(out retError, RequestMethod, paramFrom, paramTo, param3);
        }
        
        public byte[] StoreFile(out string retError, string RequestMethod, string paramFrom, string paramTo) {
            return base.Channel.StoreFile(out retError, RequestMethod, paramFrom, paramTo);
        }
        
        public byte[] StoreDataSet(out string retError, string RequestMethod, string paramFrom, string paramTo) {
            return base.Channel.StoreDataSet(out retError, RequestMethod, paramFrom, paramTo);
        }
        
        public System.Data.DataTable StoreDataTable(out string retError, string RequestMethod, string paramFrom, string paramTo) {
            return base.Channel.StoreDataTable(out retError, RequestMethod, paramFrom, paramTo);
        }
        
        public OrderListCollection StoreCollection(out string retError, string RequestMethod, string paramFrom, string paramTo) {
            return base.Channel.StoreCollection(out retError, RequestMethod, paramFrom, paramTo);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LWcfVfpWs.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/MyOperation1", ReplyAction="http://tempuri.org/IService1/MyOperation1Response")]
        string MyOperation1(out string retValue, string myValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StoreHit", ReplyAction="http://tempuri.org/IService1/StoreHitResponse")]
        byte[] StoreHit(out string retError, string RequestMethod, string paramFrom, string paramTo, string param3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StoreFile", ReplyAction="http://tempuri.org/IService1/StoreFileResponse")]
        byte[] StoreFile(out string retError, string RequestMethod, string paramFrom, string paramTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StoreDataSet", ReplyAction="http://tempuri.org/IService1/StoreDataSetResponse")]
        byte[] StoreDataSet(out string retError, string RequestMethod, string paramFrom, string paramTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StoreDataTable", ReplyAction="http://tempuri.org/IService1/StoreDataTableResponse")]
        System.Data.DataTable StoreDataTable(out string retError, string RequestMethod, string paramFrom, string paramTo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StoreCollection", ReplyAction="http://tempuri.org/IService1/StoreCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Orders))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OrderListCollection))]
        OrderListCollection StoreCollection(out string retError, string RequestMethod, string paramFrom, string paramTo);
    }
}

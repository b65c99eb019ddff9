namespace ComWfcVfpClient.WcfVfpWs {
    using System.Runtime.Serialization;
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
}

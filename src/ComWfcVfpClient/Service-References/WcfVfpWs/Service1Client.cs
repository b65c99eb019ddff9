namespace ComWfcVfpClient.WcfVfpWs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service1Client : System.ServiceModel.ClientBase<IService1>, IService1 {
        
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
        
        public string MyOperation1(string myValue) {
            return base.Channel.MyOperation1(myValue);
        }
        
        public byte[] StoreHit(string RequestMethod, string paramFrom, string paramTo, string param3) {
            return base.Channel.StoreHit(RequestMethod, paramFrom, paramTo, param3);
        }
        
        public byte[] StoreFile(string RequestMethod, string paramFrom, string paramTo) {
            return base.Channel.StoreFile(RequestMethod, paramFrom, paramTo);
        }
        
        public System.Data.DataSet StoreDataSet(string RequestMethod, string paramFrom, string paramTo) {
            return base.Channel.StoreDataSet(RequestMethod, paramFrom, paramTo);
        }
    }
}

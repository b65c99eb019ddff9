namespace ComWfcVfpClient.WcfVfpWs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WcfVfpWs.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/MyOperation1", ReplyAction="http://tempuri.org/IService1/MyOperation1Response")]
        string MyOperation1(string myValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StoreHit", ReplyAction="http://tempuri.org/IService1/StoreHitResponse")]
        byte[] StoreHit(string RequestMethod, string paramFrom, string paramTo, string param3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StoreFile", ReplyAction="http://tempuri.org/IService1/StoreFileResponse")]
        byte[] StoreFile(string RequestMethod, string paramFrom, string paramTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/StoreDataSet", ReplyAction="http://tempuri.org/IService1/StoreDataSetResponse")]
        System.Data.DataSet StoreDataSet(string RequestMethod, string paramFrom, string paramTo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface IService1Channel : ComWfcVfpClient.WcfVfpWs.IService1, System.ServiceModel.IClientChannel {
    }
}

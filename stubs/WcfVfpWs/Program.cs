// Stand-in for the WcfVfpWs web service (a WCF service in front of a FoxPro order store), which
// can't be had here. It serves the operations that ComWfcVfpClient calls, over a handful of orders.
using System;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading;

namespace WcfVfpWs {
    [ServiceContract(Name = "IService1", Namespace = "http://tempuri.org/")]
    public interface IService1 {
        [OperationContract]
        byte[] StoreHit(string RequestMethod, string paramFrom, string paramTo, string param3);

        [OperationContract]
        byte[] StoreFile(string RequestMethod, string paramFrom, string paramTo);

        [OperationContract]
        DataSet StoreDataSet(string RequestMethod, string paramFrom, string paramTo);
    }

    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class Service1 : IService1 {
        static readonly object[][] Orders = {
            new object[] {181098m, new DateTime(2024, 3, 1), "ZAM", "W-100"},
            new object[] {181099m, new DateTime(2024, 3, 2), "ZAM", "W-215"},
            new object[] {181100m, new DateTime(2024, 3, 4), "FAK", "W-100"},
            new object[] {181101m, new DateTime(2024, 3, 5), "ZAM", "W-330"},
            new object[] {181102m, new DateTime(2024, 3, 7), "FAK", "W-215"},
            new object[] {181103m, new DateTime(2024, 3, 8), "ZAM", "W-480"},
        };

        public DataSet StoreDataSet(string RequestMethod, string paramFrom, string paramTo) {
            if (RequestMethod != "ReturnResult")
                throw new FaultException("Unknown request: " + RequestMethod);
            var table = new DataTable("Orders");
            table.Columns.Add("Orderid", typeof (decimal));
            table.Columns.Add("Orderdate", typeof (DateTime));
            table.Columns.Add("Doctype", typeof (string));
            table.Columns.Add("Wareid", typeof (string));
            foreach (var order in Orders) {
                var id = (decimal) order[0];
                if ((string.IsNullOrEmpty(paramFrom) || id >= decimal.Parse(paramFrom)) &&
                    (string.IsNullOrEmpty(paramTo) || id <= decimal.Parse(paramTo)))
                    table.Rows.Add(order);
            }
            var ds = new DataSet("WcfVfpWs");
            ds.Tables.Add(table);
            return ds;
        }

        public byte[] StoreHit(string RequestMethod, string paramFrom, string paramTo, string param3) {
            var count = StoreDataSet(RequestMethod, paramFrom, paramTo).Tables[0].Rows.Count;
            return Encoding.Default.GetBytes(count.ToString());
        }

        public byte[] StoreFile(string RequestMethod, string paramFrom, string paramTo) {
            var file = new MemoryStream();
            StoreDataSet(RequestMethod, paramFrom, paramTo).WriteXml(file, XmlWriteMode.WriteSchema);
            return file.ToArray();
        }
    }

    public class Program {
        public static ServiceHost Open(params string[] addresses) {
            var host = new ServiceHost(typeof (Service1));
            foreach (var address in addresses) {
                if (address.StartsWith("net.tcp://")) {
                    var tcpBinding = new NetTcpBinding(SecurityMode.None);
                    tcpBinding.MaxReceivedMessageSize = 600000000;
                    tcpBinding.ReaderQuotas.MaxArrayLength = 99999999;
                    host.AddServiceEndpoint(typeof (IService1), tcpBinding, address);
                }
                else {
                    var httpBinding = new BasicHttpBinding();
                    httpBinding.MaxReceivedMessageSize = 600000000;
                    httpBinding.ReaderQuotas.MaxArrayLength = 99999999;
                    host.AddServiceEndpoint(typeof (IService1), httpBinding, address);
                }
            }
            host.Open();
            return host;
        }

        static void Main(string[] args) {
            Open(args);
            Console.WriteLine("WcfVfpWs stand-in listening on " + string.Join(" ", args));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

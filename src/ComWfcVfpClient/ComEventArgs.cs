/*
 * Carries the outcome of one receive to event handlers as public fields: an error message,
 * received type and string, payload objects in several forms, a state object, and
 * download-completed and cancel flags. receivedData fills all of them in one call.
 */
using System;
using System.Data;
using ComWfcVfpClient.WcfVfpWs;

namespace ComWfcVfpClient  {
    public class ComEventArgs : EventArgs {
        public string ErrorMessage = "";
        public string ReceivedType = "";
        public string ReceivedString = "";
        public Object ReceivedByte = null;
        public DataSet ReceivedDataSet = null;
        public DataTable ReceivedDataTable = null;
        public Object ReceivedState = null;
        /// <summary>
        /// This is the WcfVfpWs OrderListCollection; the identically named class in the LWcfVfpWs
        /// namespace is a different type and cannot be assigned here.
        /// </summary>
        public OrderListCollection ReceivedCollection = null;
        public bool IsDownloadCompleted = false;
        public bool Cancel = false;

        /// <summary>
        /// Overwrites every field, so a null argument replaces the empty-string or false default
        /// rather than keeping it.
        /// </summary>
        public void receivedData( string receivedType, string receivedString, Object receivedByte , 
            OrderListCollection  receivedCollection, 
            DataSet receivedDataSet,DataTable receivedDataTable, 
            Object receivedState, bool isDownloadCompleted, bool cancel, string errorMessage) {
            ReceivedType = receivedType;
            ReceivedString = receivedString;
            ReceivedByte = receivedByte;
            ReceivedDataSet = receivedDataSet;
            ReceivedDataTable = receivedDataTable;
            ReceivedState = receivedState;
            ReceivedCollection = receivedCollection;
            IsDownloadCompleted = isDownloadCompleted;
            Cancel = cancel;
            ErrorMessage = errorMessage;
        }    
    }

    
}

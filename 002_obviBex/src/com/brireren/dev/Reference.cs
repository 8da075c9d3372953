namespace obviBex.com.brireren.dev {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AIOTWebServiceSoap", Namespace="http://codeproject.com/webservices/")]
    public partial class AIOTWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback InsertPrinterValuesOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public AIOTWebService() {
            this.Url = global::obviBex.Properties.Settings.Default.TELRIVIA_All_In_One_com_brireren_dev_AIOTWebService;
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

        /// <remarks/>
        public event InsertPrinterValuesCompletedEventHandler InsertPrinterValuesCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://codeproject.com/webservices/InsertPrinterValues", RequestNamespace="http://codeproject.com/webservices/", ResponseNamespace="http://codeproject.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPrinterValues(string MacAddress, string PrinterModel, string printerFirmware, decimal HeadCount, decimal LifeCount, string AIOTIP, string statusString) {
            object[] results = this.Invoke("InsertPrinterValues", new object[] {
                        MacAddress,
                        PrinterModel,
                        printerFirmware,
                        HeadCount,
                        LifeCount,
                        AIOTIP,
                        statusString});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void InsertPrinterValuesAsync(string MacAddress, string PrinterModel, string printerFirmware, decimal HeadCount, decimal LifeCount, string AIOTIP, string statusString) {
            this.InsertPrinterValuesAsync(MacAddress, PrinterModel, printerFirmware, HeadCount, LifeCount, AIOTIP, statusString, null);
        }

        /// <remarks/>
        public void InsertPrinterValuesAsync(string MacAddress, string PrinterModel, string printerFirmware, decimal HeadCount, decimal LifeCount, string AIOTIP, string statusString, object userState) {
            if ((this.InsertPrinterValuesOperationCompleted == null)) {
                this.InsertPrinterValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPrinterValuesOperationCompleted);
            }
            this.InvokeAsync("InsertPrinterValues", new object[] {
                        MacAddress,
                        PrinterModel,
                        printerFirmware,
                        HeadCount,
                        LifeCount,
                        AIOTIP,
                        statusString}, this.InsertPrinterValuesOperationCompleted, userState);
        }

        private void OnInsertPrinterValuesOperationCompleted(object arg) {
            if ((this.InsertPrinterValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPrinterValuesCompleted(this, new InsertPrinterValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void InsertPrinterValuesCompletedEventHandler(object sender, InsertPrinterValuesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InsertPrinterValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal InsertPrinterValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}

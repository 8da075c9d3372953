namespace obviBex.com.brireren.dev
{
    using System.CodeDom.Compiler;

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void InsertPrinterValuesCompletedEventHandler(object sender, InsertPrinterValuesCompletedEventArgs e);

}

#pragma warning disable 1591

namespace wr_GFMISM01.WS_WRS1 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void Port00CompletedEventHandler(object sender, Port00CompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void Port10CompletedEventHandler(object sender, Port10CompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void Port20CompletedEventHandler(object sender, Port20CompletedEventArgs e);
}

#pragma warning restore 1591

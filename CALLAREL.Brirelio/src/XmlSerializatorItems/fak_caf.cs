namespace CALLAREL.Brirelio.XmlSerializatorItems {


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
public partial class FAKCAFCustomerIdentificationType {
    
    private string fAKCAFBranchNumberField;
    
    private string fAKCAFCustomerNumberField;
    
    private string fAKCAFSubNumberField;
    
    private NoteType noteField;
    
    private string institutionIDField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-BranchNumber")]
    public string FAKCAFBranchNumber {
        get {
            return this.fAKCAFBranchNumberField;
        }
        set {
            this.fAKCAFBranchNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-CustomerNumber")]
    public string FAKCAFCustomerNumber {
        get {
            return this.fAKCAFCustomerNumberField;
        }
        set {
            this.fAKCAFCustomerNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-SubNumber", DataType="NMTOKEN")]
    public string FAKCAFSubNumber {
        get {
            return this.fAKCAFSubNumberField;
        }
        set {
            this.fAKCAFSubNumberField = value;
        }
    }
    
    /// <remarks/>
    public NoteType Note {
        get {
            return this.noteField;
        }
        set {
            this.noteField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string institutionID {
        get {
            return this.institutionIDField;
        }
        set {
            this.institutionIDField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-ContributionType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
public partial class BVGLPPContributionType {
    
    private XmlDecimal regularField;
    
    private bool regularFieldSpecified;
    
    private XmlDecimal purchaseField;
    
    private bool purchaseFieldSpecified;
    
    /// <remarks/>
    public XmlDecimal Regular {
        get {
            return this.regularField;
        }
        set {
            this.regularField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RegularSpecified {
        get {
            return this.regularFieldSpecified;
        }
        set {
            this.regularFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public XmlDecimal Purchase {
        get {
            return this.purchaseField;
        }
        set {
            this.purchaseField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PurchaseSpecified {
        get {
            return this.purchaseFieldSpecified;
        }
        set {
            this.purchaseFieldSpecified = value;
        }
    }
}
}

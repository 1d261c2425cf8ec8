/// <summary>
/// The task configuration's root: one scheduleTask element a task.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class TaskConfiguration {
    
    private scheduleTask[] scheduleTaskField;
    
    /// <summary>
    /// Each scheduleTask element under the root becomes one array entry, in document order.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("scheduleTask")]
    public scheduleTask[] scheduleTask {
        get {
            return this.scheduleTaskField;
        }
        set {
            this.scheduleTaskField = value;
        }
    }
}

/// <summary>
/// One task: its name, its Task type (assembly-qualified), its interval in milliseconds and its
/// bag of settings.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class scheduleTask {
    
    private scheduleTaskBag[] bagField;
    
    private string nameField;
    
    private string typeField;
    
    private int intervalField;
    
    /// <summary>
    /// Repeated bag elements sit directly inside scheduleTask, with no wrapping list element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("bag")]
    public scheduleTaskBag[] bag {
        get {
            return this.bagField;
        }
        set {
            this.bagField = value;
        }
    }
    
    /// <summary>
    /// name, type and interval are XML attributes of scheduleTask, not child elements.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <summary>
    /// Read as an int attribute. A non-numeric value makes the whole file fail to deserialize.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int interval {
        get {
            return this.intervalField;
        }
        set {
            this.intervalField = value;
        }
    }
}

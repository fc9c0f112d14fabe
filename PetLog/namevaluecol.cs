using System.Collections.Generic;

/// <summary>One name of a mail template and the value that replaces it.</summary>
public class namevaluecol
{
    public string name { get; set; }
    public string value { get; set; }
}

public class namevaluecollist
{
    public List<namevaluecol> Namevalue = new List<namevaluecol>();
}

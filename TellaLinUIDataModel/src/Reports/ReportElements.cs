/*
 * Reads the report list from the application configuration. A section holds a collection of report
 * entries, and each entry gives a display name, a unique key, a report type, a file, an optional
 * role list and a separate flag. The configuration system builds entries through the collection's
 * factory and keys them by Key. Callers look up an entry by that key and read its roles as a
 * trimmed array.
 */
using System;
using System.Configuration;

namespace TellaLin.UIDataModel.Reports
{
  public class ReportsSection : ConfigurationSection
  {
    /// <summary>
    /// Name under which the section is registered and fetched from configuration.
    /// </summary>
    public const string Section = "uipReports";

    /// <summary>
    /// Because this is the default collection, report entries sit directly inside the section
    /// element rather than inside a named child element.
    /// </summary>
    [ConfigurationPropertyAttribute("Reports", IsDefaultCollection = true)]
    public ReportCollection Reports
    {
      get { return (ReportCollection)this["Reports"]; }
      set { this["Reports"] = value; }
    }

    [ConfigurationPropertyAttribute("reportDefinition", DefaultValue = "", IsRequired = true, IsKey = false)]
    public String ReportDefinition
    {
      get { return (String)this["reportDefinition"]; }
      set { this["reportDefinition"] = value; }
    }

  }

  public class ReportCollection : ConfigurationElementCollection
  {
    #region Overrides

    protected override ConfigurationElement CreateNewElement()
    {
      return new ReportElement();
    }

    protected override Object GetElementKey(ConfigurationElement element)
    {
      if (element is ReportElement)
        return (element as ReportElement).Key;

      throw new NotImplementedException();
    }

  #endregion

    /// <summary>
    /// Looks up an entry by its key attribute and hides the base indexer, so callers get a typed
    /// ReportElement.
    /// </summary>
    new public ReportElement this[String index]
    {
      get { return this.BaseGet(index) as ReportElement; }
    }
  }

  public class ReportElement : ConfigurationElement
  {
    [ConfigurationPropertyAttribute("name", DefaultValue = "", IsRequired = true, IsKey = false)]
    public String Name
    {
      get { return (String)this["name"]; }
      set { this["name"] = value; }
    }

    [ConfigurationPropertyAttribute("key", DefaultValue = "", IsRequired = true, IsKey = true)]
    public String Key
    {
      get { return (String)this["key"]; }
      set { this["key"] = value; }
    }

    /// <summary>
    /// The attribute text is converted to a ReportType value; when the attribute is left out, the
    /// value is UserBased.
    /// </summary>
    [ConfigurationPropertyAttribute("type", DefaultValue = "UserBased", IsRequired = true, IsKey = false)]
    public ReportType Type
    {
      get { return (ReportType)this["type"]; }
      set { this["type"] = value; }
    }

    [ConfigurationPropertyAttribute("file", DefaultValue = "", IsRequired = true, IsKey = false)]
    public String File
    {
      get { return (String)this["file"]; }
      set { this["file"] = value; }
    }

    [ConfigurationPropertyAttribute("roles", DefaultValue = "", IsRequired = false, IsKey = false)]
    public String Roles
    {
      get { return (String)this["roles"]; }
      set { this["roles"] = value; }
    }

    [ConfigurationPropertyAttribute("separate", DefaultValue = false, IsRequired = false, IsKey = false)]
    public bool Separate
    {
      get { return (Boolean)this["separate"]; }
      set { this["separate"] = value; }
    }

    /// <summary>
    /// Splits Roles on commas and trims each part, so "Admin, Manager" gives Admin and Manager; an
    /// empty Roles gives one empty string, not an empty array.
    /// </summary>
    public String[] RolesArray
    {
      get
      {
        String[] roles = Roles.Split(',');
        String[] trimmed = new String[roles.Length];

        for (int i = 0; i < roles.Length; i++)
        {
          trimmed[i] = roles[i].Trim();
        }

        return trimmed;
      }
    }
  }
}

/*
 * Reads connection settings from an XML file checked against a schema kept in the resources,
 * filling the public fields from the Connection node's attributes.
 */
using System.Windows.Controls;
using XHelpers;

namespace DradaNia
{
  public class AppConfiguration : XXmlConfigurationBase
  {
    public string ServerName;
    public string DatabaseName;
    public bool SystemAuthentication;

    public bool AlwaysShowDialog;

    public AppConfiguration() : base(Properties.Resources.DradaNia_XSD)
    {
    }

    public void Load(string fileName)
    {
      LoadDocument(fileName);

      NavigateToNode("x:" + "Connection");

      ServerName = AttributeValues["ServerName"];
      DatabaseName = AttributeValues["DatabaseName"];
      // Only the exact text "true" gives true; "True" or any other value gives false.
      SystemAuthentication = AttributeValues["SystemAuthentication"] == "true";

      AlwaysShowDialog = AttributeValues["AlwaysShowDialog"] == "true";
    }
  }
}

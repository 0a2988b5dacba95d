// ReSharper disable once CheckNamespace
namespace ACT20MExample.Devices.Act20p
{
  /// <summary>
  /// A sample Contact.
  /// </summary>
  public class Contact : Bindable
  {
    /// <summary>
    /// The First Name of the Contact
    /// </summary>
    public string FirstName
    {
      get { return Get<string>(); }
      set { Set(value); }
    }
  }
}

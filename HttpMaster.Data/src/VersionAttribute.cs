using System;

namespace HttpMaster.Data
{
  /// <summary>
  /// This attribute marks the version that introduced a member and the
  /// default value of that member
  /// </summary>
  public class VersionAttribute : Attribute
  {
    /// <summary>
    /// This is the actual version that introduced to HttpMasterFile
    /// </summary>
    public int VersionIntroduced { get; set; }

    /// <summary>
    /// This is the default value of the member
    /// </summary>
    public object DefaultValue { get; set; }
  }
}

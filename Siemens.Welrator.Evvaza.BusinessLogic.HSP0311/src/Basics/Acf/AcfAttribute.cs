using System;

using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf
{
    /// <summary>
    /// Represents the custom attribute for AcfBase classe
    /// </summary>
    public sealed class AcfAttribute : Attribute
  {
      /// <summary>
      /// Holds the ACF name and version
      /// </summary>
      private NameVersion m_NameVersion;

      /// <summary>
      /// Returns the NameVersion of the ACF in this attribute.
      /// </summary>
      public NameVersion Key
      {
        get
        {
            return m_NameVersion;
        }
      }

      /// <summary>
      /// Returns the ACF Name.
      /// </summary>
      public string Name
      {
        get
        {
          return m_NameVersion.Name;
        }
      }

      /// <summary>
      /// Returns the ACF version.
      /// </summary>
      public DlcVersion Version
      {
        get
        {
            return m_NameVersion.Version;
        }
      }

      /// <summary>
      /// The AcfAttribute cotr.
      /// </summary>
      /// <param name="name">The ACF name.</param>
      /// <param name="major">The ACF major version.</param>
      /// <param name="minor">The ACF minor version.</param>
      /// <param name="build">The ACF build version.</param>
      /// <param name="revision">The ACF revision version.</param>
      public AcfAttribute(string name, int major, int minor, int build, int revision)
      {
          // Name and the four version parts are fixed together into one key when the attribute is
          // built.
          this.m_NameVersion = new NameVersion(name, new DlcVersion(major, minor, build, revision));
      }
  }
}

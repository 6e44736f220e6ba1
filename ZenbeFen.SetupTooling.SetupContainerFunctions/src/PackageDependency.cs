using System;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{
  /// <summary>
  /// Dependency of a package on another package, given by its identifier
  /// and optionally by its version and checksum.
  /// </summary>
  public class PackageDependency
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PackageDependency"/> class.
    /// </summary>
    /// <param name="identifier">The identifier of the required package.</param>
    /// <param name="packageVersion">The version of the required package.</param>
    /// <param name="checksum">The checksum of the required package.</param>
    public PackageDependency(string identifier, Version packageVersion, string checksum)
    {
      PackageVersion = packageVersion;
      Identifier = identifier;
      Checksum = checksum;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PackageDependency"/> class.
    /// </summary>
    /// <param name="externalReference">The external reference.(e.g. /ident=Test;version=8.1</param>
    public PackageDependency(Uri externalReference)
    {
      DbC.Assert(externalReference, externalReference != null, "External reference must not be null!");

      // A leading slash is stripped so "/ident=Test;version=8.1" splits into "ident=Test" and
      // "version=8.1".
      string originalString = externalReference.OriginalString.TrimStart(new char [] {'/'});
      string[] dependencyParts = originalString.Split(new char[]{';'});

      // Set PackageVersion to null. This is needed in case no version number is specified!
      this.PackageVersion = null;
      this.Checksum = null;

      foreach(string dependency in dependencyParts)
      {
        // A part with no '=' or more than one '=' fails the length check and throws, so an empty
        // part from a trailing ';' is rejected too.
        string[] splittedDependency = dependency.Split(new char[]{'='});

        if ((splittedDependency.Length == 2))
        {
          // Keys are matched case-insensitively; unknown keys with a valid key=value form are
          // ignored, and a repeated key overwrites the earlier value.
          switch(splittedDependency[0].Trim().ToLowerInvariant())
          {
            case "ident":
              // The identifier is lower-cased here, so comparisons against it must use lower-cased
              // identifiers as well.
              this.Identifier = splittedDependency[1].Trim().ToLowerInvariant();
              break;
            case "version":
              Version version;
              // Version.TryParse needs at least major.minor, so "8.1" parses but "8" throws a
              // ContainerException.
              if (Version.TryParse(splittedDependency[1].Trim(), out version)) 
              {
                this.PackageVersion = version;
              }
              else
              {
                throw new ContainerException("Wrong format of version in dependency relation: " + originalString);
              }
              break;
            case "checksum":
              this.Checksum = splittedDependency[1].Trim();
              break;
          }
        }
        else
        {
          throw new ContainerException("Wrong format of target URI of dependency relation: " + originalString);
        }
      }
    }

    /// <summary>
    /// Gets the package version.
    /// </summary>
    /// <value>The package version.</value>
    public Version PackageVersion { get; private set; }
    
    /// <summary>
    /// Gets the identifier.
    /// </summary>
    /// <value>The identifier.</value>
    public string Identifier { get; private set; }

    /// <summary>
    /// Gets the checksum.
    /// </summary>
    /// <value>The checksum.</value>
    public string Checksum { get; private set; }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
    public override string ToString()
    {
      // Version and checksum are appended only when set, e.g. "Ident: 'test', Version: '8.1'".
      string stringRepresentation = string.Format("Ident: '{0}'", Identifier);
      
      if (PackageVersion != null)
      {
        stringRepresentation = string.Format("{0}, Version: '{1}'", stringRepresentation, PackageVersion);
      }
      
      if (!string.IsNullOrWhiteSpace(Checksum))
      {
        stringRepresentation = string.Format("{0}, Checksum: '{1}'", stringRepresentation, Checksum);
      }

      return stringRepresentation;
    }
  }
}

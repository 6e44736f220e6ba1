using System;
using System.Collections.Generic;
using ZenbeFen.SetupTooling.SetupContainerFunctions.Properties;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{
  // Nodes of this class contain a reference to an existing setup package
  // and contain the tree of all available required packages.

  /// <summary>
  /// Node of a dependency tree of packages
  /// </summary>
  public class PackageDependencyTreeNode
  {
    private PackageInformation _setupPackage;

    /// <summary>
    /// Gets the dependencies packages of this node.
    /// </summary>
    /// <value>The dependent packages.</value>
    public List<PackageDependencyTreeNode> Dependencies { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="PackageDependencyTreeNode"/> class.
    /// </summary>
    /// <param name="setupPackage">The setup package.</param>
    public PackageDependencyTreeNode(PackageInformation setupPackage)
    {
      _setupPackage = setupPackage;

      Dependencies = new List<PackageDependencyTreeNode>();
    }

    /// <summary>
    /// Gets the setup package of this node.
    /// </summary>
    /// <value>The setup package of this node.</value>
    public PackageInformation SetupPackage
    {
      get
      {
        return _setupPackage;
      }
    }


    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    public override string ToString()
    {
      return ToString(0);
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    /// <param name="level">Given iteration level</param>
    private string ToString(int level)
    {
      string dependenciesString = string.Empty;

      // Indentation grows by 23 spaces per level on a base of 8, e.g. level 2 gives 54 spaces.
      string spaces = new string(' ', (level * 23) + 8);

      if (Dependencies.Count > 0)
      {
        // The extra 15 spaces align further dependencies under the first entry after
        // "Dependencies: [".
        string spacesWhenMultipleEntries = spaces + new string(' ', 15);

        // Children are rendered recursively at the next level; a cycle in the dependency graph
        // would recurse without end.
        dependenciesString = Dependencies[0].ToString(level + 1);
        
        for (int iDependency = 1; iDependency < Dependencies.Count; iDependency++)
        {
          dependenciesString += "\n" + spacesWhenMultipleEntries + Dependencies[iDependency].ToString(level + 1);
        }

        // Placeholder {6} holds the indentation and {5} the nested dependency text, so the
        // argument order differs from the placeholder order on the line.
        dependenciesString = string.Format("Title: '{0}', Version: '{1}', Ident: '{2}', State: '{3}', NewState: '{4}',\n{6}Dependencies: [{5}]",
              _setupPackage.Title, 
              _setupPackage.Version,
              _setupPackage.Identifier,  
              _setupPackage.State.ToString(), 
              _setupPackage.NewState.ToString(),
              dependenciesString, 
              spaces);
      }
      else
      {
        dependenciesString = string.Format("Title: '{0}', Version: '{1}', Ident: '{2}', State: '{3}', NewState: '{4}'",
              _setupPackage.Title, 
              _setupPackage.Version,
              _setupPackage.Identifier,  
              _setupPackage.State.ToString(), 
              _setupPackage.NewState.ToString());
      }

      return dependenciesString;
    }
  }
}

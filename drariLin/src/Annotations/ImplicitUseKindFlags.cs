using System;
namespace drariLin.Annotations
{
  /// <summary>
  /// Default is Itself, the value 1.
  /// </summary>
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Refers to Itself before its declaration; enum members may do this.
    /// </summary>
    Default = Itself,
    Itself = 1,
    // Members of entity marked with attribute are considered used.
    Members = 2,
    // Entity marked with attribute and all its members considered used.
    WithMembers = Itself | Members
  }

  /// <summary>
  /// Bit flags; the values may be combined.
  /// </summary>
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Default is 1 | 2 | 4 = 7, leaving out InstantiatedNoFixedConstructorSignature.
    /// </summary>
    Default= Access | Assign | InstantiatedWithFixedConstructorSignature,
    // Only entity marked with attribute considered used
    Access = 1,
    // Indicates implicit assignment to a member
    Assign = 2,
    // Indicates implicit instantiation of a type with fixed constructor signature. 
    // That means any unused constructor parameters won't be reported as such.
    InstantiatedWithFixedConstructorSignature = 4,
    // Indicates implicit instantiation of a type
    InstantiatedNoFixedConstructorSignature = 8   
  }
}

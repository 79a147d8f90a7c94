/*
 * Enums for collection access, implicit-use kinds and targets, and assertion conditions; the first
 * three are flag sets whose composite members are bit unions of single bits.
 */
using System;

namespace ToyDozerApp.Annotations
{
  [Flags]
  public enum CollectionAccessType {
    None = 0,

    Read = 1,

    ModifyExistingContent = 2,

    UpdatedContent = 6,
  }

  [Flags]
  public enum ImplicitUseKindFlags {
    /// <summary>
    /// 7 is Access | Assign | InstantiatedWithFixedConstructorSignature (1+2+4), leaving out the 8
    /// bit.
    /// </summary>
    Default = 7,

    Access = 1,

    Assign = 2,

    InstantiatedWithFixedConstructorSignature = 4,

    InstantiatedNoFixedConstructorSignature = 8,
  }

  [Flags]
  public enum ImplicitUseTargetFlags {
    Default = 1,

    Itself = 1,

    Members = 2,

    WithMembers = 3,
  }


  public enum AssertionConditionType {
    IS_TRUE = 0,

    IS_FALSE = 1,

    IS_NULL = 2,

    IS_NOT_NULL = 3,
  }
}

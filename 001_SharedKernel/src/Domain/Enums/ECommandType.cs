/*
 * Command kinds stored as short, with None as 0 and the rest counted up from Create = 1.
 */
namespace SharedKernel.Domain.Enums;

public enum ECommandType : short
{
    None = 0,

    Create = 1,
    Update,
    Delete,
    Activate,
    Inactivate,
    Login,
    Classify,

    /// <summary>
    /// Implicit numbering runs on: CreateBath is 8 and Edit is 21.
    /// </summary>
    CreateBath,
    ChangePassword,
    Link,
    UndoLink,
    Ignore,
    UndoIgnore,
    Consolidate,
    Import,
    ResetPassword,
    ForgotPassword,
    Filter,

    Calculate,
    Recalculate,

    Edit
}

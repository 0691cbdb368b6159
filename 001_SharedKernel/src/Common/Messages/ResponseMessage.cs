/*
 * String constants used as message keys. Each value equals its name except Conflict, whose value
 * is "ConflictException".
 */
namespace SharedKernel.Common.Messages;

public abstract class ResponseMessage
{
    public const string Create = "Create";
    public const string Update = "Update";
    public const string Delete = "Delete";
    public const string Record = "Record";
    public const string NoData = "NoData";
    public const string Authorized = "Authorized";
    public const string Unauthorized = "Unauthorized";
    public const string DatabaseFailed = "DatabaseFailed";
    public const string ValidationFailed = "ValidationFailed";
    public const string Conflict = "ConflictException";
    public const string Exception = "Exception";
}

/*
 * Holds process-wide settings as mutable static properties, so any code can read or reassign them
 * at any time without locking. Nothing in this class loads values; it only supplies defaults,
 * which are empty strings, an empty array or null. Some numeric settings, such as timeouts and
 * token lifetimes, are stored as strings, so their readers must parse them. Password hashing
 * parameters sit in a nested instance reached through Security.
 */
namespace SharedKernel;

public static class Configuration
{
    // Default pagination constants
    public const int DefaultPageNumber = 1;
    public const int DefaultPageSize = 25;
    
    public static string Environment { get; set; } = string.Empty;
    public static string ConnectionString { get; set; } = string.Empty;

    public static string ApiUrl { get; set; } = string.Empty;
    public static string HubUrl { get; set; } = string.Empty;
    public static string HubIdenty { get; set; } = string.Empty;
    public static string HubAccessKey { get; set; } = string.Empty;
    /// <summary>
    /// Address pinged at startup to report the internet state.
    /// </summary>
    public static string PingAddress { get; set; } = "8.8.8.8";
    /// <summary>
    /// Kept as text, so a reader must parse it before use.
    /// </summary>
    public static string HubTimeout { get; set; } = "5";

    public static string StorageUrl { get; set; } = string.Empty;
    public static string StorageFolderUpdateName { get; set; } = string.Empty;
    public static string StorageFileUpdateWindowsX64Name { get; set; } = string.Empty;
    public static string StorageFileUpdateWindowsX86Name { get; set; } = string.Empty;
    public static string StorageFileUpdateLinuxX64Name { get; set; } = string.Empty;
    public static string StorageFileVersionName { get; set; } = string.Empty;

    /// <summary>
    /// The null! initializer only silences nullable warnings; the value stays null until assigned,
    /// so a read before then gets null despite the non-nullable type.
    /// </summary>
    public static string StorageConnection { get; set; } = null!;
    public static string StorageFolderImageName { get; set; } = null!;

    public static string AIEndpoint { get; set; } = string.Empty;
    public static string AIKey { get; set; } = string.Empty;
    public static string AIDeployment { get; set; } = string.Empty;

    public static string HangFireUser { get; set; } = string.Empty;
    public static string HangFirePassword { get; set; } = string.Empty;

    public static string OneSignalApiUrl { get; set; } = string.Empty;
    public static string OneSignalAppId { get; set; } = string.Empty;
    public static string OneSignalApiKey { get; set; } = string.Empty;

    public static string AESKey { get; set; } = null!;
    public static string AESIV { get; set; } = null!;
    
    public static string JwtKey { get; set; } = null!;
    public static string JwtIssuer { get; set; } = null!;
    public static string JwtAudience { get; set; } = null!;
    /// <summary>
    /// Like the other JWT settings this starts as null, so parsing it before assignment fails
    /// rather than yielding a default.
    /// </summary>
    public static string JwtExpireHours { get; set; } = null!;
    public static string JwtRefreshExpireHours { get; set; } = null!;

    public static string[] CorsOrigins { get; set; } = [];

    /// <summary>
    /// Created eagerly, so its defaults apply even if no setting is ever assigned.
    /// </summary>
    public static SecurityConfiguration Security { get; set; } = new();
    
    public class SecurityConfiguration
    {
        /// <summary>
        /// Empty by default, so hashing adds no pepper until a value is set.
        /// </summary>
        public string PasswordPepper { get; set; } = string.Empty;
        public short SaltSize { get; set; } = 16; // 128 bits
        public short KeySize { get; set; } = 32; // 256 bits
        /// <summary>
        /// Iteration count for key derivation; raising it slows every hash, and hashes made with
        /// another count need that count to verify.
        /// </summary>
        public int Iterations { get; set; } = 310_000;
    }
}

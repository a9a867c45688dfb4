/*
 * Holds Windows flag values as 64-bit constants, covering access rights, file sharing, file
 * attributes, change notification, file actions, mailslots and volume capabilities, so they can be
 * combined with bitwise OR and tested with AND. Most are single bits. The composite masks are
 * built from the single-bit constants at compile time, so they follow any change to those bits.
 * The class adds these to what it inherits from WinBaseConstants and holds no state.
 */
namespace TwDsUiSample
{
    public class WinNTConstants : WinBaseConstants
    {
        //
        // WinNT.h version
        //

        public const long DELETE = 0x00010000;
        public const long READ_CONTROL = 0x00020000;
        public const long WRITE_DAC = 0x00040000;
        public const long WRITE_OWNER = 0x00080000;
        public const long SYNCHRONIZE = 0x00100000;

        /// <summary>
        /// Equals DELETE | READ_CONTROL | WRITE_DAC | WRITE_OWNER, that is 0x10000 + 0x20000 +
        /// 0x40000 + 0x80000 = 0xF0000.
        /// </summary>
        public const long STANDARD_RIGHTS_REQUIRED = 0x000F0000;

        /// <summary>
        /// All three alias READ_CONTROL (0x20000), so a mask built from them cannot tell read,
        /// write or execute standard rights apart.
        /// </summary>
        public const long STANDARD_RIGHTS_READ = READ_CONTROL;
        public const long STANDARD_RIGHTS_WRITE = READ_CONTROL;
        public const long STANDARD_RIGHTS_EXECUTE = READ_CONTROL;

        /// <summary>
        /// Equals STANDARD_RIGHTS_REQUIRED | SYNCHRONIZE, that is 0x000F0000 | 0x00100000.
        /// </summary>
        public const long STANDARD_RIGHTS_ALL = 0x001F0000;

        /// <summary>
        /// Covers the low 16 bits, where the object-specific rights below (0x1 to 0x100) live.
        /// </summary>
        public const long SPECIFIC_RIGHTS_ALL = 0x0000FFFF;

        public const long ACCESS_SYSTEM_SECURITY = 0x01000000;

        public const long MAXIMUM_ALLOWED = 0x02000000;

        /// <summary>
        /// As a long, 0x80000000 is the positive value 2147483648, above int.MaxValue, so passing
        /// it where an int is expected needs an explicit unchecked cast.
        /// </summary>
        public const long GENERIC_READ = 0x80000000;
        public const long GENERIC_WRITE = 0x40000000;
        public const long GENERIC_EXECUTE = 0x20000000;
        public const long GENERIC_ALL = 0x10000000;

        /// <summary>
        /// Pairs such as FILE_READ_DATA and FILE_LIST_DIRECTORY share one bit, so a test for one is
        /// also true for the other.
        /// </summary>
        public const long FILE_READ_DATA = 0x00000001;
        public const long FILE_LIST_DIRECTORY = 0x00000001;
        public const long FILE_WRITE_DATA = 0x00000002;
        public const long FILE_ADD_FILE = 0x00000002;
        public const long FILE_APPEND_DATA = 0x00000004;
        public const long FILE_ADD_SUBDIRECTORY = 0x00000004;
        public const long FILE_CREATE_PIPE_INSTANCE = 0x00000004;
        public const long FILE_READ_EA = 0x00000008;
        public const long FILE_WRITE_EA = 0x00000010;
        public const long FILE_EXECUTE = 0x00000020;
        public const long FILE_TRAVERSE = 0x00000020;
        public const long FILE_DELETE_CHILD = 0x00000040;
        public const long FILE_READ_ATTRIBUTES = 0x00000080;
        public const long FILE_WRITE_ATTRIBUTES = 0x00000100;

        /// <summary>
        /// 0x1FF is the OR of the nine specific bits 0x1 through 0x100 above, so the total is
        /// 0x000F0000 | 0x00100000 | 0x1FF = 0x001F01FF.
        /// </summary>
        public const long FILE_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | SYNCHRONIZE | 0x1FF);

        /// <summary>
        /// 0x20000 | 0x1 | 0x80 | 0x8 | 0x100000 = 0x00120089.
        /// </summary>
        public const long FILE_GENERIC_READ = (STANDARD_RIGHTS_READ | FILE_READ_DATA | FILE_READ_ATTRIBUTES | FILE_READ_EA | SYNCHRONIZE);
        /// <summary>
        /// 0x20000 | 0x2 | 0x100 | 0x10 | 0x4 | 0x100000 = 0x00120116.
        /// </summary>
        public const long FILE_GENERIC_WRITE = (STANDARD_RIGHTS_WRITE | FILE_WRITE_DATA | FILE_WRITE_ATTRIBUTES | FILE_WRITE_EA | FILE_APPEND_DATA | SYNCHRONIZE);
        /// <summary>
        /// 0x20000 | 0x80 | 0x20 | 0x100000 = 0x001200A0.
        /// </summary>
        public const long FILE_GENERIC_EXECUTE = (STANDARD_RIGHTS_EXECUTE | FILE_READ_ATTRIBUTES | FILE_EXECUTE | SYNCHRONIZE);

        /// <summary>
        /// The share and attribute groups reuse the same small values (0x1, 0x2, 0x4), so a value
        /// only has meaning next to the group it was taken from.
        /// </summary>
        public const long FILE_SHARE_READ = 0x00000001;
        public const long FILE_SHARE_WRITE = 0x00000002;
        public const long FILE_SHARE_DELETE = 0x00000004;
        public const long FILE_ATTRIBUTE_READONLY = 0x00000001;
        public const long FILE_ATTRIBUTE_HIDDEN = 0x00000002;
        public const long FILE_ATTRIBUTE_SYSTEM = 0x00000004;
        public const long FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        public const long FILE_ATTRIBUTE_ARCHIVE = 0x00000020;
        public const long FILE_ATTRIBUTE_DEVICE = 0x00000040;
        public const long FILE_ATTRIBUTE_NORMAL = 0x00000080;
        public const long FILE_ATTRIBUTE_TEMPORARY = 0x00000100;
        public const long FILE_ATTRIBUTE_SPARSE_FILE = 0x00000200;
        public const long FILE_ATTRIBUTE_REPARSE_POINT = 0x00000400;
        public const long FILE_ATTRIBUTE_COMPRESSED = 0x00000800;
        public const long FILE_ATTRIBUTE_OFFLINE = 0x00001000;
        public const long FILE_ATTRIBUTE_NOT_CONTENT_INDEXED = 0x00002000;
        public const long FILE_ATTRIBUTE_ENCRYPTED = 0x00004000;
        public const long FILE_ATTRIBUTE_VIRTUAL = 0x00010000;

        /// <summary>
        /// These are flags to OR together. The FILE_ACTION values below are different: they are
        /// consecutive codes 1 to 5, compared for equality rather than tested as bits.
        /// </summary>
        public const long FILE_NOTIFY_CHANGE_FILE_NAME = 0x00000001;
        public const long FILE_NOTIFY_CHANGE_DIR_NAME = 0x00000002;
        public const long FILE_NOTIFY_CHANGE_ATTRIBUTES = 0x00000004;
        public const long FILE_NOTIFY_CHANGE_SIZE = 0x00000008;
        public const long FILE_NOTIFY_CHANGE_LAST_WRITE = 0x00000010;
        public const long FILE_NOTIFY_CHANGE_LAST_ACCESS = 0x00000020;
        public const long FILE_NOTIFY_CHANGE_CREATION = 0x00000040;
        public const long FILE_NOTIFY_CHANGE_SECURITY = 0x00000100;

        public const long FILE_ACTION_ADDED = 0x00000001;
        public const long FILE_ACTION_REMOVED = 0x00000002;
        public const long FILE_ACTION_MODIFIED = 0x00000003;
        public const long FILE_ACTION_RENAMED_OLD_NAME = 0x00000004;
        public const long FILE_ACTION_RENAMED_NEW_NAME = 0x00000005;

        /// <summary>
        /// Both equal 0xFFFFFFFF (4294967295) and are ulong, unlike the long constants around them,
        /// so mixing the two kinds needs a cast.
        /// </summary>
        public const ulong MAILSLOT_NO_MESSAGE = 0xFFFFFFFF;
        public const ulong MAILSLOT_WAIT_FOREVER = 0xFFFFFFFF;

        public const long FILE_CASE_SENSITIVE_SEARCH = 0x00000001;
        public const long FILE_CASE_PRESERVED_NAMES = 0x00000002;
        public const long FILE_UNICODE_ON_DISK = 0x00000004;
        public const long FILE_PERSISTENT_ACLS = 0x00000008;
        public const long FILE_FILE_COMPRESSION = 0x00000010;
        public const long FILE_VOLUME_QUOTAS = 0x00000020;
        public const long FILE_SUPPORTS_SPARSE_FILES = 0x00000040;
        public const long FILE_SUPPORTS_REPARSE_POINTS = 0x00000080;
        public const long FILE_SUPPORTS_REMOTE_STORAGE = 0x00000100;
        public const long FILE_VOLUME_IS_COMPRESSED = 0x00008000;
        public const long FILE_SUPPORTS_OBJECT_IDS = 0x00010000;
        public const long FILE_SUPPORTS_ENCRYPTION = 0x00020000;
        public const long FILE_NAMED_STREAMS = 0x00040000;
        public const long FILE_READ_ONLY_VOLUME = 0x00080000;
        public const long FILE_SEQUENTIAL_WRITE_ONCE = 0x00100000;
        public const long FILE_SUPPORTS_TRANSACTIONS = 0x00200000;
        public const long FILE_SUPPORTS_HARD_LINKS = 0x00400000;
        public const long FILE_SUPPORTS_EXTENDED_ATTRIBUTES = 0x00800000;
        public const long FILE_SUPPORTS_OPEN_BY_FILE_ID = 0x01000000;
        public const long FILE_SUPPORTS_USN_JOURNAL = 0x02000000;
    }
}

namespace GALLARIA
{
    /// <summary>
    /// Result codes of the library's calls. Succeeded is 0; every failure is a distinct negative
    /// number, so callers may treat any result of 0 or more as success.
    /// </summary>
    public static class ErrorStatus
    {
        public const int Succeeded = 0;
        public const int Failed = -1;
        public const int InvalidValue = -2;
        public const int DLLAccessFailed = -3;
        public const int WriteFailed = -4;
        public const int DeviceClaimed = -5;
        public const int InvalidDevice = -6;
    }
}

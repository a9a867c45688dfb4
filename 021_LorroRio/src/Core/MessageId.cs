/*
 * Names the message codes 2015 to 2029, 2041, 2042 and 4000 as int constants, each equal to the
 * digits of its name. PCFaxJob.Run reports M2029 after an unexpected exception, prefixed with the
 * machine status and an underscore.
 */
namespace LorroRio
{
    /// <summary>
    /// Message codes passed in FaxJobInfo.ErrorMessage as "state_code"; the engine compares their numbers.
    /// </summary>
    public static class MessageId
    {
        public const int M2015 = 2015;
        public const int M2016 = 2016;
        public const int M2017 = 2017;
        public const int M2018 = 2018;
        public const int M2019 = 2019;
        public const int M2020 = 2020;
        public const int M2021 = 2021;
        public const int M2022 = 2022;
        public const int M2023 = 2023;
        public const int M2024 = 2024;
        public const int M2025 = 2025;
        public const int M2026 = 2026;
        public const int M2027 = 2027;
        public const int M2028 = 2028;
        public const int M2029 = 2029;
        public const int M2041 = 2041;
        public const int M2042 = 2042;
        public const int M4000 = 4000;
    }
}

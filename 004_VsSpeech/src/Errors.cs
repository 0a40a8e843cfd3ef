namespace VsSpeech
{
    static class Errors {
        /// <summary>
        /// Zero means no error and is never passed to OnError here. Only Fluency reports codes 1–3.
        /// </summary>
        public const int NONE = 0;
        /// <summary>Indicates that the Fluency application failed to initialize.</summary>
        public const int APPLICATION_START_FAILED = 1;
        /// <summary>Indicates that the Fluency application could not log in with the given credentials.</summary>
        public const int LOGIN_FAILED = 2;
        /// <summary>Indicates that the Fluency application could not open a dictation session.</summary>
        public const int SESSION_OPEN_FAILED = 3;
    }
}

namespace LANNOTRA
{
    /// <summary>
    /// Static events through which the libraries and plug-ins report to whatever window listens.
    /// </summary>
    public static class EventCenter
    {
        public delegate void ConfigEventHandler(int grade, string title, string message);
        public delegate void ExceptionHandler(string exceptionSource, string msg);

        public static event ConfigEventHandler doConfigEvent;
        public static event ExceptionHandler ExceptionEvent;

        public static void Raise(string exceptionSource, string msg)
        {
            ExceptionHandler handler = ExceptionEvent;
            if (handler != null)
            {
                handler(exceptionSource, msg);
            }
        }
    }
}

/*
 * Sends trace messages raised by PublicFunc to a log4net file logger, switched by a 0/1 flag kept
 * in an ini file. Initialize reads the flag and subscribes, and SaveLogConfig stores a new value
 * and then subscribes or unsubscribes. The logger is built on the first message.
 */
using ZalneNex.Utility;
using log4net;
using log4net.Config;

namespace ZalneNex.Utility
{
    public class Logger
    {
        protected static ILog m_log;
        /// <summary>
        /// Whether the handler is subscribed, so repeated LogOn or LogOff calls add or remove it
        /// only once.
        /// </summary>
        protected static bool m_bLoged;

        public static ILog Instance
        {
            get
            {

                // Registers a file appender with date, thread, level and logger-name layout, then
                // fetches the named logger.
                if (m_log == null)
                {
                    log4net.Appender.FileAppender appender = new log4net.Appender.FileAppender();
                    appender.Layout = new log4net.Layout.PatternLayout("%d [%t] %-5p %c - %m%n");
                    appender.File = "\\log.txt";
                    appender.ActivateOptions();
                    BasicConfigurator.Configure(appender);
                    m_log = LogManager.GetLogger("xyLogger");
                }
                return m_log;
            }
        }

        public static void Initialize()
        {
            if (ReadLogConfig())
            {
                LogOn();
            }
        }

        public static Ini GetIni()
        {
            return new Ini(Ini.IniAppPath() + ConstProjectInfo.strRegKeyName + ".ini");
        }

        public static void SaveLogConfig(bool bLog)
        {
            // Writes 1 or 0 to match the equals-1 test in ReadLogConfig.
            GetIni().IniWriteInt(ConstProjectInfo.strAppRegKeyName, "debug_log_run", bLog ? 1 : 0);
            if (bLog)
            {
                LogOn();
            }
            else
            {
                LogOff();
            }
        }

        public static bool ReadLogConfig()
		{
			// A missing key reads as 0, so logging stays off unless the stored value is exactly 1.
			return GetIni().IniReadInt(ConstProjectInfo.strAppRegKeyName, "debug_log_run", 0) == 1;
		}
        
        public static void LogOn()
        {
            if (m_bLoged) return;

            PublicFunc.MessageTraceHandler += new PublicFunc.MessageTraceDelegate(PublicFunc_MessageTraceHandler);
            m_bLoged = true;
        }

        public static void LogOff()
        {
            if (!m_bLoged) return;

            // A new delegate removes the earlier one because delegates to the same static method
            // compare equal.
            PublicFunc.MessageTraceHandler -= new PublicFunc.MessageTraceDelegate(PublicFunc_MessageTraceHandler);

            m_bLoged = false;
        }

        public static void PublicFunc_MessageTraceHandler(string strMsg)
        {
            Instance.Debug(strMsg);
        }

    }

}

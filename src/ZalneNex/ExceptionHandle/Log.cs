/*
 * Passes an exception, the method it came from and any extra strings unchanged to
 * PublicFunc.ShowExceptionErr.
 */
using System;
using System.Reflection;

namespace ZalneNex.ExceptionHandle
{
    /// <summary>
    /// 异常记录，转到 PublicFunc.ShowExceptionErr
    /// </summary>
    public static class Log
    {
        public static void ExceptionWrite(Exception ex, MethodBase method, params string[] args)
        {
            PublicFunc.ShowExceptionErr(ex, method, args);
        }
    }
}

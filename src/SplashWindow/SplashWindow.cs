/*
 * Types for reporting progress to a splash dialog: a message kind, a progress callback signature,
 * and an interface for waiting tasks.
 */
namespace SplashWindow
{
	public enum MsgType
	{
        mtMsg,
        mtError,
        mtOver,
	}

	public delegate void SplashProgressDelegate(MsgType mtType, string strText, int nProgress);

	public interface IWaitingBase
	{
		SplashProgressDelegate ProgressMsg
		{
			get;
			set;
		}
		void Init(SplashDlg dlg);
	}
}

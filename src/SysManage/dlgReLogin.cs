namespace obriTro.SysManage
{
    /// <summary>
    /// 重新登录：登录窗口，数据库已打开，不再显示启动画面
    /// </summary>
    public class dlgReLogin : dlgLogin
    {
        public dlgReLogin()
        {
            FirstLogin = false;
        }
    }
}

/*
 * Main ribbon window logic: opening child windows, startup setup, a one-shot web check, login, and
 * several menu handlers. On load it applies skins, restores the saved skin from the ini settings,
 * opens the database, fills the goods type, unit and depository lists, and may show the expiration
 * and birthday dialogs. A timer started on load runs once to open the web progress dialog and
 * write the date to the status bar. showLogin repeats the login dialog until OK or Cancel, then
 * fills the user caption, print options and auto menu. Background work dialogs report progress
 * through bw_ProgressChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;//程序集
using System.Diagnostics;//调试，以及启动上，可以执行外部文件

namespace obriTro
{
public partial class Main : DevExpress.XtraBars.Ribbon.RibbonForm
{
public void showForm(Type f )
{
    Object o = Activator.CreateInstance(f);
    // The last segment of the full type name is the window key, e.g. "obriTro.Report.frmX" gives
    // "frmX" (GetUpperBound(0) is the last index).
    string[] l = f.ToString().Split('.');
    foreach(Form frm in this.MdiChildren)
    {
        // A child whose Text equals that key is brought to the front and the new instance is left
        // unshown.
        if(frm.Text == l[l.GetUpperBound( 0 )])
        {
            frm.BringToFront ();
            return ;
        }
    }
    // If the type is not a Form, `o as Form` yields null and the resulting exception is caught and
    // reported in the message box.
    try{
        (o as Form).MdiParent = this;
        (o as Form).Show();
    }catch(Exception e){
        MessageBox.Show(e.Message + "创建窗口失败，请提交BUG给开发人员。", "selberix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return ;
    }
}

void showFormAsPage(Form f)
{
    try{
        Control aForm = f;
        aForm.Show();
        for(Int32 i1 = 0; i1 <= xtraTabbedMdiManager1.Pages.Count - 1; i1++)
        {
            // The new form is shown before this check, so its own page is passed over; only
            // another page with the same caption counts as already open.
            if(xtraTabbedMdiManager1.Pages[i1].MdiChild != aForm && xtraTabbedMdiManager1.Pages[i1].MdiChild.Text == aForm.Text)
            {
                MessageBox.Show("该窗口已经打开！", "selberix", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }
        }
        // The last page is taken as the one just shown; it gets the form's icon, and its caption
        // gets a trailing space.
        xtraTabbedMdiManager1.Pages[xtraTabbedMdiManager1.Pages.Count - 1].Image = f.Icon.ToBitmap();
        xtraTabbedMdiManager1.Pages[xtraTabbedMdiManager1.Pages.Count - 1].Text += " ";
    }catch(Exception e){
    }
}


private void notifyIcon1_Click( System.Object  sender, System.EventArgs  e)
{
    notifyIcon1.ShowBalloonTip(7000, obriTro.Data.My.Resources.Resources.appName, obriTro.Data.My.Resources.Resources.doubleClickIcon, ToolTipIcon.Info);
}

private void Main_Load( System.Object  sender, System.EventArgs  e)
{
    xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeader;
    DevExpress.Skins.SkinManager.EnableMdiFormSkins();//让它们的窗口也使用皮肤,请在这一句之前调用初始化函数
    DevExpress.Skins.SkinManager.EnableFormSkins();
    DevExpress.UserSkins.BonusSkins.Register();
    // Every registered skin name is added to the selector, and the saved index (default 0) is then
    // selected.
    if(DevExpress.Skins.SkinManager.Default.Skins.Count > 0)
    {
        var loopTo = DevExpress.Skins.SkinManager.Default.Skins.GetEnumerator();
        while(loopTo.MoveNext ())
        {
                DevExpress.Skins.SkinContainer skin;
                skin = (DevExpress.Skins.SkinContainer)loopTo.Current;
            skinName.Strings.Add(skin.SkinName);
        }

        skinName.ItemIndex = obriTro.Data.SysCache.iniParam.IniReadInt("Public","UIStyle",0);
    }

    obriTro.Data.DataCRUD.OpenDataBase();
    ribbonControl1.ForceInitialize();
    ribbonControl1.AllowMouseWheel = false;
    // Each list is filled from its enum name and its first entry selected; this follows
    // OpenDataBase.
    obriTro.Data.DataEnum.EnumValueToListItemFromDbEnum("goodsType", goodsType);
    goodsType.ItemIndex = 0;
    obriTro.Data.DataEnum.EnumValueToListItemFromDbEnum("unit", goodsUnit);
    goodsUnit.ItemIndex = 0;
    obriTro.Data.DataEnum.EnumValueToListItemFromDbEnum("depository", goodsDepository);
    goodsDepository.ItemIndex = 0;
    if(obriTro.Data.SysCache.iniParam.IniReadInt("Report","AutoShowGoodsExpiration",1) == 1 && obriTro.Report.dlgGoodsExpiration.NeedToShow())
    {
        obriTro.Report.dlgGoodsExpiration.Show();
    }

    if(obriTro.Data.SysCache.iniParam.IniReadInt("Maintenance","CheckWebUpdateWhenStart",1) == 1)
    {
        // The tick handler stops the timer first, so the 100 ms interval only delays a single run
        // until after loading.
        timer.Tick += Timer_Tick;
        timer.Interval = 100;
        timer.Start();
    }

    if(obriTro.Data.SysCache.iniParam.IniReadInt("Member","AutoShowMemberBirthday",1) == 1 && obriTro.Member.dlgMemberBirthday.NeedToShow())
    {
        obriTro.Member.dlgMemberBirthday.Show();
    }

    return ;
}

private void Timer_Tick(object sender, EventArgs e)
{
    timer.Stop();
    dlgWebPrg1.Title = "连接WEB今日资讯和升级说明中";
    // The app name and web version are appended as query parameters to the dialog's existing URL.
    dlgWebPrg1.WebUrl = dlgWebPrg1.WebUrl + "?appname=" + obriTro.Data.My.Resources.Resources.appName + "&version=" + obriTro.Data.SysCfg.AppVersionWeb.ToString();
    ZalneNex.Utility.DlWeb.InitWebTimer(15, dlgWebPrg1.WebUrl);
    string sToday = ZalneNex.Utility.ChineseCalender.THQDate.ShowFullString2();
    // The status text adds the system time as "MM-DD HH:mm" on a new line, e.g. " \nSys:03-07
    // 09:05".
    sToday = sToday + string.Format(" \nSys:{0:D2}-{1:D2} {2:D2}:{3:D2}", DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute);
    statusText.Caption = sToday;
    dlgWebPrg1.IsAutoClose = true;
    dlgWebPrg1.Visible = true;
    // The dialog is closed here only when ExecWeb returns true; IsAutoClose is set just before it
    // is shown.
    if(ZalneNex.Utility.DlWeb.ExecWeb(dlgWebPrg1.WebUrl))
    {
        dlgWebPrg1.Close();
    }

    dlgWebPrg1 = null;
}

public bool showLogin()
{
    if(!obriTro.Data.DataUser.HasPowerWithMsg(obriTro.Data.PowerType.LOGIN_SELLER))
        return false;
    // Any result other than OK or Cancel shows the dialog again; Cancel closes the main window and
    // returns false.
    do
    {dlgLogin1.ShowDialog();
        if(dlgLogin1.DialogResult == DialogResult.Cancel)
        {
            Close();
            return false;
        }
    }
    while (!( dlgLogin1.DialogResult == DialogResult.OK ));
    seller.Caption = obriTro.Data.DataUser.sUserName;
    productVersion.Caption = productVersion.Caption + " " + obriTro.Data.SysCfg.AppVersion;
    // Print options are read from the "Send" key of their own ini sections; only the name option
    // defaults to 1.
    printName.EditValue = obriTro.Data.SysCache.iniParam.IniReadInt("PrintName","Send",1);
    printAddress.EditValue = obriTro.Data.SysCache.iniParam.IniReadInt("PrintAddress","Send",0);
    printPhone.EditValue = obriTro.Data.SysCache.iniParam.IniReadInt("PrintPhone","Send",0);
    printPost.EditValue = obriTro.Data.SysCache.iniParam.IniReadInt("PrintPost","Send",0);
    waterMark.EditValue = obriTro.Data.SysCache.iniParam.IniReadInt("WaterMark","Send",0);
    printNoTax.EditValue = obriTro.Data.SysCache.iniParam.IniReadInt("NoTax","Send",0);
    printLandscape.EditValue = obriTro.Data.SysCache.iniParam.IniReadInt("Landscape","Send",0);
    printGoodsCode.EditValue = obriTro.Data.SysCache.iniParam.IniReadInt("PrintGoodsCode","Send",0);
    List<IInfo> lstInfo1 = (List<IInfo>)obriTro.Data.DataEnum.EnumValueToListFromDbEnum("autoMenu");
    foreach(obriTro.Data.Model.MenuStatisticsInfo tmp in lstInfo1)
    {
        // An autoMenu entry is listed only when its ini flag is 1; when the saved default name is
        // already in the list, it is selected and the click handler runs for it.
        if(obriTro.Data.SysCache.iniParam.IniReadInt("AutoMenu",tmp.类型,0) == 1)
        {
            barAutoMenu.Strings.Add(tmp.名称);
            if(barAutoMenu.Strings.IndexOf(obriTro.Data.SysCache.iniParam.IniReadValue("AutoMenuDefault",tmp.类型,"")) >= 0)
            {
                barAutoMenu.ItemIndex = barAutoMenu.Strings.IndexOf(obriTro.Data.SysCache.iniParam.IniReadValue("AutoMenuDefault",tmp.类型,""));
                AutoMenu_ListItemClick(barAutoMenu, null);
            }

        }

    }

    obriTro.Data.DataCRUD.xyVipShowIcon = 0;
    return true;
}

public void bw_ProgressChanged(System.Object sender, System.ComponentModel.ProgressChangedEventArgs e)
{
    BackWorker bw = (BackWorker)sender;
    // The progress text pairs the percentage with the worker's current time in a Chinese date
    // format.
    bw.SetProgress(e.ProgressPercentage, "处理中：" + bw.CurrentTime.ToString("yyyy年MM月dd日 HH:mm"));
}

private void buildMenu_Click( System.Object  sender, System.EventArgs  e)
{
    // Only administrators reach DelSaleDataInfo; the ShowFullString2 results around it are
    // discarded.
    if(!obriTro.Data.DataUser.HasAdminPowerWithMsg())
        return ;
    ZalneNex.Utility.ChineseCalender.THQDate.ShowFullString2();
    obriTro.Data.DataCRUD.DelSaleDataInfo();
    ZalneNex.Utility.ChineseCalender.THQDate.ShowFullString2();
}

private void mnuDataExportInOut_Click( System.Object  sender, System.EventArgs  e)
{
    ZalneNex.Dev.Utility.dlgBackWorker frmWorker = new ZalneNex.Dev.Utility.dlgBackWorker();
    // Progress events from this dialog go to bw_ProgressChanged; the dialog result is not used.
    frmWorker.eProgressFunc += bw_ProgressChanged;
    frmWorker.Title = "更新销售月、日统计表";
    DialogResult Result;
    Result = frmWorker.ShowDialog();
    frmWorker = null;
}

private void mnuRecalcData_Click( System.Object  sender, System.EventArgs  e)
{
    obriTro.Data.DataCRUD.RecalcDataInfo();
}

private void mnuReportExpiration_Click( System.Object  sender, System.EventArgs  e)
{
    obriTro.Report.dlgGoodsExpiration.Show();
}
}

} //end of root namespace

namespace obriTro.Report
{

    /// <summary>
    /// 查询对话框
    /// </summary>
    public partial class dlgPosDetail_Query : DevExpress.XtraEditors.XtraForm
    {
    }
}

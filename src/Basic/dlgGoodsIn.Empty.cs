#region Using Directives

using obriTro.Temp;

#endregion
namespace obriTro.Basic
{
	public partial class dlgGoodsIn : dlgBaseAddEdit
	{
	}
}

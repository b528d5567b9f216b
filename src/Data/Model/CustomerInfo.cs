using ZalneNex.Data;
using ZalneNex.Utility;

namespace obriTro.Data.Model
{
/// <summary>
/// 供货商基本信息表
/// </summary>
/// <remarks></remarks>
public class CustomerInfo
{

/// <summary>
/// 自动编号
/// </summary>
/// <remarks></remarks>
public long ID;

/// <summary>
/// 供货商类型
/// </summary>
/// <remarks></remarks>
public string 类型 = "";

/// <summary>
/// 供货商名称
/// </summary>
/// <remarks></remarks>
public string 供货商 = "";


/// <summary>
/// 简拼
/// </summary>
/// <remarks></remarks>
public string 简拼 = "";

/// <summary>
/// 联系人
/// </summary>
/// <remarks></remarks>
public string 联系人 = "";

/// <summary>
/// 电话
/// </summary>
/// <remarks></remarks>
public string 电话 = "";
/// <summary>
/// 手机
/// </summary>
/// <remarks></remarks>
public string 手机 = "";
/// <summary>
/// 邮箱
/// </summary>
/// <remarks></remarks>
public string 邮箱 = "";
/// <summary>
/// 地址
/// </summary>
/// <remarks></remarks>
public string 地址 = "";
/// <summary>
/// QQ
/// </summary>
/// <remarks></remarks>
public string QQ = "";

/// <summary>
/// 开户行
/// </summary>
/// <remarks></remarks>
public string 开户行 = "";


/// <summary>
/// 户名
/// </summary>
/// <remarks></remarks>
public string 户名 = "";


/// <summary>
/// 账号
/// </summary>
/// <remarks></remarks>
public string 账号 = "";


/// <summary>
/// 备注
/// </summary>
/// <remarks></remarks>
public string 备注 = "";
}

}

/*
 * Holds one member record as public fields; the constructor sets each string field to an empty
 * string and both DateTime fields to the current local time. The numeric fields keep their default
 * of zero. Two properties present the long fields 状态 and 生日提醒 as enum values.
 */
using System;

namespace obriTro.Data.Model
{
    public class MemberInfo
    {
        public long ID;

        public DateTime 开卡日期;    

        public string 卡号;

        public string 姓名;

        public string 简拼;

        public string 电话;

        public DateTime 生日;

        public string 证件号码;

        public string 类型;

        public string 地址;

        public string 邮箱;

        public string QQ;

        public string 备注;

        public double 初始积分;

        public double 会员折扣;

        public double 积分;

        public long 生日提醒;

        public long 消费次数;

        public double 消费金额;

        public double 账户余额;

        public string 密码;

        public long 使用会员价;

        public long 使用折扣率;

        public long 状态;

        public MemberInfo()
        {
            卡号 = "";
            姓名 = "";
            简拼 = "";
            生日 = DateTime.Now;
            电话 = "";
            证件号码 = "";
            类型 = "";
            地址 = "";
            邮箱 = "";
            QQ = "";
            备注 = "";
            开卡日期 = DateTime.Now;
            密码 = "";
        }

        public MemberStatus Status
        {
            get { return (MemberStatus)this.状态; }

            // Setting casts the enum to int, which then widens into the long field; reading casts
            // the stored long straight back to the enum type.
            set { this.状态 = (int)value; }
        }
       
        public BirthdayInformType 生日提醒2 
        {
            get { return (BirthdayInformType)this.生日提醒; }
            
            set { this.生日提醒 = (int)value; }
        }
    }
}

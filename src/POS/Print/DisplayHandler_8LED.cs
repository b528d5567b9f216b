/*
 * Drives an 8-digit LED customer display through the base handler's connection: WriteData packs a
 * payment amount into a frame of three header bytes, the ASCII amount text and a carriage return,
 * then passes it to the byte-array WriteData overload. ChangeCommandType instead sends a
 * three-byte mode command straight to the serial control.
 */
using System;
using System.IO.Ports;

namespace obriTro.POS.Print
{
    /// <summary>
    /// [8位LED]客显的具体操作类
    /// </summary>
    public class DisplayHandler_8LED : DisplayHandler
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ctType">设备连接类型</param>
        /// <param name="strCom">设备连接描述</param>
        public DisplayHandler_8LED(CommType ctType, string strCom)
            : base(ctType, strCom)
        {

        }

        /// <summary>
        /// 写入显示内容
        /// </summary>
        /// <param name="args">[1]double指应收价格</param>
        /// <returns></returns>
        protected override bool WriteData(params object[] args)
        {
            //写入长度
            byte[] buffData;
            string strPay;

            // Only args[1] is read, and it must be a boxed double or the cast throws; args[0] is
            // not used here.
            strPay = ((double)args[1]).ToString(DefCommon.FORMAT_AMT_STR);

            // The frame is three header bytes, then the amount characters, then one terminator, so
            // a 5-character amount string gives a 9-byte frame.
            buffData = new byte[3 + strPay.Length + 1];

            //增加数据头
            buffData[0] = 0x1B;
            buffData[1] = 0x51;
            buffData[2] = 0x41;

            // The amount text starts right after the header at index 3 and fills every byte up to
            // the final one.
            System.Text.Encoding.ASCII.GetBytes(strPay).CopyTo(buffData, 3);

            //结束位
            buffData[buffData.Length - 1] = 0x0D;

            return WriteData(buffData);
        }

        /// <summary>
        /// 用于清屏，并输入显示信息
        /// 更改屏幕显示模式
        /// </summary>
        /// <param name="dcType">设备显示模式</param>
        /// <returns></returns>
        protected override bool ChangeCommandType(DisplayCommand dcType)
        {
            byte[] buffData;
            //命令长度为3
            buffData = new byte[3];
            //增加命令头
            buffData[0] = 0x1B;
            buffData[1] = 0x73;
            // The display mode is sent as its enum value cast to a single byte.
            buffData[2] = (byte)dcType;

            return m_serialControl.Write(buffData);
        }
    }
}

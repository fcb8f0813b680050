using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The keyboard's protocol class. It reaches the keyboard as the agent reaches the mice: 64-byte
/// reports through MacroControl.dll. A set command carries its data in pieces of 60 bytes:
/// byte 0 is 0x51 (set), byte 1 the command, byte 2 the piece index, byte 3 the piece count and
/// bytes 4 to 63 the piece. The keyboard echoes bytes 0 to 3 of every report; the next piece goes
/// out after the echo, or after TIME_OUT when none comes.
/// </summary>
public class Interface
{
    /// <summary>
    /// Effect of the current profile: the effect code, the record count, then the records.
    /// </summary>
    public const byte SET_EFFECT = 0x28;
    /// <summary>
    /// Multi static colours: R, G, B and brightness of each key or zone.
    /// </summary>
    public const byte SET_MULTI_STATIC = 0x2B;
    /// <summary>
    /// Effect groups: the group index, the column count, the effect of every key (column by
    /// column, 8 rows each), the record count, then the records of the groups.
    /// </summary>
    public const byte SET_EFFECT_GROUP = 0x2C;
    /// <summary>
    /// Bytes of one EffectModeData record as it is sent.
    /// </summary>
    public const int RECORD_LENGTH = 68;
    private const int PIECE_LENGTH = 60;

    private delegate void InterruptTransferDelegate_Read_CBfunc(IntPtr pByteIn, int nLength);

    [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr GetHidHandle(int iVid, int iPid, int iUsage, int iUsagePage);

    [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
    private static extern bool InterruptTransfer_Write(IntPtr hHid, byte[] byteOut, int nLength);

    [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
    private static extern void CloseHidHandle(IntPtr hHid);

    [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
    private static extern bool SetInterruptTransferReadEvent(IntPtr hHid, int nLength, [MarshalAs(UnmanagedType.FunctionPtr)] InterruptTransferDelegate_Read_CBfunc CallBackFun);

    private static Interface m_instance = null;
    private IntPtr m_handle = IntPtr.Zero;
    // Kept in a field so the delegate lives as long as the native side may call it.
    private InterruptTransferDelegate_Read_CBfunc m_readCallback;
    private readonly AutoResetEvent m_echo = new AutoResetEvent(false);
    private byte[] m_byteExpected = new byte[4];
    private readonly object m_lock = new object();

    public static Interface getInstance()
    {
        if (m_instance == null)
            m_instance = new Interface();
        return m_instance;
    }

    /// <summary>
    /// Sends the effect with the given code (Static 0 ... Rain Drop 9, Off 255) and all records
    /// of effectModeData, in their order.
    /// </summary>
    public bool setEffect(int iEffect, EffectModeData[] effectModeData)
    {
        List<byte> data = new List<byte>();
        data.Add(Convert.ToByte(iEffect));
        data.Add(Convert.ToByte(effectModeData.Length));
        foreach (EffectModeData record in effectModeData)
            data.AddRange(GetRecordBytes(record));
        return Send(SET_EFFECT, data.ToArray());
    }

    /// <summary>
    /// Sends the multi static colours of protocolInfo.multiColor.
    /// </summary>
    public bool setMultiStatic(ProtocolInfo protocolInfo)
    {
        return Send(SET_MULTI_STATIC, protocolInfo.multiColor.GetColorBytes());
    }

    /// <summary>
    /// Sends the group map of protocolInfo: which effect each key runs and the settings of every
    /// effect group.
    /// </summary>
    public bool setEffectGroup(ProtocolInfo protocolInfo)
    {
        GroupMap groupMap = protocolInfo.groupMap;
        int iColumns = groupMap.byteSelectEffect.GetLength(0);
        List<byte> data = new List<byte>();
        data.Add(Convert.ToByte(groupMap.iEffectGroupIndex));
        data.Add(Convert.ToByte(iColumns));
        for (int col = 0; col < iColumns; col++)
        {
            for (int row = 0; row < 8; row++)
                data.Add(groupMap.byteSelectEffect[col, row]);
        }
        data.Add(Convert.ToByte(groupMap.effectModeData.Length));
        foreach (EffectModeData record in groupMap.effectModeData)
            data.AddRange(GetRecordBytes(record));
        return Send(SET_EFFECT_GROUP, data.ToArray());
    }

    /// <summary>
    /// One record: effect, brightness, speed, speed index, direction, width, random colour,
    /// single/double, colour, background, colour levels 1 and 2, ext, stop count, 7 stop
    /// locations, 7 stop colours, then the colours of rows 1 to 6.
    /// </summary>
    private static byte[] GetRecordBytes(EffectModeData record)
    {
        List<byte> bytes = new List<byte>(RECORD_LENGTH)
        {
            record.byteSelectedEffect, record.byteLightness, record.byteSpeed, (byte)record.iSpeed,
            record.byteDirection, record.byteWidth, record.byteRandColor, record.byteSingleDouble,
            record.byteColorR, record.byteColorG, record.byteColorB,
            record.byteBackgroundR, record.byteBackgroundG, record.byteBackgroundB
        };
        bytes.AddRange(record.byteColorLevel1);
        bytes.AddRange(record.byteColorLevel2);
        bytes.Add(record.byteExt1);
        bytes.Add(record.byteSeparateCount);
        bytes.AddRange(record.byteSeparateLocation);
        foreach (byte b in record.byteSeparateColor)
            bytes.Add(b);
        bytes.AddRange(new byte[] {
            record.byteColorR_Row1, record.byteColorG_Row1, record.byteColorB_Row1,
            record.byteColorR_Row2, record.byteColorG_Row2, record.byteColorB_Row2,
            record.byteColorR_Row3, record.byteColorG_Row3, record.byteColorB_Row3,
            record.byteColorR_Row4, record.byteColorG_Row4, record.byteColorB_Row4,
            record.byteColorR_Row5, record.byteColorG_Row5, record.byteColorB_Row5,
            record.byteColorR_Row6, record.byteColorG_Row6, record.byteColorB_Row6 });
        return bytes.ToArray();
    }

    /// <summary>
    /// Writes data in pieces of 60 bytes, each after the echo of the one before.
    /// </summary>
    private bool Send(byte byteCommand, byte[] data)
    {
        lock (m_lock)
        {
            if (m_handle == IntPtr.Zero && !getHidHandle())
                return false;
            int iCount = (data.Length + PIECE_LENGTH - 1) / PIECE_LENGTH;
            for (int i = 0; i < iCount; i++)
            {
                byte[] byteOut = new byte[ProtocolDefine.PACKET_LENGTH];
                byteOut[0] = 0x51;
                byteOut[1] = byteCommand;
                byteOut[2] = Convert.ToByte(i);
                byteOut[3] = Convert.ToByte(iCount);
                Array.Copy(data, i * PIECE_LENGTH, byteOut, 4, Math.Min(PIECE_LENGTH, data.Length - i * PIECE_LENGTH));
                Array.Copy(byteOut, m_byteExpected, 4);
                m_echo.Reset();
                if (!InterruptTransfer_Write(m_handle, byteOut, ProtocolDefine.PACKET_LENGTH))
                    return false;
                if (!m_echo.WaitOne(ProtocolDefine.TIME_OUT))
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Opens the keyboard, again when it was open (after a firmware update it comes back as a
    /// new device). False when there is no keyboard.
    /// </summary>
    public bool getHidHandle()
    {
        lock (m_lock)
        {
            if (m_handle != IntPtr.Zero)
                CloseHidHandle(m_handle);
            m_handle = GetHidHandle(ProtocolDefine.VID, ProtocolDefine.PID, ProtocolDefine.USAGE, ProtocolDefine.USAGE_PAGE);
            if (m_handle == IntPtr.Zero || m_handle == new IntPtr(-1))
            {
                m_handle = IntPtr.Zero;
                return false;
            }
            m_readCallback = new InterruptTransferDelegate_Read_CBfunc(InterruptTransfer_Read_CBfunc);
            SetInterruptTransferReadEvent(m_handle, ProtocolDefine.PACKET_LENGTH, m_readCallback);
            return true;
        }
    }

    private void InterruptTransfer_Read_CBfunc(IntPtr pByteIn, int nLength)
    {
        byte[] byteIn = new byte[ProtocolDefine.PACKET_LENGTH];
        Marshal.Copy(pByteIn, byteIn, 0, Math.Min(nLength, ProtocolDefine.PACKET_LENGTH));
        if (byteIn[0] == m_byteExpected[0] && byteIn[1] == m_byteExpected[1] && byteIn[2] == m_byteExpected[2] && byteIn[3] == m_byteExpected[3])
            m_echo.Set();
    }
}

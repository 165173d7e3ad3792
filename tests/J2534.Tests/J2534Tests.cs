/*
 * Checks that the J2534 enums carry the driver's raw numbers and that the parameter and device
 * structs marshal to the exact byte layouts a native driver reads. Layout tests write structs into
 * unmanaged memory with StructureToPtr and read back 4-byte ints at fixed offsets.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using J2534;
using Xunit;

public class J2534Tests
{
    /// <summary>
    /// Enum.GetValues sorts values by unsigned magnitude, so every expected list below is written
    /// in ascending order.
    /// </summary>
    static uint[] Raw<T>() where T : struct, Enum => Enum.GetValues<T>().Select(v => Convert.ToUInt32(v)).ToArray();

    [Fact]
    public void ProtocolIdsAreTheDriversNumbers()
    {
        // Expected ids are 1 to 10, then 0x200, then 0x8000 to 0x8010 (17 values), 28 in all.
        var expected = Enumerable.Range(1, 10).Append(0x200).Concat(Enumerable.Range(0x8000, 17)).Select(i => (uint)i);
        Assert.Equal(expected, Raw<ProtocolID>());
    }

    [Fact]
    public void PinsAndVoltagesAreRawNumbers()
    {
        Assert.Equal(new uint[] { 0, 1, 3, 6, 9, 11, 12, 13, 14, 15 }, Raw<PinNumber>());
        // As unsigned values, 0xFFFFFFFE and 0xFFFFFFFF sort after 18000.
        Assert.Equal(new uint[] { 18000, 0xFFFFFFFE, 0xFFFFFFFF }, Raw<PinVoltage>());
    }

    [Fact]
    public void TxFlagsCombineByOr() =>
        Assert.Equal(0x140u, (uint)(TxFlag.ISO15765_FRAME_PAD | TxFlag.CAN_29BIT_ID));

    [Fact]
    public void RxStatusDecodesRawStatusWithTxFlagBits()
    {
        // The three flags together must cover exactly 0x109, with no extra bit.
        Assert.Equal(RxStatus.TX_MSG_TYPE | RxStatus.TX_INDICATION_SUCCESS | RxStatus.CAN_29BIT_ID, (RxStatus)0x109);
        // RxStatus reuses these TxFlag bit values, so the same masks test both sent and received
        // messages.
        Assert.Equal((uint)TxFlag.ISO15765_ADDR_TYPE, (uint)RxStatus.ISO15765_ADDR_TYPE);
        Assert.Equal((uint)TxFlag.CAN_29BIT_ID, (uint)RxStatus.CAN_29BIT_ID);
        Assert.Equal((uint)TxFlag.SW_CAN_HV_TX, (uint)RxStatus.SW_CAN_HV_TX);
    }

    [Fact]
    public void SConfigArrayMarshalsAsConfigList()
    {
        // Expected ids are 1, then 3 to 0x25, then 0x8001; 2 is absent.
        Assert.Equal(new[] { 1 }.Concat(Enumerable.Range(3, 0x23)).Append(0x8001).Select(i => (uint)i), Raw<ConfigParameter>());
        SConfig[] list = { new SConfig { Parameter = ConfigParameter.DATA_RATE, Value = 500000 }, new SConfig { Parameter = ConfigParameter.LOOPBACK, Value = 1 } };
        Assert.Equal(8, Marshal.SizeOf<SConfig>());
        IntPtr p = Marshal.AllocHGlobal(16);
        for (int i = 0; i < list.Length; i++)
            Marshal.StructureToPtr(list[i], p + i * 8, false);
        // Each 8-byte element holds its id and then its value, so the four ints read as 1, 500000,
        // 3, 1.
        Assert.Equal(new[] { 0x01, 500000, 0x03, 1 }, Enumerable.Range(0, 4).Select(i => Marshal.ReadInt32(p, i * 4)));
        Marshal.FreeHGlobal(p);
    }

    [Fact]
    public void SParamMarshalsAsThreeUints()
    {
        IntPtr p = Marshal.AllocHGlobal(12);
        Marshal.StructureToPtr(new SParam { Parameter = 1, Value = 2, Supported = 3 }, p, false);
        Assert.Equal(12, Marshal.SizeOf<SParam>());
        Assert.Equal(new[] { 1, 2, 3 }, Enumerable.Range(0, 3).Select(i => Marshal.ReadInt32(p, i * 4)));
        Marshal.FreeHGlobal(p);
    }

    [Fact]
    public void SDeviceHasNameBufferAheadOfSixUints()
    {
        // 184 bytes is a 160-byte name buffer followed by six 4-byte uints at offsets 160 to 180.
        Assert.Equal(184, Marshal.SizeOf<SDEVICE>());
        Assert.Equal(160, (int)Marshal.OffsetOf<SDEVICE>("DeviceAvailable"));
        Assert.Equal(180, (int)Marshal.OffsetOf<SDEVICE>("DeviceSignalStrength"));
    }
}

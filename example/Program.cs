using System;
using System.Runtime.InteropServices;
using J2534;

// An SCONFIG_LIST as a caller hands it to the driver, read back as the raw uints the driver sees.
SConfig[] list =
{
    new SConfig { Parameter = ConfigParameter.DATA_RATE, Value = 500000 },
    new SConfig { Parameter = ConfigParameter.LOOPBACK, Value = 0 },
};
int size = Marshal.SizeOf<SConfig>();
IntPtr p = Marshal.AllocHGlobal(size * list.Length);
for (int i = 0; i < list.Length; i++)
    Marshal.StructureToPtr(list[i], p + i * size, false);
for (int i = 0; i < list.Length; i++)
{
    uint parameter = (uint)Marshal.ReadInt32(p, i * size), value = (uint)Marshal.ReadInt32(p, i * size + 4);
    Console.WriteLine($"0x{parameter:X2} {(ConfigParameter)parameter} = {value}");
}
Marshal.FreeHGlobal(p);

TxFlag tx = TxFlag.ISO15765_FRAME_PAD | TxFlag.CAN_29BIT_ID;
Console.WriteLine($"TxFlags 0x{(uint)tx:X} = {tx}");
Console.WriteLine($"RxStatus 0x109 = {(RxStatus)0x109}");

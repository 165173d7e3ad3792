/*
 * Defines the numeric codes and plain data structs used with a J2534 pass-thru interface: protocol
 * IDs, connector pins and pin voltages, transmit and receive flags, configuration parameter IDs,
 * and parameter/value pairs. Every enum member has an explicit number, so changing one changes the
 * value that is passed on.
 */
using System;
using System.Runtime.InteropServices;


namespace J2534
{
    #region J2534 Structs and Enum definitions

    #region PINOUT

    /// <summary>
    /// Values fall into three ranges: 0x01 to 0x0A, the single 0x200, and a continuous run from
    /// 0x8000 to 0x8010.
    /// </summary>
    public enum ProtocolID : uint
    {
        J1850VPW = 0x01,
        J1850PWM = 0x02,
        ISO9141 = 0x03,
        ISO14230 = 0x04,
        CAN = 0x05,
        ISO15765 = 0x06,
        SCI_A_ENGINE = 0x07,
        SCI_A_TRANS = 0x08,
        SCI_B_ENGINE = 0x09,
        SCI_B_TRANS = 0x0A,
        ISO15765_LOGICAL = 0x200,
        J1850VPW_PS = 0x8000,
        J1850PWM_PS = 0x8001,
        ISO9141_PS = 0x8002,
        ISO14230_PS = 0x8003,
        CAN_PS = 0x8004,
        ISO15765_PS = 0x8005,
        J2610_PS = 0x8006,
        SW_ISO15765_PS = 0x8007,
        SW_CAN_PS = 0x8008,
        GM_UART_PS = 0x8009,
        UART_ECHO_BYTE_PS = 0x800A,
        HONDA_DIAGH_PS = 0x800B,
        J1939_PS = 0x800C,
        J1708_PS = 0x800D,
        TP2_0_PS = 0x800E,
        FT_CAN_PS = 0x800F,
        FT_ISO15765_PS = 0x8010,
    }
    /// <summary>
    /// Apart from AUX at zero, each value equals its pin number, for example PIN_11 = 0x0B = 11.
    /// </summary>
    public enum PinNumber : uint
    {
        AUX = 0x0,
        PIN_1 = 0x01,
        PIN_3 = 0x03,
        PIN_6 = 0x06,
        PIN_9 = 0x09,
        PIN_11 = 0x0B,
        PIN_12 = 0x0C,
        PIN_13 = 0x0D,
        PIN_14 = 0x0E,
        PIN_15 = 0x0F,
    }

    public enum PinVoltage : uint
    {
        FEPS_VOLTAGE = 18000,
        /// <summary>
        /// The two special values sit at the top of the uint range, with VOLTAGE_OFF equal to
        /// uint.MaxValue and SHORT_TO_GROUND one below it.
        /// </summary>
        SHORT_TO_GROUND = 0xFFFFFFFE,
        VOLTAGE_OFF = 0xFFFFFFFF
    }
    #endregion PINOUT

    #region J2534 PassThru MSG

    /// <summary>
    /// Three uints in declared order, twelve bytes in all.
    /// </summary>
    public struct SParam
    {
        public UInt32 Parameter;
        public UInt32 Value;
        public UInt32 Supported;
    }

    /// <summary>
    /// Members are single bits that combine with OR, for example ISO15765_FRAME_PAD | CAN_29BIT_ID
    /// gives 0x140.
    /// </summary>
    [Flags]
    public enum TxFlag : uint
    {
        NONE = 0,
        ISO15765_FRAME_PAD = 0x40,
        ISO15765_ADDR_TYPE = 0x80,
        CAN_29BIT_ID = 0x100,
        WAIT_P3_MIN_ONLY = 0x200,
        SCI_MODE = 0x400000,
        SCI_TX_VOLTAGE = 0x800000,
        SW_CAN_HV_TX = 0x400,
    }

    /// <summary>
    /// Unlike TxFlag this enum has no declared base type, so it is an int; a status of 0x09 reads
    /// as TX_MSG_TYPE | TX_INDICATION_SUCCESS.
    /// </summary>
    [Flags]
    public enum RxStatus
    {
        NONE = 0x0,
        TX_MSG_TYPE = 0x01,
        START_OF_MESSAGE = 0x02,
        RX_BREAK = 0x04,
        TX_INDICATION_SUCCESS = 0x08,
        ISO15765_PADDING_ERROR = 0x10,
        ERROR_INDICATION = 0x20,
        BUFFER_OVERFLOW = 0x40,
        ISO15765_ADDR_TYPE = 0x80,
        CAN_29BIT_ID = 0x100,
        TX_FAILED = 0x200,
        SW_CAN_HV_TX = 0x400,
        SW_CAN_HS_RX = 0x20000,
        /// <summary>
        /// This bit is lower than SW_CAN_HS_RX above it, so declaration order does not follow bit
        /// order.
        /// </summary>
        SW_CAN_HV_RX = 0x10000,
        SW_CAN_NS_RX = 0x40000,
    }

    public struct SDEVICE
    {
        /// <summary>
        /// Size = 160 reserves 160 bytes for the name even though only its first char is declared
        /// as a field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 160)]
        [System.Runtime.CompilerServices.UnsafeValueType]
        public struct DeviceNameBuffer
        {
            public char FixedElementField;
        }
        /// <summary>
        /// With sequential struct layout the 160-byte name comes first, then six uints, 184 bytes
        /// in total.
        /// </summary>
        private DeviceNameBuffer DeviceName;
        private uint DeviceAvailable;
        private uint DeviceDLLFWStatus;
        private uint DeviceConnectMedia;
        private uint DeviceConnectSpeed;
        private uint DeviceSignalQuality;
        private uint DeviceSignalStrength;
    }
    #endregion

    #region  J2534 PassThru CONFIG
    public enum ConfigParameter : uint
    {
        DATA_RATE = 0x01,
        LOOPBACK = 0x03,
        NODE_ADDRESS = 0x04,
        NETWORK_LINE = 0x05,
        P1_MIN = 0x06,
        P1_MAX = 0x07,
        P2_MIN = 0x08,
        P2_MAX = 0x09,
        P3_MIN = 0x0A,
        P3_MAX = 0x0B,
        P4_MIN = 0x0C,
        P4_MAX = 0x0D,
        W1 = 0x0E,
        W2 = 0x0F,
        W3 = 0x10,
        W4 = 0x11,
        W5 = 0x12,
        TIDLE = 0x13,
        TINIL = 0x14,
        TWUP = 0x15,
        PARITY = 0x16,
        BIT_SAMPLE_POINT = 0x17,
        SYNC_JUMP_WIDTH = 0x18,
        W0 = 0x19,
        T1_MAX = 0x1A,
        T2_MAX = 0x1B,
        T4_MAX = 0x1C,
        T5_MAX = 0x1D,
        ISO15765_BS = 0x1E,
        ISO15765_STMIN = 0x1F,
        DATA_BITS = 0x20,
        FIVE_BAUD_MOD = 0x21,
        BS_TX = 0x22,
        STMIN_TX = 0x23,
        T3_MAX = 0x24,
        ISO15765_WFT_MAX = 0x25,
        J1962_PINS = 0x8001,
    }
    /// <summary>
    /// The enum has a uint base, so each pair lays out as two uints, eight bytes.
    /// </summary>
    public struct SConfig
    {
        public ConfigParameter Parameter;
        public uint Value;
    }
    #endregion
    #endregion
}

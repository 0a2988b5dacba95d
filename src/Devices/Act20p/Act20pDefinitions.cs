/*
 * Holds the integer codes for each selectable setting as nested enums. Device classes cast these
 * codes to int for EnumEntry.Value and compare selections against them when deciding which
 * switches to turn on, so the numbers must stay stable once entries refer to them.
 */
namespace ACT20MExample.Devices.Act20p
{
    internal class Act20pDefinitions
    {
        public enum AlarmDelayAction
        {
            UponAlarmOn = 0,
            UponAlarmOnAndOff = 1
        }

        /// <summary>
        /// Codes 0 to 3 are read as a two-bit pattern on switches 3 and 4 by Act20PCmt60Rc, so
        /// reordering these values would change which switches a delay sets.
        /// </summary>
        public enum AlarmDelayTime
        {  
            Seconds_0 = 0,
            Seconds_2 = 1,
            Seconds_5 = 2,
            Seconds_10 = 3
        }

        public enum AlarmFunction
        {
            OverVoltage = 0,
            UnderVoltage = 1,
            Window = 2,
            WindowLatch = 3,
            UnderVoltageLatch = 4,
            OverVoltageLatch = 5
        }

        public enum AlarmHysteresis
        {
            Percent_5 = 0,
            Percent_10 = 1
        }

        public enum AlarmRelayAction
        {
            Energized = 0,
            DeEnergised = 1
        }

        public enum AlarmType
        {
            HighAlarm = 0,
            LowAlarm = 1
        }

        /// <summary>
        /// Switch indices of the sixteen-switch CMT/CML layout, as Act20pCmt10AoRc sets them by
        /// literal index.
        /// </summary>
        public enum DipSwitches
        {
            /// <summary>
            /// Act20PCmt60Rc uses these same index numbers as literals in ConfigurationChanged and
            /// SetDipSwitchConfiguration.
            /// </summary>
            Input_1 = 0,
            Input_2 = 1,
            MeasMethod_RMS_ARM = 2,
            AlarmDelayTimeA = 3,
            AlarmDelayTimeB = 4,
            MR_Monitoring = 5,
            OutputErrorAction = 6,
            TransferFunction = 7,
            Output_1 = 8,
            Output_2 = 9,
            Output_3 = 10,
            Output_4 = 11,
            AlarmRelayAction = 12,
            AlarmHysteresis = 13,
            AlarmType = 14
        }

        public enum Excitation
        {
            Voltage_10V = 0,
            Voltage_5V = 1
        }

        /// <summary>
        /// Current ranges take codes 0 to 8 and voltage ranges 9 to 15; Act20PCmt60Rc offers only
        /// codes 6, 7 and 8.
        /// </summary>
        public enum InputRange
        {
            Current_1A = 0,
            Current_5A = 1,
            Current_10A = 2,
            Current_20A = 3,
            Current_25A = 4,
            Current_30A = 5,
            Current_40A = 6,
            Current_50A = 7,
            Current_60A = 8,

            Volt_10mV = 9,
            Volt_20mV = 10,
            Volt_30mV = 11,
            Volt_50mV = 12,
            Volt_110VAcDc = 13,
            Volt_240VAcDc = 14,
            Volt_400VAcDc = 15
        }

        /// <summary>
        /// Act20PCmt60Rc offers only the first two codes.
        /// </summary>
        public enum MeasuringMethod
        {
            TrueRms = 0,
            ArithmeticAverage = 1,
            Four_Wire = 2,
            Six_Wire = 3
        }

        public enum OutputErrorAction
        {
            UpScale = 0,
            DownScale = 1
        }

        public enum OutputRange
        {
            Voltage_0_10V = 0,
            Voltage_2_10V = 1,
            Voltage_0_5V = 2,
            Voltage_1_5V = 3,
            Voltage_5_5V = 4,
            Voltage_10_10V = 5,
            Current_0_20mA = 6,
            Current_4_20mA = 7,
            Current_20_20mA = 8
        }

        public enum RelayFunction
        {
            TwoXCO = 0,
            OneXCO = 1
        }

        public enum Response
        {
            Filtered = 0,
            Fast = 1
        }

        public enum SignalType
        {
            Current = 0,
            Voltage = 1,
            CurrentLoop = 2
        }

        public enum TransferFunction
        {
            Normal = 0,
            Inverse = 1
        }
    }
}

/*
 * Holds named short codes that select registers, line frequency, attribute kind, sensor type and
 * power unit. Codes are distinct within each group but repeat across groups, so a value means
 * nothing without its group.
 */
namespace Thorlabs.TLPM_32.Interop {
    public class TLPMConstants {
        /// <summary>
        /// The 24 register codes use each of 0 through 23 once: Stb, Sre, Esb and Ese take 0 to 3,
        /// and each family then holds five consecutive codes in the order Cond, Event, Enab, Ptr,
        /// Ntr, e.g. Oper 4 to 8.
        /// </summary>
        public const short RegSre = 1;
        public const short RegEse = 3;
        public const short RegMeasEnab = 16;
        public const short RegMeasPtr = 17;
        public const short RegMeasNtr = 18;
        public const short RegOperEnab = 6;
        public const short RegOperPtr = 7;
        public const short RegOperNtr = 8;
        public const short RegQuesEnab = 11;
        public const short RegQuesPtr = 12;
        public const short RegQuesNtr = 13;
        public const short RegAuxEnab = 21;
        public const short RegAuxPtr = 22;
        public const short RegAuxNtr = 23;
        public const short RegStb = 0;
        public const short RegEsb = 2;
        public const short RegMeasCond = 14;
        public const short RegMeasEvent = 15;
        public const short RegOperCond = 4;
        public const short RegOperEvent = 5;
        public const short RegQuesCond = 9;
        public const short RegQuesEvent = 10;
        public const short RegAuxCond = 19;
        public const short RegAuxEvent = 20;
        /// <summary>
        /// Each value equals the number in its name.
        /// </summary>
        public const short LineFreq50 = 50;
        public const short LineFreq60 = 60;
        public const short AttrSetVal = 0;
        public const short AttrMinVal = 1;
        public const short AttrMaxVal = 2;
        public const short AttrDfltVal = 3;
        /// <summary>
        /// Sensor types start at 1, unlike the other non-register groups, which start at 0.
        /// </summary>
        public const short SensorTypePdSingle = 1;
        public const short SensorTypeThermo = 2;
        public const short SensorTypePyro = 3;
        public const short PowerUnitWatt = 0;
        public const short PowerUnitDbm = 1;
    }
}

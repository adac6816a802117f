/*
 * Declares packed integer codes, bit masks and plain field classes for coin and note acceptors,
 * dispensers, escrow, cashless readers, printers, meters and interface boards, plus static methods
 * that hand calls on to Module1. Every static method except StringToCharStar calls into Module1,
 * and most pass their arguments in the same order and return its int reply unchanged. The text
 * methods work on zero-terminated byte buffers: StringToCharStar fills a caller-owned buffer from
 * a managed string, while the barcode, caption and consistency methods copy a returned byte
 * pointer into a managed string. The nested classes hold only public fields, and two of their
 * constructors pre-fill fixed-size arrays. Device, event and status values are built by adding or
 * OR-ing the constants here, so callers split them again with the matching masks.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// Acts only as a container: its members are nested classes, constants or static methods, so no
/// instance of it carries state.
/// </summary>
public class WelleDor {
    /// <summary>
    /// Holds the settings and running totals for one coin type of an acceptor; it has no behaviour
    /// of its own, and every field starts at zero or null.
    /// </summary>
    public class AcceptorCoin {
        public int Value;/* Coin value in smallest denominations */
        public int Inhibit;/* TRUE if coin inhibited */
        public int Count;/* Count of coins */
        public int Path;/* Channel for sorted coin */
        public int PathCount;/* Count of this coin on path */
        public int PathSwitchLevel;/* Level at which path switches */
        public Byte DefaultPath;/* Default routing path */
        public Byte FutureExpansion;/* Spare to ensure alignment */
        public Byte HeldInEscrow;/* Payout coin held in escrow */
        public Byte FutureExpansion2;/* Further spare for alignment */
        public String CoinName;/* Represents coin on fascia */
    }

    /// <summary>
    /// Describes one acceptor unit together with its per-coin table; a new instance already has all
    /// MAX_ACCEPTOR_COINS coin entries in place.
    /// </summary>
    public class AcceptorBlock {
        public int Unit;/* Internal unit */
        public int Status;/* Status of unit */
        public int NoOfCoins;/* Count of coins */
        public int InterfaceNumber;/* One of our interfaces */
        public int UnitAddress;/* Slave address */
        public int DefaultPath;/* Active channel */
        public int Unused;/* Unused value */
        public int BarcodesStacked;/* Number of barcodes accepted */
        public String Currency;/* Escrow currency */
        /// <summary>
        /// Sized by MAX_ACCEPTOR_COINS, so valid indexes are 0 to 255; an index of 256 or more
        /// throws IndexOutOfRangeException.
        /// </summary>
        public AcceptorCoin[] Coin = new AcceptorCoin[MAX_ACCEPTOR_COINS];
        public int SerialNumber;/* Unit identity */
        public String Description;/* Readable identity */
        public int EscrowBarcodeHere;/* Value at bar code in progress */

        /// <summary>
        /// Gives every slot its own AcceptorCoin so code can write Coin[i].Value at once; without
        /// this the array of references would hold nulls and the first field access would throw
        /// NullReferenceException.
        /// </summary>
        public AcceptorBlock() {
            int i = 0;
            // The bound is the same constant that sized the array, so the loop touches each slot
            // once and never runs past the end.
            while (i < MAX_ACCEPTOR_COINS) {
                Coin[i] = new AcceptorCoin();
                i = i + 1;
            }
        }
    }

    /// <summary>
    /// Describes one dispenser unit; it holds no array, so a new instance needs no constructor work
    /// and every field starts at zero or null.
    /// </summary>
    public class DispenserBlock {
        public int Unit;/* Internal unit */
        public int Status;/* Flag-coded status */
        public int InterfaceNumber;/* One of our interfaces */
        public int UnitAddress;/* Slave address */
        public int Value;/* Accurate value to dispense */
        public int Count;/* Count or quantity to dispense */
        public int Inhibit;/* Configured levels */
        public int NotesToDump;/* Mostly a note recycler thing */
        public int CoinCount;/* Mostly a coin hopper thing */
        public int CoinCountStatus;/* Status of floats etc */
        public int SerialNumber;/* Served by HID interface */
        public String Description;/* Readable identity */
    }

    /// <summary>
    /// One logged event record of four plain ints; nothing here checks their ranges.
    /// </summary>
    public class LoggedEventBlock {
        public int EventTime;/* Logged on the timer tick */
        public int EventType;/* From the control.h list */
        public int EventNumber;/* Optional data */
        public int Information;/* For certain events */
    }

    /// <summary>
    /// Holds a raw event next to parts taken from it. For an event value built as below, a bitwise
    /// AND with EVENT_CODE_MASK keeps the low six bits and one with UNIT_TYPE_MASK keeps the rest;
    /// for 226 these give 34 and 192.
    /// </summary>
    public class EventDetailBlock {
        public int EventCode;/* Plucked from the event */
        public int RawEvent;/* Event in internal format */
        public int DispenserEvent;/* Flag to say if that type */
        public int Index;/* To access processed status */
    }

    /// <summary>
    /// Carries ticket text already formatted as strings, so amounts, date and time arrive here as
    /// display text rather than as numbers to compute with.
    /// </summary>
    public class TicketDescription {
        public int TicketType;/* Refunds, Warnings etc */
        public String BarcodeData;/* HRI version of barcode */
        public String AmountInWords;/* Some level of user friendly */
        public String AmountAsNumber;/* Prob money plus pence */
        public String MachineIdentity;/* Error & audit tracking */
        public String DatePrinted;/* Dated */
        public String TimePrinted;/* Timed - downloads etc */
    }

    /// <summary>
    /// State of one note held in escrow; each EscrowControlBlock owns MAX_ESCROW of these.
    /// </summary>
    public class EscrowNoteDetails {
        public int Value;/* Note value from acceptor type */
        public int NoteNumber;/* Of this note in current sweep */
        public int Location;/* Transported where? */
        public int Status;/* Unit, user, condition */
    }

    /// <summary>
    /// Escrow state for one acceptor with a fixed table of note slots; the table always has 64
    /// entries, whatever NoInEscrow holds.
    /// </summary>
    public class EscrowControlBlock {
        public int EscrowVersion;/* For later development */
        public int State;/* Unlocks available options */
        public int Result;/* Last escrow activity */
        public int TotalValue;/* Current held in escrow */
        public int ValueReturned;/* In the last return */
        public int AcceptorNo;/* Escrow with this machine */
        public int NoInEscrow;/* Notes held at the moment */
        /// <summary>
        /// Valid indexes are 0 to 63; the array never grows, so more than MAX_ESCROW notes cannot
        /// be recorded in it.
        /// </summary>
        public EscrowNoteDetails[] EscrowNote = new EscrowNoteDetails[MAX_ESCROW];

        /// <summary>
        /// Like the AcceptorBlock constructor, this gives every slot its own EscrowNoteDetails so
        /// none is null when first read.
        /// </summary>
        public EscrowControlBlock() {
            int i = 0;
            while (i < MAX_ESCROW) {
                EscrowNote[i] = new EscrowNoteDetails();
                i = i + 1;
            }
        }
    }

    /// <summary>
    /// Details of one cashless reader: identity, running totals and the fields of the current
    /// credit request, all plain values with no checks.
    /// </summary>
    public class CashlessControlBlock {
        public int CashlessType;/* Which unit type */
        public String Description;/* Readable identity */
        public int SerialNumber;/* Of this device */
        public int TotalAcquisitions;/* How many cards seen */
        public int TotalCredit;/* Total amount requested */
        public int CurrentState;/* Single credit machine */
        public int StateDetails;/* When state is an error */
        public int CreditValue;/* Of single request */
        public String ReferenceData;/* Card/t id/wallet */
        public int TotalPaid;/* To this card */
        public int MaximumPay;/* Today by this card */
        public int Spare1;
        public int Spare2;
    }

    /// <summary>
    /// Capability and status summary for one interface board; every field is a plain int.
    /// </summary>
    public class InterfaceDevice {
        public int DeviceType;/* Compact integer */
        public int CurrentStatus;/* Good, bad, busy */
        public int NoOfInputs;/* Including status */
        public int NoOfLoggedInputs;/* Digital bit type */
        public int NoOfOutputs;/* Digital bit type */
        public int PWMCapable;/* Analog outputs */
        public int BatteryPerCent;/* Actually expected */
    }

    /// <summary>
    /// In hex this is 0xF0000000, the top four bits. With DISPENSER_MASK (0x0FFF0000) and
    /// ACCEPTOR_MASK (0x0000FFFF) it splits a 32-bit status word into three fields that do not
    /// overlap and together cover every bit.
    /// </summary>
    public const int SYSTEM_MASK = -268435456;

    /// <summary>
    /// Equals int.MinValue, 0x80000000, the sign bit inside SYSTEM_MASK. A word with this bit set
    /// is negative, so test it with a bitwise AND rather than by comparing against zero.
    /// </summary>
    public const int INTERFACE_FAILED = -2147483648;

    public const int DISPENSER_MASK = 268369920;

    public const int ACCEPTOR_MASK = 65535;

    /// <summary>
    /// The ACCEPTOR_ flags that follow are single bits within the low byte, so they sit inside
    /// ACCEPTOR_MASK, combine with OR and are tested with AND.
    /// </summary>
    public const int ACCEPTOR_DEAD = 1;

    public const int ACCEPTOR_DISABLED = 4;

    public const int ACCEPTOR_INHIBIT = 8;

    public const int ACCEPTOR_FRAUD = 16;

    public const int ACCEPTOR_BUSY = 32;

    public const int ACCEPTOR_FAULT = 64;

    public const int ACCEPTOR_NO_KEY = 128;

    /// <summary>
    /// Sizes AcceptorBlock.Coin; changing it changes how many coin entries every new AcceptorBlock
    /// allocates.
    /// </summary>
    public const int MAX_ACCEPTOR_COINS = 256;

    public const int MAX_DISPENSERS = 16;

    public const int DISPENSER_COIN_NONE = 0;

    public const int DISPENSER_COIN_LOW = 1;

    public const int DISPENSER_COIN_MID = 2;

    public const int DISPENSER_COIN_HIGH = 3;

    /// <summary>
    /// Both values are negative, while every dispenser code from DISPENSER_REASSIGN_VALUE on is 100
    /// or more, so the two groups cannot be confused.
    /// </summary>
    public const int DISPENSER_ACCURATE = -1;

    public const int DISPENSER_ACCURATE_FULL = -2;

    /// <summary>
    /// Each present-tense name is followed by its past-tense partner one higher: 100 then 101, 110
    /// then 111, and the dump group runs 120, 121, 122.
    /// </summary>
    public const int DISPENSER_REASSIGN_VALUE = 100;

    public const int DISPENSER_VALUE_REASSIGNED = 101;

    public const int DISPENSER_UPDATE_COUNT = 110;

    public const int DISPENSER_COUNT_UPDATED = 111;

    public const int DISPENSER_CASHBOX_DUMP = 120;

    public const int DISPENSER_PARTIAL_DUMP = 121;

    public const int DISPENSER_DUMP_FINISHED = 122;

    public const int DISPENSER_RESET_STATUS = 200;

    /// <summary>
    /// Top byte, 0xFF000000, of a device code. The generic values below put 1 or 2 in its low
    /// nibble and 0 for coin, 1 for note or 2 for card in its high nibble, so DP_NOTE_ACCEPT_DEVICE
    /// is 0x12000000 and DP_COIN_PAYOUT_DEVICE is 0x01000000.
    /// </summary>
    public const int DP_GENERIC_MASK = -16777216;

    public const int DP_COIN_ACCEPT_DEVICE = 33554432;

    public const int DP_NOTE_ACCEPT_DEVICE = 301989888;

    public const int DP_CARD_ACCEPT_DEVICE = 570425344;

    public const int DP_COIN_PAYOUT_DEVICE = 16777216;

    public const int DP_NOTE_PAYOUT_DEVICE = 285212672;

    public const int DP_CARD_PAYOUT_DEVICE = 553648128;

    /// <summary>
    /// Second byte, 0x00FF0000. Each interface code is its number shifted left 16 bits, so
    /// DP_CCTALK_INTERFACE is 2 × 65536 = 131072 and DP_CLS_INTERFACE is 15 × 65536 = 983040.
    /// </summary>
    public const int DP_INTERFACE_MASK = 16711680;

    /// <summary>
    /// Zero in the interface byte; DP_CLS below carries this value there.
    /// </summary>
    public const int DP_INTERFACE_UNIT = 0;

    public const int DP_ONBOARD_PARALLEL_INTERFACE = 65536;

    public const int DP_CCTALK_INTERFACE = 131072;

    public const int DP_SSP_INTERFACE = 196608;

    public const int DP_HII_INTERFACE = 262144;

    public const int DP_ARDAC_INTERFACE = 327680;

    public const int DP_JCM_INTERFACE = 393216;

    public const int DP_GPT_INTERFACE = 458752;

    public const int DP_MDB_INTERFACE = 524288;

    /// <summary>
    /// Refers to DP_MDB_INTERFACE rather than a literal, so both names always share 524288 and a
    /// decoded interface byte cannot tell them apart.
    /// </summary>
    public const int DP_MDB_LEVEL_3_INTERFACE = DP_MDB_INTERFACE;

    public const int DP_MDB_LEVEL_2_INTERFACE = 589824;

    public const int DP_F56_INTERFACE = 655360;

    public const int DP_CCNET_INTERFACE = 720896;

    public const int DP_TFLEX_INTERFACE = 786432;

    public const int DP_EBDS_INTERFACE = 851968;

    public const int DP_DLL_INTERFACE = 917504;

    public const int DP_CLS_INTERFACE = 983040;

    /// <summary>
    /// Built as generic type + interface + manufacturer + model: 0x12000000 + 0x00060000 gives
    /// 302383104, a note acceptor on DP_JCM_INTERFACE with manufacturer and model bytes zero.
    /// DP_ID003_BOX uses top byte 0x11 instead and adds 2.
    /// </summary>
    public const int DP_ID003_NOTE = 302383104;

    public const int DP_ID003_RECYCLER = 302383106;

    public const int DP_ID003_BOX = 285605890;

    /// <summary>
    /// Coin acceptor type 33554432 plus DP_MDB_LEVEL_2_INTERFACE 589824 gives 34144256; the level 3
    /// code below uses 524288 instead and so equals 34078720.
    /// </summary>
    public const int DP_MDB_LEVEL_2 = 34144256;

    public const int DP_MDB_LEVEL_3 = 34078720;

    public const int DP_MDB_LEVEL_2_TUBE = 17367040;

    public const int DP_MDB_TYPE_3_PAYOUT = 17301504;

    public const int DP_MDB_BILL = 302514176;

    public const int DP_MDB_DISPENSER = 285736961;

    /// <summary>
    /// Decodes as 0x010200FF: coin payout type, ccTalk interface, manufacturer byte 0 and model
    /// byte 255.
    /// </summary>
    public const int DP_CC_GHOST_HOPPER = 16908543;

    /// <summary>
    /// Third byte, 0x0000FF00. Each manufacturer code is its number times 256, so DP_MANU_COINCO is
    /// 9 × 256 = 2304 and DP_MANU_AES is 17 × 256 = 4352.
    /// </summary>
    public const int DP_MANUFACTURER_MASK = 65280;

    public const int DP_MANU_UNKNOWN = 0;

    public const int DP_MANU_MONEY_CONTROLS = 256;

    public const int DP_MANU_INNOVATIVE_TECH = 512;

    public const int DP_MANU_MARS_ELECTRONICS = 768;

    public const int DP_MANU_AZKOYEN = 1024;

    public const int DP_MANU_NRI = 1280;

    public const int DP_MANU_ICT = 1536;

    public const int DP_MANU_JCM = 1792;

    public const int DP_MANU_GPT = 2048;

    public const int DP_MANU_COINCO = 2304;

    public const int DP_MANU_ASAHI_SEIKO = 2560;

    public const int DP_MANU_ASTROSYSTEMS = 2816;

    public const int DP_MANU_MERKUR = 3072;

    public const int DP_MANU_FUJITSU = 3328;

    public const int DP_MANU_CASHCODE = 3584;

    public const int DP_MANU_MFS = 3840;

    public const int DP_MANU_TELEQUIP = 4096;

    public const int DP_MANU_AES = 4352;

    /// <summary>
    /// Low byte, 0xFF, which numbers a model within one generic type, interface and manufacturer,
    /// allowing up to 256 models per combination.
    /// </summary>
    public const int DP_SPECIFIC_DEVICE_MASK = 255;

    /// <summary>
    /// Worked decode: 16908545 is 0x01020101, that is 16777216 (DP_COIN_PAYOUT_DEVICE) + 131072
    /// (DP_CCTALK_INTERFACE) + 256 (DP_MANU_MONEY_CONTROLS) + 1. The entries that follow in this
    /// family change only the low byte.
    /// </summary>
    public const int DP_MCL_SCH2 = 16908545;

    public const int DP_MCL_SUH1 = 16908546;

    public const int DP_MCL_SCH3A = 16908547;

    public const int DP_MCL_SCH3 = 16908548;

    public const int DP_MCL_SUH5 = 16908549;

    public const int DP_MCL_SCH5 = 16908550;

    public const int DP_MCL_BCR_HOPPER = 16908551;

    public const int DP_MCL_CR100_HOPPER = 16908552;

    public const int DP_MCL_NR2_HOPPER = 16908554;

    /// <summary>
    /// Same interface and manufacturer but the acceptor type: 33554432 + 131072 + 256 + 2 =
    /// 33685762, or 0x02020102.
    /// </summary>
    public const int DP_MCL_SR3 = 33685762;

    public const int DP_MCL_SR5 = 33685763;

    public const int DP_MCL_CONDOR = 33685766;

    public const int DP_MCL_BCR = 33685767;

    public const int DP_MCL_CR100 = 33685768;

    public const int DP_MCL_BCS = 33685769;

    public const int DP_MCL_NR2 = 33685770;

    /// <summary>
    /// Note acceptor type with the same interface and manufacturer bytes: 301989888 + 131072 + 256
    /// + 5 = 302121221.
    /// </summary>
    public const int DP_MCL_LUMINA = 302121221;

    public const int DP_MCL_7200 = 302121222;

    public const int DP_MCL_ARDAC_ELITE = 302121223;

    public const int DP_MCL_WACS = 302317825;

    public const int DP_MCL_ARDAC = 302383361;

    /// <summary>
    /// 33554432 + 524288 + 2304 = 34081024: coin acceptor, MDB interface, DP_MANU_COINCO, model
    /// byte 0; the next two add 1 and 2.
    /// </summary>
    public const int DP_COINCO_MDB = 34081024;

    public const int DP_COINCO_VORTEX = 34081025;

    public const int DP_COINCO_GLOBAL = 34081026;

    public const int DP_COINCO_MDB_BILL = 302516480;

    public const int DP_COINCO_BILLPRO = 302516481;

    public const int DP_AZK_HOPPER = 16909312;

    public const int DP_AZK_HOPPER_U = 16909313;

    public const int DP_AZK_HOPPER_UPL = 16909314;

    public const int DP_AZK_MDB = 34079744;

    public const int DP_AZK_A6 = 33686528;

    public const int DP_AZK_X6 = 33686529;

    public const int DP_MARS_CASHFLOW_126 = 33817345;

    public const int DP_MARS_CASHFLOW_9500 = 33817346;

    public const int DP_MARS_MDB = 34079488;

    public const int DP_MARS_CASHFLOW_690 = 34079489;

    public const int DP_INNOV_NV4 = 302121476;

    public const int DP_INNOV_NV7 = 302121479;

    public const int DP_INNOV_NV8 = 302121480;

    public const int DP_INNOV_NV9 = 302121481;

    public const int DP_INNOV_NV10 = 302121482;

    public const int DP_INNOV_NV200 = 302121483;

    public const int DP_SHOPPER_ACCEPT = 33686028;

    public const int DP_INNOV_NV200_NOTE = 285344257;

    public const int DP_INNOV_NV11 = 302121474;

    public const int DP_INNOV_NV11_RC = 285344258;

    public const int DP_SHOPPER_TOTAL = 16908803;

    public const int DP_SHOPPER = 16908804;

    /// <summary>
    /// 301989888 + 196608 + 512 + 1 = 302187009: note acceptor, DP_SSP_INTERFACE,
    /// DP_MANU_INNOVATIVE_TECH, model 1.
    /// </summary>
    public const int DP_SSP_NOTE = 302187009;

    public const int DP_SSP_RECYCLER = 302187010;

    /// <summary>
    /// 16777216 + 786432 + 4096 + 1 = 17567745: coin payout, DP_TFLEX_INTERFACE, DP_MANU_TELEQUIP,
    /// model 1.
    /// </summary>
    public const int DP_TFLEX_TUBE = 17567745;

    public const int DP_CX25_TUBE = 17567746;

    /// <summary>
    /// 33554432 + 4096 + 1 = 33558529, so its interface byte is zero; DP_CLS_HOPPER uses the payout
    /// type and adds DP_CLS_INTERFACE, giving 16777216 + 983040 + 4096 + 1 = 17764353.
    /// </summary>
    public const int DP_CLS = 33558529;

    public const int DP_CLS_HOPPER = 17764353;

    public const int DP_MEIBNR = 302908161;

    /// <summary>
    /// 301989888 + 851968 + 768 + 1 = 302842625: note acceptor, DP_EBDS_INTERFACE,
    /// DP_MANU_MARS_ELECTRONICS, model 1.
    /// </summary>
    public const int DP_EBDS_NOTE = 302842625;

    public const int DP_EBDS_RECYCLER = 302842626;

    public const int DP_EBDS_ROLL = 286065409;

    public const int DP_EBDS_BOX = 286065409;

    public const int DP_MARS_SC_ADVANCE = 302842627;

    public const int DP_MARS_SCR_ADVANCE = 302842628;

    public const int DP_MEIBNR_RECYCLER = 286130945;

    public const int DP_MEIBNR_LOADER = 286130946;

    public const int DP_NRI_G40 = 33686785;

    public const int DP_NRI_PELICANO = 33686786;

    public const int DP_NRI_EAGLE = 33686787;

    public const int DP_NRI_CURRENZA_H2 = 16909569;

    public const int DP_ICT_U85 = 302122497;

    public const int DP_ICT_BR2300 = 302122498;

    public const int DP_ICT_BR2300_RC = 285345282;

    public const int DP_AST_GBA = 302123777;

    public const int DP_JCM_CC_EBA = 302122752;

    public const int DP_JCM_CC_WBA = 302122753;

    public const int DP_JCM_VEGA = 302122754;

    public const int DP_JCM_VEGA_RC = 285345538;

    public const int DP_JCM_NOTE = 302384896;

    public const int DP_GPT_NOTE = 302450688;

    public const int DP_AS_WH2 = 16910848;

    public const int DP_MERKUR_100 = 302124033;

    public const int DP_MERKUR_100_PAY = 285346817;

    /// <summary>
    /// 285212672 + 655360 + 3328 + 6 = 285871366: note payout, DP_F56_INTERFACE, DP_MANU_FUJITSU,
    /// model 6.
    /// </summary>
    public const int DP_FUJITSU_F56 = 285871366;

    public const int DP_FUJITSU_F53 = 285871363;

    public const int DP_FUJITSU_F400 = 285871364;

    public const int DP_CDM_4000 = 285871873;

    /// <summary>
    /// 301989888 + 720896 + 3584 + 1 = 302714369: note acceptor, DP_CCNET_INTERFACE,
    /// DP_MANU_CASHCODE, model 1; DP_CC_CASSETTE swaps in the note payout type.
    /// </summary>
    public const int DP_CC_RECYCLER = 302714369;

    public const int DP_CC_ACCEPTOR = 302714370;

    public const int DP_CC_CASSETTE = 285937153;

    public const int DP_CASHLESS_HUB = 16912641;

    /// <summary>
    /// PAY_ONGOING and PAY_FINISHED are the only non-negative pay codes; the twelve others run from
    /// -1 to -12, so a test for a value below zero separates them.
    /// </summary>
    public const int PAY_ONGOING = 0;

    public const int PAY_FINISHED = 1;

    public const int PAY_EMPTY = -1;

    public const int PAY_JAMMED = -2;

    public const int PAY_US = -3;

    public const int PAY_FRAUD = -4;

    public const int PAY_FAILED_BLOCKED = -5;

    public const int PAY_NO_HOPPER = -6;

    public const int PAY_INHIBITED = -7;

    public const int PAY_SECURITY_FAIL = -8;

    public const int PAY_HOPPER_RESET = -9;

    public const int PAY_NOT_EXACT = -10;

    public const int PAY_GHOST = -11;

    public const int PAY_NO_KEY = -12;

    public const int EVT_POWER_ON = 0;

    public const int EVT_POWER_OFF = 1;

    public const int EVT_QUEUE_OVERFLOW = 2;

    public const int EVT_QUEUE_RECOVERED = 3;

    public const int EVT_SYSTEM_RESET = 4;

    public const int EVT_SWITCH_OPEN = 5;

    public const int EVT_SWITCH_CLOSED = 6;

    public const int EVT_SYSTEM_INIT = 7;

    public const int EVT_NULL = 8;

    /// <summary>
    /// DES_UNLOCKED and DES_MATCH are 0 and 1; the four other DES_ codes are negative, from -1 to
    /// -4.
    /// </summary>
    public const int DES_UNLOCKED = 0;

    public const int DES_MATCH = 1;

    public const int DES_NOT = -1;

    public const int DES_WRONG = -2;

    public const int DES_CHECKING = -3;

    public const int DES_APPLYING = -4;

    /// <summary>
    /// 63 is 0x3F and -64 is its bitwise complement, so every event value splits into a six-bit
    /// code and a unit-type part with nothing left over. For 226, 226 &amp; 63 is 34 and 226 &amp;
    /// -64 is 192.
    /// </summary>
    public const int EVENT_CODE_MASK = 63;

    public const int UNIT_TYPE_MASK = -64;

    /// <summary>
    /// Lies inside EVENT_CODE_MASK. The plain codes below go no higher than 17 and the fault
    /// reasons no higher than 4, so adding 32 never carries into the unit-type bits.
    /// </summary>
    public const int FAULT_BIT = 32;

    /// <summary>
    /// Unit types are multiples of 64 and so sit wholly in UNIT_TYPE_MASK. COIN_EVENT, 192, has
    /// both the 64 and 128 bits set, so a bit test for 64 or 128 alone also matches coin events,
    /// while an equality test on the masked value does not.
    /// </summary>
    public const int COIN_DISPENSER_EVENT = 64;

    public const int NOTE_DISPENSER_EVENT = 128;

    public const int COIN_EVENT = 192;

    public const int NOTE_EVENT = 256;

    /// <summary>
    /// Codes 0 to 17, each below FAULT_BIT, so they stay in the low five bits of the event code.
    /// </summary>
    public const int EVENT_OK = 0;

    public const int EVENT_BUSY = 1;

    public const int REJECTED = 2;

    public const int INHIBITED = 3;

    public const int MISREAD = 4;

    public const int FRAUD = 5;

    public const int JAM = 6;

    public const int JAM_FIXED = 7;

    public const int RETURN = 8;

    public const int OUTPUT_PROBLEM = 9;

    public const int OUTPUT_FIXED = 10;

    public const int INTERNAL_PROBLEM = 11;

    public const int UNKNOWN = 12;

    public const int DISPENSE_UPDATE = 13;

    public const int UNRECOGNISED = 14;

    public const int DISPENSE_PENDING = 15;

    public const int INPUT_STOPPED = 16;

    public const int INPUT_STARTED = 17;

    /// <summary>
    /// Fault reasons 0 to 4, combined only with FAULT_BIT in the IMHEI_ values below.
    /// </summary>
    public const int NOW_OK = 0;

    public const int REPORTED_FAULT = 1;

    public const int UNIT_TIMEOUT = 2;

    public const int UNIT_RESET = 3;

    public const int SELF_TEST_REFUSED = 4;

    /// <summary>
    /// System events carry a unit type of zero, so their whole value lies within EVENT_CODE_MASK;
    /// IMHEI_OVERFLOW at 31 is the largest, just below FAULT_BIT.
    /// </summary>
    public const int IMHEI_NULL = 0;

    public const int IMHEI_INTERFACE_START = 1;

    public const int IMHEI_APPLICATION_START = 2;

    public const int IMHEI_APPLICATION_EXIT = 3;

    public const int IMHEI_OVERFLOW = 31;

    /// <summary>
    /// Worked: 192 + 32 + 0 = 224; the next four coin fault codes are 225 to 228.
    /// </summary>
    public const int IMHEI_COIN_NOW_OK = COIN_EVENT + FAULT_BIT + NOW_OK;

    public const int IMHEI_COIN_UNIT_REPORTED_FAULT = COIN_EVENT + FAULT_BIT + REPORTED_FAULT;

    public const int IMHEI_COIN_UNIT_TIMEOUT = COIN_EVENT + FAULT_BIT + UNIT_TIMEOUT;

    public const int IMHEI_COIN_UNIT_RESET = COIN_EVENT + FAULT_BIT + UNIT_RESET;

    public const int IMHEI_COIN_SELF_TEST_REFUSED = COIN_EVENT + FAULT_BIT + SELF_TEST_REFUSED;

    /// <summary>
    /// Coin events that are not faults omit FAULT_BIT: 192 + 2 = 194 for a reject.
    /// </summary>
    public const int IMHEI_COIN_REJECT_COIN = COIN_EVENT + REJECTED;

    public const int IMHEI_COIN_INHIBITED_COIN = COIN_EVENT + INHIBITED;

    public const int IMHEI_COIN_FRAUD_ATTEMPT = COIN_EVENT + FRAUD;

    public const int IMHEI_COIN_ACCEPTOR_JAM = COIN_EVENT + JAM;

    public const int IMHEI_COIN_COIN_RETURN = COIN_EVENT + RETURN;

    public const int IMHEI_COIN_SORTER_JAM = COIN_EVENT + OUTPUT_PROBLEM;

    public const int IMHEI_COIN_SORTER_FIXED = COIN_EVENT + OUTPUT_FIXED;

    public const int IMHEI_COIN_INTERNAL_PROBLEM = COIN_EVENT + INTERNAL_PROBLEM;

    public const int IMHEI_COIN_UNRECOGNISED = COIN_EVENT + UNRECOGNISED;

    public const int IMHEI_COIN_UNCLASSIFIED_EVENT = COIN_EVENT + UNKNOWN;

    public const int IMHEI_COIN_INPUT_STOPPED = COIN_EVENT + INPUT_STOPPED;

    public const int IMHEI_COIN_INPUT_STARTED = COIN_EVENT + INPUT_STARTED;

    /// <summary>
    /// Note events start at 256, one bit above the other unit types, so a note fault here is 256 +
    /// 32 + 0 = 288 and a plain note reject is 258.
    /// </summary>
    public const int IMHEI_NOTE_NOW_OK = NOTE_EVENT + FAULT_BIT + NOW_OK;

    public const int IMHEI_NOTE_UNIT_REPORTED_FAULT = NOTE_EVENT + FAULT_BIT + REPORTED_FAULT;

    public const int IMHEI_NOTE_UNIT_TIMEOUT = NOTE_EVENT + FAULT_BIT + UNIT_TIMEOUT;

    public const int IMHEI_NOTE_UNIT_RESET = NOTE_EVENT + FAULT_BIT + UNIT_RESET;

    public const int IMHEI_NOTE_SELF_TEST_REFUSED = NOTE_EVENT + FAULT_BIT + SELF_TEST_REFUSED;

    public const int IMHEI_NOTE_REJECT_NOTE = NOTE_EVENT + REJECTED;

    public const int IMHEI_NOTE_INHIBITED_NOTE = NOTE_EVENT + INHIBITED;

    public const int IMHEI_NOTE_NOTE_MISREAD = NOTE_EVENT + MISREAD;

    public const int IMHEI_NOTE_FRAUD_ATTEMPT = NOTE_EVENT + FRAUD;

    public const int IMHEI_NOTE_ACCEPTOR_JAM = NOTE_EVENT + JAM;

    public const int IMHEI_NOTE_ACCEPTOR_JAM_FIXED = NOTE_EVENT + JAM_FIXED;

    public const int IMHEI_NOTE_NOTE_RETURNED = NOTE_EVENT + RETURN;

    public const int IMHEI_NOTE_STACKER_PROBLEM = NOTE_EVENT + OUTPUT_PROBLEM;

    public const int IMHEI_NOTE_STACKER_FIXED = NOTE_EVENT + OUTPUT_FIXED;

    public const int IMHEI_NOTE_INTERNAL_ERROR = NOTE_EVENT + INTERNAL_PROBLEM;

    public const int IMHEI_NOTE_UNCLASSIFIED_EVENT = NOTE_EVENT + UNKNOWN;

    public const int IMHEI_NOTE_INPUT_STOPPED = NOTE_EVENT + INPUT_STOPPED;

    public const int IMHEI_NOTE_INPUT_STARTED = NOTE_EVENT + INPUT_STARTED;

    /// <summary>
    /// Coin dispenser values start at 64: 64 + 32 + 0 = 96 here, and the update code is 64 + 13 =
    /// 77.
    /// </summary>
    public const int IMHEI_COIN_DISPENSER_NOW_OK = COIN_DISPENSER_EVENT + FAULT_BIT + NOW_OK;

    public const int IMHEI_COIN_DISPENSER_REPORTED_FAULT =
        COIN_DISPENSER_EVENT + FAULT_BIT + REPORTED_FAULT;

    public const int IMHEI_COIN_DISPENSER_TIMEOUT = COIN_DISPENSER_EVENT + FAULT_BIT + UNIT_TIMEOUT;

    public const int IMHEI_COIN_DISPENSER_RESET = COIN_DISPENSER_EVENT + FAULT_BIT + UNIT_RESET;

    public const int IMHEI_COIN_DISPENSER_SELF_TEST_REFUSED =
        COIN_DISPENSER_EVENT + FAULT_BIT + SELF_TEST_REFUSED;

    public const int IMHEI_COIN_DISPENSER_FRAUD_ATTEMPT = COIN_DISPENSER_EVENT + FRAUD;

    public const int IMHEI_COIN_DISPENSER_UPDATE = COIN_DISPENSER_EVENT + DISPENSE_UPDATE;

    /// <summary>
    /// Note dispenser values start at 128: 128 + 32 + 0 = 160 here, and the pending code is 128 +
    /// 15 = 143.
    /// </summary>
    public const int IMHEI_NOTE_DISPENSER_NOW_OK = NOTE_DISPENSER_EVENT + FAULT_BIT + NOW_OK;

    public const int IMHEI_NOTE_DISPENSER_REPORTED_FAULT =
        NOTE_DISPENSER_EVENT + FAULT_BIT + REPORTED_FAULT;

    public const int IMHEI_NOTE_DISPENSER_TIMEOUT = NOTE_DISPENSER_EVENT + FAULT_BIT + UNIT_TIMEOUT;

    public const int IMHEI_NOTE_DISPENSER_RESET = NOTE_DISPENSER_EVENT + FAULT_BIT + UNIT_RESET;

    public const int IMHEI_NOTE_DISPENSER_SELF_TEST_REFUSED =
        NOTE_DISPENSER_EVENT + FAULT_BIT + SELF_TEST_REFUSED;

    public const int IMHEI_NOTE_DISPENSER_FRAUD_ATTEMPT = NOTE_DISPENSER_EVENT + FRAUD;

    public const int IMHEI_NOTE_DISPENSER_UNRECOGNISED = NOTE_DISPENSER_EVENT + UNRECOGNISED;

    public const int IMHEI_NOTE_DISPENSER_MISREAD = NOTE_DISPENSER_EVENT + MISREAD;

    public const int IMHEI_NOTE_DISPENSER_UPDATE = NOTE_DISPENSER_EVENT + DISPENSE_UPDATE;

    public const int IMHEI_NOTE_DISPENSER_REJECTED = NOTE_DISPENSER_EVENT + REJECTED;

    public const int IMHEI_NOTE_DISPENSER_PENDING = NOTE_DISPENSER_EVENT + DISPENSE_PENDING;

    public const int IMHEI_NOTE_DISPENSER_PROBLEM =
        NOTE_DISPENSER_EVENT + OUTPUT_PROBLEM;

    public const int IMHEI_NOTE_DISPENSER_FIXED =
        NOTE_DISPENSER_EVENT + OUTPUT_FIXED;

    /// <summary>
    /// PRINTER_NONE is zero and PRINTER_FAULT is the sign bit, the same value as INTERFACE_FAILED;
    /// the other PRINTER_ flags are single bits from 1 up to 262144, so one status can carry
    /// several and each is tested with AND.
    /// </summary>
    public const int PRINTER_NONE = 0;

    public const int PRINTER_FAULT = -2147483648;

    public const int PRINTER_IDLE = 1;

    public const int PRINTER_BUSY = 2;

    public const int PRINTER_PLATEN_UP = 4;

    public const int PRINTER_PAPER_OUT = 8;

    public const int PRINTER_HEAD_FAULT = 16;

    public const int PRINTER_VOLT_FAULT = 64;

    public const int PRINTER_TEMP_FAULT = 128;

    public const int PRINTER_INTERNAL_ERROR = 256;

    public const int PRINTER_PAPER_IN_CHUTE = 512;

    public const int PRINTER_OFFLINE = 1024;

    public const int PRINTER_MISSING_SUPPY_INDEX = 2048;

    public const int PRINTER_CUTTER_FAULT = 4096;

    public const int PRINTER_PAPER_JAM = 8192;

    public const int PRINTER_PAPER_LOW = 16384;

    public const int PRINTER_OPEN = 32768;

    public const int PRINTER_TOP_OF_FORM = 65536;

    public const int PRINTER_BARCODE_DONE = 131072;

    public const int PRINTER_JUST_RESET = 262144;

    /// <summary>
    /// Meter states 0 to 4, with METER_OK the only zero.
    /// </summary>
    public const int METER_OK = 0;

    public const int METER_MISSING = 1;

    public const int METER_DIED = 2;

    public const int METER_FAILED = 3;

    public const int METER_STARTUP = 4;

    /// <summary>
    /// Sizes EscrowControlBlock.EscrowNote, so every new block allocates this many note slots.
    /// </summary>
    public const int MAX_ESCROW = 64;

    public const int ESCROW_CURRENT_VERSION = 0;

    public const int ESCROW_NOTE_HELD = 0;

    public const int ESCROW_NOTE_STACKED = 1;

    public const int ESCROW_NOTE_RETURNED = 2;

    public const int ESCROW_NOTE_PROBLEM = 3;

    /// <summary>
    /// The extended escrow states run 0 to 14, while the result codes and command codes further
    /// down reuse 0 to 3 and 0 to 5, so a number only has meaning together with the group it came
    /// from.
    /// </summary>
    public const int EXT_ESCROW_NONE = 0;

    public const int EXT_ESCROW_OFF = 1;

    public const int EXT_ESCROW_IDLE = 2;

    public const int EXT_ESCROW_WAITING = 3;

    public const int EXT_ESCROW_LOADING = 4;

    public const int EXT_ESCROW_STORED = 5;

    public const int EXT_ESCROW_PAUSED = 6;

    public const int EXT_ESCROW_STACKING = 7;

    public const int EXT_ESCROW_RETURNING = 8;

    public const int EXT_ESCROW_RETURNED_OK = 9;

    public const int EXT_ESCROW_RETURNING_PROBLEM = 10;

    public const int EXT_ESCROW_STACKED_OK = 11;

    public const int EXT_ESCROW_STACKING_PROBLEM = 12;

    public const int EXT_ESCROW_FULL = 13;

    public const int EXT_ESCROW_POWER_ACTIVE = 14;

    public const int EXT_ESCROW_COMPLETE = 0;

    public const int EXT_ESCROW_BUSY = 1;

    public const int EXT_ESCROW_WRONGSTATE = 2;

    public const int EXT_ESCROW_ERROR = 3;

    public const int EXT_ESCROW_START = 0;

    public const int EXT_ESCROW_STOP = 1;

    public const int EXT_ESCROW_ACCEPT = 2;

    public const int EXT_ESCROW_PAUSE = 3;

    public const int EXT_ESCROW_STACK = 4;

    public const int EXT_ESCROW_RETURN = 5;

    public const int CR_CREDIT_CARD = 0;

    public const int CR_TICKET = 1;

    public const int CR_ONLINE_WALLET = 2;

    /// <summary>
    /// Reader numbers are grouped by tens: states 0 to 6, credit outcomes 11 to 17, transfer states
    /// 21 to 23, with the two invalid codes at 100 and 101.
    /// </summary>
    public const int CR_NO_UNIT = 0;

    public const int CR_BUSY = 1;

    public const int CR_DISABLED = 2;

    public const int CR_IDLE = 3;

    public const int CR_FAULT_DISABLED = 4;

    public const int CR_FAULT_IDLE = 5;

    public const int CR_AVAILABLE_IDLE = 6;

    public const int CR_INVALID_OP = 100;

    public const int CR_AVAILABLE = 11;

    public const int CR_CONFIRMED = 12;

    public const int CR_TAKEN = 13;

    public const int CR_REFUSED = 14;

    public const int CR_CANCELLED = 15;

    public const int CR_FAILED = 16;

    public const int CR_FAILED_TAKEN = 17;

    public const int CR_INVALID_REF = 101;

    public const int CR_TRANSFERRING = 21;

    public const int CR_TRANSFERED = 22;

    public const int CR_TRANSFER_FAIL = 23;

    /// <summary>
    /// 32768 is bit 15 alone, above every other CR_ value, which peak at 101.
    /// </summary>
    public const int CR_PAY_ACTIVE = 32768;

    /// <summary>
    /// Error replies are negative from -5 to -1 and INTERFACE_BUSY is 0; INTERFACE_NONE below also
    /// equals 0 but begins a separate list of board types running to 6.
    /// </summary>
    public const int INTERFACE_NO_DATA = -5;

    public const int INTERFACE_TOO_LONG = -4;

    public const int INTERFACE_NON_EXIST = -3;

    public const int INTERFACE_OVERFLOW = -2;

    public const int INTERFACE_TIMEOUT = -1;

    public const int INTERFACE_BUSY = 0;

    public const int INTERFACE_NONE = 0;

    public const int INTERFACE_REV3 = 1;

    public const int INTERFACE_REV4 = 2;

    public const int INTERFACE_LITE = 3;

    public const int INTERFACE_LITE2 = 4;

    public const int INTERFACE_DONGLE = 5;

    public const int INTERFACE_RS232 = 6;

    public const int DEVICE_NO_DRIVER = 0;

    public const int DEVICE_NEVER_SEEN = 1;

    public const int DEVICE_GOOD = 2;

    public const int DEVICE_INITALISING = 3;

    public const int DEVICE_ERROR = 4;

    public const int DEVICE_BUSY = 5;

    /// <summary>
    /// NOT_USB is -1, the only negative driver state; the rest run 0 to 6.
    /// </summary>
    public const int NOT_USB = -1;

    public const int USB_IDLE = 0;

    public const int STANDARD_DRIVER = 1;

    public const int FLASH_LOADER = 2;

    public const int MANUFACTURING_TEST = 3;

    public const int DRIVER_RESTART = 4;

    public const int USB_ERROR = 5;

    public const int DRIVER_EXIT = 6;

    public const int GENOA_UNKNOWN = 0;

    public const int GENOA_H8 = 1;

    public const int GENOA_RX_HID = 2;

    public const int GENOA_RX_FTDI = 3;

    public const int GENOA_LITE_2 = 4;

    public const int GENOA_USB_ONLY = 5;

    public const int GENOA_USB_MERGED = 6;

    /// <summary>
    /// STANDARD_NOTE_TIME is ten times STANDARD_COIN_TIME.
    /// </summary>
    public const int STANDARD_COIN_TIME = 500;

    public const int STANDARD_NOTE_TIME = 5000;

    /// <summary>
    /// Copies a managed string into a caller-owned byte buffer of Number bytes and zero-terminates
    /// it, cutting the string short when it is too long. Input must not be null, since its Length
    /// is read first, and Output must have room for Number bytes.
    /// </summary>
    public static unsafe sbyte* StringToCharStar(string Input, sbyte* Output, int Number) {
        int i;
        int exit = Input.Length;
        // Clamps the copy length to Number - 1 to leave room for the terminator. Input "ABCDE"
        // with Number 4 gives exit 3, copies "ABC" and writes 0 at Output[3]; "AB" with Number 4
        // copies both characters and writes 0 at Output[2].
        if ((exit >= Number)) {
            exit = Number - 1;
        }

        i = 0;
        while ((i < exit)) {
            // Each char is narrowed to one signed byte; in the default unchecked context only its
            // low eight bits survive, so characters from 128 to 255 turn negative and those above
            // 255 lose their high bits.
            Output[i] = ((sbyte)(Input[i]));
            i = i + 1;
        }

        // Written at index exit whatever was copied, so Output holds a terminated string even when
        // nothing was copied.
        Output[exit] = 0;
        // Returns the same pointer it was given, so the call can sit directly inside an argument
        // list.
        return Output;
    }

    /// <summary>
    /// Passes back whatever eh returns, unchanged.
    /// </summary>
    public static int OpenMHE() {
        return Module1.eh();
    }

    /// <summary>
    /// This and most of the following wrappers add no checks or conversions: arguments reach
    /// Module1 in the order given and any int reply comes back untouched.
    /// </summary>
    public static void EnableInterface() {
        Module1.EnableInterface();
    }

    public static void DisableInterface() {
        Module1.DisableInterface();
    }

    public static int CurrentValue() {
        return Module1.CurrentValue();
    }

    /// <summary>
    /// Value reaches Module1.PayOut as given; zero or negative amounts are not screened on this
    /// side.
    /// </summary>
    public static void PayOut(int Value) {
        Module1.PayOut(Value);
    }

    public static int LastPayStatus() {
        return Module1.LastPayStatus();
    }

    /// <summary>
    /// Index, Quantity and Value keep their order; nothing here checks Index or the other two
    /// against any range.
    /// </summary>
    public static int SetDispenseQuantity(int Index, int Quantity, int Value) {
        return Module1.SetDispenseQuantity(Index, Quantity, Value);
    }

    public static int PaySpecific() {
        return Module1.PaySpecific();
    }

    public static void IndicatorOn(int IndicatorNumber) {
        Module1.IndicatorOn(IndicatorNumber);
    }

    public static void IndicatorOff(int IndicatorNumber) {
        Module1.IndicatorOff(IndicatorNumber);
    }

    public static void SetPWM(int PWMMaximum) {
        Module1.SetPWM(PWMMaximum);
    }

    public static void IndicatorValue(int IndicatorNumber, int PWMValue) {
        Module1.IndicatorValue(IndicatorNumber, PWMValue);
    }

    public static int SwitchOpens(int SwitchNumber) {
        return Module1.SwitchOpens(SwitchNumber);
    }

    public static int SwitchCloses(int SwitchNumber) {
        return Module1.SwitchCloses(SwitchNumber);
    }

    public static void SetLoggedEventProcessed(int Number) {
        Module1.SetLoggedEventProcessed(Number);
    }

    public static int OldestUnprocessedLoggedEvent() {
        return Module1.OldestUnprocessedLoggedEvent();
    }

    public static int CurrentPaid() {
        return Module1.CurrentPaid();
    }

    /// <summary>
    /// Sequence and Timeout go to Module1 as given; no units or limits are applied here.
    /// </summary>
    public static int CheckOperation(int Sequence, int Timeout) {
        return Module1.CheckOperation(Sequence, Timeout);
    }

    public static int CurrentUpdates() {
        return Module1.CurrentUpdates();
    }

    public static void DESLockClear() {
        Module1.DESLockClear();
    }

    public static int DESStatus() {
        return Module1.DESStatus();
    }

    public static int SerialNumber() {
        return Module1.SerialNumber();
    }

    public static void EscrowEnable() {
        Module1.EscrowEnable();
    }

    public static void EscrowDisable() {
        Module1.EscrowDisable();
    }

    public static int EscrowThroughput() {
        return Module1.EscrowThroughput();
    }

    public static void EscrowAccept() {
        Module1.EscrowAccept();
    }

    public static void EscrowReturn() {
        Module1.EscrowReturn();
    }

    public static void BarcodeEnable() {
        Module1.BarcodeEnable();
    }

    public static void BarcodeDisable() {
        Module1.BarcodeDisable();
    }

    /// <summary>
    /// Reads a barcode through a temporary native buffer of Length bytes and returns it in
    /// BarcodeString. The buffer pointer comes from ej, is passed to Module1.BarcodeInEscrowExt, is
    /// copied into a managed string and is then handed to ek.
    /// </summary>
    public static unsafe int BarcodeInEscrowExt(ref string BarcodeString, int Length) {
        // Length is reinterpreted as uint, so a negative length becomes a very large request: -1
        // turns into 4294967295.
        sbyte* BarcodePointer = ((sbyte*)(Module1.ej((uint)Length)));
        int Status =
            Module1.BarcodeInEscrowExt(BarcodePointer, Length);
        // new string(sbyte*) copies bytes up to the first zero byte, so the buffer must hold a
        // terminator within its Length bytes for the copy to stop inside it. BarcodeString is
        // replaced whatever Status holds.
        BarcodeString = new string(BarcodePointer);
        // Runs only after the managed copy exists, so the returned string does not depend on the
        // buffer afterwards.
        Module1.ek(BarcodePointer);
        // Status is Module1's reply, returned without interpretation.
        return Status;
    }

    /// <summary>
    /// Same sequence as BarcodeInEscrowExt but through Module1.BarcodeStackedExt; the same uint
    /// cast and terminator rules apply.
    /// </summary>
    public static unsafe int BarcodeStackedExt(ref string BarcodeString, int Length) {
        sbyte* BarcodePointer = ((sbyte*)(Module1.ej((uint)Length)));
        int Status =
            Module1.BarcodeStackedExt(BarcodePointer, Length);
        BarcodeString = new string(BarcodePointer);
        Module1.ek(BarcodePointer);
        return Status;
    }

    public static void BarcodeAccept() {
        Module1.BarcodeAccept();
    }

    public static void BarcodeReturn() {
        Module1.BarcodeReturn();
    }

    public static int BarcodePrintStatus() {
        return Module1.BarcodePrintStatus();
    }

    public static void CounterIncrement(int CounterNo, int Increment) {
        Module1.CounterIncrement(CounterNo, Increment);
    }

    public static int CounterRead(int CounterNo) {
        return Module1.CounterRead(CounterNo);
    }

    /// <summary>
    /// Copies the returned zero-terminated bytes into a new managed string; the pointer itself is
    /// neither kept nor passed to ek.
    /// </summary>
    public static unsafe string ReadCounterCaption(int CounterNo) {
        return new string(Module1.ReadCounterCaption(CounterNo));
    }

    public static void CounterDisplay(int DisplayCode) {
        Module1.CounterDisplay(DisplayCode);
    }

    public static int MeterStatus() {
        return Module1.MeterStatus();
    }

    public static int MeterSerialNo() {
        return Module1.MeterSerialNo();
    }

    public static void E2PromReset(int LockE2Prom) {
        Module1.E2PromReset(LockE2Prom);
    }

    public static void EscrowCommand(int Number, int Command) {
        Module1.EscrowCommand(Number, Command);
    }

    public static void CashlessEnable(int Number) {
        Module1.CashlessEnable(Number);
    }

    public static void CashlessDisable(int Number) {
        Module1.CashlessDisable(Number);
    }

    public static void CashlessRequestCredit(int Number, int AmountRequested) {
        Module1.CashlessRequestCredit(Number, AmountRequested);
    }

    /// <summary>
    /// Differs from CashlessRequestCredit only by passing TransactionId as a third argument.
    /// </summary>
    public static void CashlessRequestCreditId(int Number, int AmountRequested, int TransactionId) {
        Module1.CashlessRequestCreditId(Number, AmountRequested, TransactionId);
    }

    public static void CashlessRefuseCredit(int Number) {
        Module1.CashlessRefuseCredit(Number);
    }

    public static void CashlessTakeCredit(int Number) {
        Module1.CashlessTakeCredit(Number);
    }

    public static void CashlessCancelCredit(int Number) {
        Module1.CashlessCancelCredit(Number);
    }

    public static void CashlessPayCredit(int Number, int CreditAmount) {
        Module1.CashlessPayCredit(Number, CreditAmount);
    }

    public static void CashlessReset(int Number) {
        Module1.CashlessReset(Number);
    }

    public static void SetDeviceKey(int InterfaceNo, int Address, int Key) {
        Module1.SetDeviceKey(InterfaceNo, Address, Key);
    }

    public static int CheckLogMessage() {
        return Module1.CheckLogMessage();
    }

    public static int USBDriverStatus() {
        return Module1.USBDriverStatus();
    }

    public static void USBDriverExit() {
        Module1.USBDriverExit();
    }

    public static int PlatformType() {
        return Module1.PlatformType();
    }

    /// <summary>
    /// Copies Module1's zero-terminated reply into a managed string; CoinTime and NoteTime pass
    /// through unchanged, and the pointer is neither kept nor handed back.
    /// </summary>
    public static unsafe string IMHEIConsistencyError(int CoinTime, int NoteTime) {
        return new string(Module1.IMHEIConsistencyError(CoinTime, NoteTime));
    }
}

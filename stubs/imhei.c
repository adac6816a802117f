/*
 * Stand-in for the money-handling board's driver library (imhei) and for the board itself.
 * It is not the real driver and drives no device: it keeps one board in memory, answers each
 * call from what the board was told and given, and exports the functions Module1 imports.
 * The Board* exports at the end are for tests and tries alone: they play the customer and
 * the board's own hardware, and read back what an output command did.
 * Codes are the constants of WelleDor.cs. Built by gcc into libimhei.so.
 */
#include <stdio.h>
#include <string.h>

#define MAX_DISPENSERS 16
#define MAX_ESCROW 64
#define MAX_CASHLESS 4
#define NO_OF_LAMPS 32
#define NO_OF_SWITCHES 32
#define NO_OF_COUNTERS 8
#define LOG_SIZE 1024
#define TICKET_SIZE 128

/* USB_ and DRIVER_ codes */
#define USB_IDLE 0
#define STANDARD_DRIVER 1
#define DRIVER_EXIT 6
#define GENOA_USB_ONLY 5
#define INTERFACE_TIMEOUT -1
#define PAY_FINISHED 1
#define PAY_NOT_EXACT -10
#define PAY_NO_HOPPER -6
#define EVT_POWER_ON 0
#define EVT_QUEUE_OVERFLOW 2
#define EVT_SWITCH_OPEN 5
#define EVT_SWITCH_CLOSED 6
#define EVT_NULL 8
#define DES_UNLOCKED 0
#define DES_MATCH 1
#define DES_WRONG -2
#define PRINTER_IDLE 1
#define METER_OK 0
/* EXT_ESCROW_ states and commands */
#define EXT_ESCROW_OFF 1
#define EXT_ESCROW_WAITING 3
#define EXT_ESCROW_STORED 5
#define EXT_ESCROW_PAUSED 6
#define EXT_ESCROW_RETURNED_OK 9
#define EXT_ESCROW_STACKED_OK 11
#define EXT_ESCROW_FULL 13
#define EXT_ESCROW_START 0
#define EXT_ESCROW_STOP 1
#define EXT_ESCROW_ACCEPT 2
#define EXT_ESCROW_PAUSE 3
#define EXT_ESCROW_STACK 4
#define EXT_ESCROW_RETURN 5
/* CR_ reader states and outcomes */
#define CR_DISABLED 2
#define CR_IDLE 3
#define CR_INVALID_OP 100
#define CR_AVAILABLE 11
#define CR_TAKEN 13
#define CR_REFUSED 14
#define CR_CANCELLED 15
#define CR_TRANSFERED 22

/* Fixed answers: nothing on the board changes these. */
#define BOARD_SERIAL 100234
#define METER_SERIAL 5501

/* Money: CurrentValue and CurrentPaid are summed from the acceptor and hopper records. */
static int Driver = USB_IDLE;
static int Enabled;
static int Updates, CoinsIn, NotesIn;
static int PayStatus = PAY_FINISHED;
/* The hoppers fitted, by coin value; a zero value is an empty slot. */
static int HopperValue[MAX_DISPENSERS] = {100, 50, 20, 10, 5, 2, 1};
static int HopperPaid[MAX_DISPENSERS], SetQuantity[MAX_DISPENSERS], SetValue[MAX_DISPENSERS];

/* Simple note escrow: one note held. */
static int EscrowOn, EscrowHeld;

/* Extended escrow, as EscrowControlBlock. */
static struct {
    int State, TotalValue, AcceptorNo, NoInEscrow;
    int NoteValue[MAX_ESCROW];
} Ext = {EXT_ESCROW_OFF};

/* Barcode tickets */
static int BarcodeOn;
static char TicketHeld[TICKET_SIZE], TicketStacked[TICKET_SIZE];

/* Card readers, as CashlessControlBlock. */
static struct Reader {
    int CurrentState, CreditValue, TotalCredit, TotalPaid, ReferenceData;
} Reader[MAX_CASHLESS] = {{CR_DISABLED}, {CR_DISABLED}, {CR_DISABLED}, {CR_DISABLED}};

/* Lamps, switches and the event log: each event's EVT_ type and whether it is processed. */
static int PWMMaximum = 255, Lamp[NO_OF_LAMPS];
static int SwitchOpen[NO_OF_SWITCHES], Opens[NO_OF_SWITCHES], Closes[NO_OF_SWITCHES];
static struct { int EventType, Processed; } Log[LOG_SIZE];
static int LogCount;

/* DES lock, meter and counters */
static int DESState = DES_UNLOCKED, DESKey;
static int Counter[NO_OF_COUNTERS], E2PromLocked, Display;
static char Caption[NO_OF_COUNTERS][16];

static int Within(int n, int Size) {
    return n >= 0 && n < Size;
}

/* Events are numbered by their place in the log; the last place records the overflow. */
static void LogEvent(int Type) {
    if (LogCount == LOG_SIZE) return;
    Log[LogCount].EventType = LogCount == LOG_SIZE - 1 ? EVT_QUEUE_OVERFLOW : Type;
    LogCount++;
}

/* Money is taken only while the interface is enabled (BoardInsert); each credit adds its value
   to CurrentValue and one to CurrentUpdates. */
static void Credit(int Amount, int IsNote) {
    Updates++;
    if (IsNote) NotesIn += Amount; else CoinsIn += Amount;
}

/* Opening the link starts the driver and powers the board's log on. */
int OpenMHE(void) {
    Driver = STANDARD_DRIVER;
    LogEvent(EVT_POWER_ON);
    return 0;
}

int SerialNumber(void) { return BOARD_SERIAL; }
int PlatformType(void) { return GENOA_USB_ONLY; }
int USBDriverStatus(void) { return Driver; }
void USBDriverExit(void) { Driver = DRIVER_EXIT; }

/* The board answers the sequence number it was sent, if its driver runs. The stand-in answers
   at once, so any Timeout is long enough. */
int CheckOperation(int Sequence, int Timeout) {
    return Driver == STANDARD_DRIVER ? Sequence : INTERFACE_TIMEOUT;
}

void EnableInterface(void) { Enabled = 1; }
void DisableInterface(void) { Enabled = 0; }
int CurrentValue(void) { return CoinsIn + NotesIn; }
int CurrentUpdates(void) { return Updates; }

int CurrentPaid(void) {
    int Paid = 0;
    for (int i = 0; i < MAX_DISPENSERS; i++) Paid += HopperPaid[i];
    return Paid;
}

int LastPayStatus(void) { return PayStatus; }

/* Pays the value from the hoppers, largest coin first; what no hopper can make stays unpaid. */
void PayOut(int Amount) {
    for (;;) {
        int Best = -1;
        for (int i = 0; i < MAX_DISPENSERS; i++)
            if (HopperValue[i] > 0 && HopperValue[i] <= Amount && (Best < 0 || HopperValue[i] > HopperValue[Best])) Best = i;
        if (Best < 0) break;
        int Coins = Amount / HopperValue[Best];
        HopperPaid[Best] += Coins * HopperValue[Best];
        Amount -= Coins * HopperValue[Best];
    }
    PayStatus = Amount > 0 ? PAY_NOT_EXACT : PAY_FINISHED;
}

/* Sets Quantity coins of Value from dispenser Index for the next PaySpecific. */
int SetDispenseQuantity(int Index, int Quantity, int Value) {
    if (!Within(Index, MAX_DISPENSERS)) return PAY_NO_HOPPER;
    SetQuantity[Index] = Quantity;
    SetValue[Index] = Value;
    return 0;
}

int PaySpecific(void) {
    for (int i = 0; i < MAX_DISPENSERS; i++) {
        HopperPaid[i] += SetQuantity[i] * SetValue[i];
        SetQuantity[i] = 0;
    }
    return PayStatus = PAY_FINISHED;
}

/* Simple escrow holds one note uncredited until it is accepted or returned. */
void EscrowEnable(void) { EscrowOn = 1; }
void EscrowDisable(void) { EscrowOn = 0; }
int EscrowThroughput(void) { return EscrowHeld + Ext.TotalValue; }
void EscrowAccept(void) { if (EscrowHeld) Credit(EscrowHeld, 1); EscrowHeld = 0; }
void EscrowReturn(void) { EscrowHeld = 0; }

/* Extended escrow on acceptor Number: START holds notes, PAUSE refuses them for now, ACCEPT
   takes them again, STACK credits all held, RETURN hands all back, STOP ends holding once
   nothing is held. A command for another acceptor, or in the wrong state, is not done. */
void EscrowCommand(int Number, int Command) {
    int Active = Ext.State != EXT_ESCROW_OFF;
    if (Active && Number != Ext.AcceptorNo) return;
    Ext.AcceptorNo = Number;
    if (Command == EXT_ESCROW_START && !Active) Ext.State = EXT_ESCROW_WAITING;
    else if (Command == EXT_ESCROW_STOP && !Ext.NoInEscrow) Ext.State = EXT_ESCROW_OFF;
    else if (Command == EXT_ESCROW_PAUSE && Active) Ext.State = EXT_ESCROW_PAUSED;
    else if (Command == EXT_ESCROW_ACCEPT && Ext.State == EXT_ESCROW_PAUSED)
        Ext.State = Ext.NoInEscrow ? EXT_ESCROW_STORED : EXT_ESCROW_WAITING;
    else if ((Command == EXT_ESCROW_STACK || Command == EXT_ESCROW_RETURN) && Active) {
        int Stack = Command == EXT_ESCROW_STACK;
        for (int i = 0; Stack && i < Ext.NoInEscrow; i++) Credit(Ext.NoteValue[i], 1);
        Ext.NoInEscrow = 0;
        Ext.TotalValue = 0;
        Ext.State = Stack ? EXT_ESCROW_STACKED_OK : EXT_ESCROW_RETURNED_OK;
    }
}

/* Copies Text into Buffer, cut to Length - 1 characters and always terminated. */
static void CopyOut(char *Buffer, int Length, const char *Text) {
    if (Length <= 0) return;
    snprintf(Buffer, (size_t)Length, "%s", Text);
}

void BarcodeEnable(void) { BarcodeOn = 1; }
void BarcodeDisable(void) { BarcodeOn = 0; }

/* Nonzero, with the barcode, while a ticket is held. */
int BarcodeInEscrowExt(char *Buffer, int Length) {
    CopyOut(Buffer, Length, TicketHeld);
    return TicketHeld[0] != 0;
}

/* Nonzero, with the barcode, once for each ticket stacked. */
int BarcodeStackedExt(char *Buffer, int Length) {
    int Stacked = TicketStacked[0] != 0;
    CopyOut(Buffer, Length, TicketStacked);
    TicketStacked[0] = 0;
    return Stacked;
}

void BarcodeAccept(void) {
    if (!TicketHeld[0]) return;
    strcpy(TicketStacked, TicketHeld);
    TicketHeld[0] = 0;
}

void BarcodeReturn(void) { TicketHeld[0] = 0; }

/* The stand-in's printer is never asked to print, so it stays idle. */
int BarcodePrintStatus(void) { return PRINTER_IDLE; }

/* Card readers: enable makes a reader idle; a request is offered at once by the card there,
   and the machine takes, refuses or cancels it. An operation in the wrong state is refused
   with CR_INVALID_OP. */
static struct Reader *FindReader(int Number) {
    return Within(Number, MAX_CASHLESS) ? &Reader[Number] : NULL;
}

/* A request or a payment starts only on an enabled reader with no credit on offer. */
static int CanStart(struct Reader *r) {
    if (r->CurrentState != CR_DISABLED && r->CurrentState != CR_AVAILABLE) return 1;
    r->CurrentState = CR_INVALID_OP;
    return 0;
}
#define READER struct Reader *r = FindReader(Number); if (!r) return
void CashlessEnable(int Number) { READER; r->CurrentState = CR_IDLE; }
void CashlessDisable(int Number) { READER; r->CurrentState = CR_DISABLED; }

void CashlessRequestCreditId(int Number, int AmountRequested, int TransactionId) {
    READER;
    if (!CanStart(r)) return;
    r->CreditValue = AmountRequested;
    r->ReferenceData = TransactionId;
    r->CurrentState = CR_AVAILABLE;
}

void CashlessRequestCredit(int Number, int AmountRequested) { CashlessRequestCreditId(Number, AmountRequested, 0); }

/* Ends the credit on offer with Outcome. */
static void CashlessEnd(int Number, int Outcome) {
    READER;
    if (r->CurrentState != CR_AVAILABLE) { r->CurrentState = CR_INVALID_OP; return; }
    if (Outcome == CR_TAKEN) r->TotalCredit += r->CreditValue;
    r->CurrentState = Outcome;
}

void CashlessTakeCredit(int Number) { CashlessEnd(Number, CR_TAKEN); }
void CashlessRefuseCredit(int Number) { CashlessEnd(Number, CR_REFUSED); }
void CashlessCancelCredit(int Number) { CashlessEnd(Number, CR_CANCELLED); }

void CashlessPayCredit(int Number, int CreditAmount) {
    READER;
    if (!CanStart(r)) return;
    r->TotalPaid += CreditAmount;
    r->CurrentState = CR_TRANSFERED;
}

/* A reset drops the credit on offer and leaves the reader disabled; its totals stay. */
void CashlessReset(int Number) {
    READER;
    r->CreditValue = 0;
    r->ReferenceData = 0;
    r->CurrentState = CR_DISABLED;
}

/* Lamps: on is full scale, off is 0, IndicatorValue a level out of the PWM maximum. */
void IndicatorOn(int n) { if (Within(n, NO_OF_LAMPS)) Lamp[n] = PWMMaximum; }
void IndicatorOff(int n) { if (Within(n, NO_OF_LAMPS)) Lamp[n] = 0; }
void SetPWM(int Maximum) { PWMMaximum = Maximum; }
void IndicatorValue(int n, int Level) { if (Within(n, NO_OF_LAMPS)) Lamp[n] = Level; }

int SwitchOpens(int n) { return Within(n, NO_OF_SWITCHES) ? Opens[n] : 0; }
int SwitchCloses(int n) { return Within(n, NO_OF_SWITCHES) ? Closes[n] : 0; }

/* The number of the oldest event not yet processed, -1 when all are. */
int OldestUnprocessedLoggedEvent(void) {
    for (int i = 0; i < LogCount; i++)
        if (!Log[i].Processed) return i;
    return -1;
}

void SetLoggedEventProcessed(int Number) {
    if (Within(Number, LogCount)) Log[Number].Processed = 1;
}

/* The EVT_ type of the oldest unprocessed event, EVT_NULL when none waits. */
int CheckLogMessage(void) {
    int Oldest = OldestUnprocessedLoggedEvent();
    return Oldest < 0 ? EVT_NULL : Log[Oldest].EventType;
}

/* The first device key locks the board to it; later keys match it or are wrong. The stand-in
   has one lock for all its devices, so the interface and address do not change it. */
void SetDeviceKey(int InterfaceNo, int Address, int Key) {
    if (DESState == DES_UNLOCKED) DESKey = Key;
    DESState = Key == DESKey ? DES_MATCH : DES_WRONG;
}

void DESLockClear(void) { DESState = DES_UNLOCKED; }
int DESStatus(void) { return DESState; }

/* Meter counters live in the E2Prom; a locked E2Prom takes no increments. */
void CounterIncrement(int CounterNo, int Increment) {
    if (Within(CounterNo, NO_OF_COUNTERS) && !E2PromLocked) Counter[CounterNo] += Increment;
}

int CounterRead(int CounterNo) { return Within(CounterNo, NO_OF_COUNTERS) ? Counter[CounterNo] : 0; }

/* NULL for a counter the meter does not have. */
char *ReadCounterCaption(int CounterNo) {
    if (!Within(CounterNo, NO_OF_COUNTERS)) return NULL;
    snprintf(Caption[CounterNo], sizeof Caption[CounterNo], "Counter %d", CounterNo);
    return Caption[CounterNo];
}

void CounterDisplay(int DisplayCode) { Display = DisplayCode; }
/* The stand-in meter is always fitted and working. */
int MeterStatus(void) { return METER_OK; }
int MeterSerialNo(void) { return METER_SERIAL; }

void E2PromReset(int LockE2Prom) {
    memset(Counter, 0, sizeof Counter);
    E2PromLocked = LockE2Prom != 0;
}

/* NULL: no error. CurrentValue and CurrentPaid are summed from the acceptor and hopper
   records, so on the stand-in they always agree; it credits money at once and has no use for
   the times. */
char *IMHEIConsistencyError(int CoinTime, int NoteTime) {
    return NULL;
}

/* Board side. A coin or note presented: 1 when taken (credited or held), 0 when refused. */
int BoardInsert(int Amount, int IsNote) {
    if (!Enabled) return 0;
    if (IsNote && Ext.State != EXT_ESCROW_OFF && Ext.State != EXT_ESCROW_PAUSED) {
        if (Ext.NoInEscrow == MAX_ESCROW) { Ext.State = EXT_ESCROW_FULL; return 0; }
        Ext.NoteValue[Ext.NoInEscrow++] = Amount;
        Ext.TotalValue += Amount;
        Ext.State = EXT_ESCROW_STORED;
        return 1;
    }
    if (IsNote && EscrowOn) {
        if (EscrowHeld) return 0;
        EscrowHeld = Amount;
        return 1;
    }
    Credit(Amount, IsNote);
    return 1;
}

/* A ticket presented: 1 when held, 0 when refused. */
int BoardTicket(const char *Barcode) {
    if (!BarcodeOn || TicketHeld[0]) return 0;
    snprintf(TicketHeld, sizeof TicketHeld, "%s", Barcode);
    return 1;
}

/* A switch moved; only a change of position counts and is logged. */
void BoardSwitch(int n, int IsOpen) {
    if (!Within(n, NO_OF_SWITCHES) || SwitchOpen[n] == !!IsOpen) return;
    SwitchOpen[n] = !!IsOpen;
    if (IsOpen) Opens[n]++; else Closes[n]++;
    LogEvent(IsOpen ? EVT_SWITCH_OPEN : EVT_SWITCH_CLOSED);
}

/* Reads back an output: 0 lamp level, 1 PWM maximum, 2 counter display code, 3 to 7 reader
   Index's CurrentState, CreditValue, TotalCredit, TotalPaid, ReferenceData. */
int BoardRead(int Item, int Index) {
    switch (Item) {
    case 0: return Within(Index, NO_OF_LAMPS) ? Lamp[Index] : 0;
    case 1: return PWMMaximum;
    case 2: return Display;
    }
    if (!Within(Index, MAX_CASHLESS)) return 0;
    switch (Item) {
    case 3: return Reader[Index].CurrentState;
    case 4: return Reader[Index].CreditValue;
    case 5: return Reader[Index].TotalCredit;
    case 6: return Reader[Index].TotalPaid;
    case 7: return Reader[Index].ReferenceData;
    }
    return 0;
}

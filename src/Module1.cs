/*
 * Binds managed code to the board's native driver library through P/Invoke, with one static extern
 * for each native function and a pair of helpers that take and release unmanaged memory. Numbers
 * cross as plain ints. Text crosses as pointers to C byte strings: a caller-supplied buffer with
 * its size for the barcode reads, or a pointer the library returns for counter captions and the
 * consistency check. Most money actions are split into a call that starts the action and a call
 * that reads its result, such as PayOut followed by LastPayStatus.
 */
using System.Runtime.InteropServices;

/// <summary>
/// The native functions of the board's driver library, imhei (libimhei.so), that WelleDor calls.
/// </summary>
internal static unsafe class Module1 {
    /// <summary>
    /// Every import names this one library, so changing it rebinds all of them; the runtime adds
    /// the platform's own prefix and suffix to the bare name when it loads it.
    /// </summary>
    private const string Library = "imhei";

    // The board's open call.
    [DllImport(Library, EntryPoint = "OpenMHE")]
    public static extern int eh();

    // The C runtime's allocate and free, for the barcode buffers.
    public static void* ej(uint Size) {
        // NativeMemory.Alloc throws OutOfMemoryException rather than returning null, so callers
        // need no null check on the result.
        return NativeMemory.Alloc(Size);
    }

    public static void ek(void* Block) {
        // Blocks passed here must come from ej; NativeMemory.Free ignores a null pointer.
        NativeMemory.Free(Block);
    }

    [DllImport(Library)] public static extern void EnableInterface();
    [DllImport(Library)] public static extern void DisableInterface();
    [DllImport(Library)] public static extern int CurrentValue();
    [DllImport(Library)] public static extern int CurrentUpdates();
    /// <summary>
    /// Returns nothing, so callers learn the outcome by polling LastPayStatus until it leaves
    /// PAY_ONGOING, as the example program does.
    /// </summary>
    [DllImport(Library)] public static extern void PayOut(int Value);
    [DllImport(Library)] public static extern int LastPayStatus();
    [DllImport(Library)] public static extern int CurrentPaid();
    /// <summary>
    /// Queues Quantity items of Value from dispenser Index for the next PaySpecific, and answers a
    /// negative number when Index is out of range; with 3 of 100 and 2 of 20 queued, PaySpecific
    /// pays 340.
    /// </summary>
    [DllImport(Library)] public static extern int SetDispenseQuantity(int Index, int Quantity, int Value);
    [DllImport(Library)] public static extern int PaySpecific();
    [DllImport(Library)] public static extern void IndicatorOn(int IndicatorNumber);
    [DllImport(Library)] public static extern void IndicatorOff(int IndicatorNumber);
    [DllImport(Library)] public static extern void SetPWM(int PWMMaximum);
    [DllImport(Library)] public static extern void IndicatorValue(int IndicatorNumber, int PWMValue);
    [DllImport(Library)] public static extern int SwitchOpens(int SwitchNumber);
    [DllImport(Library)] public static extern int SwitchCloses(int SwitchNumber);
    [DllImport(Library)] public static extern void SetLoggedEventProcessed(int Number);
    /// <summary>
    /// Answers -1 once every logged event has been marked processed.
    /// </summary>
    [DllImport(Library)] public static extern int OldestUnprocessedLoggedEvent();
    [DllImport(Library)] public static extern int CheckLogMessage();
    /// <summary>
    /// Echoes Sequence while the driver runs; after USBDriverExit it answers the interface timeout
    /// code instead.
    /// </summary>
    [DllImport(Library)] public static extern int CheckOperation(int Sequence, int Timeout);
    [DllImport(Library)] public static extern void DESLockClear();
    [DllImport(Library)] public static extern int DESStatus();
    [DllImport(Library)] public static extern void SetDeviceKey(int InterfaceNo, int Address, int Key);
    [DllImport(Library)] public static extern int SerialNumber();
    [DllImport(Library)] public static extern int PlatformType();
    [DllImport(Library)] public static extern int USBDriverStatus();
    [DllImport(Library)] public static extern void USBDriverExit();
    [DllImport(Library)] public static extern void EscrowEnable();
    [DllImport(Library)] public static extern void EscrowDisable();
    [DllImport(Library)] public static extern int EscrowThroughput();
    [DllImport(Library)] public static extern void EscrowAccept();
    [DllImport(Library)] public static extern void EscrowReturn();
    [DllImport(Library)] public static extern void EscrowCommand(int Number, int Command);
    [DllImport(Library)] public static extern void BarcodeEnable();
    [DllImport(Library)] public static extern void BarcodeDisable();
    /// <summary>
    /// Length counts the terminating zero, so a buffer of 5 holds at most 4 characters of the
    /// barcode; a zero return means no ticket is held.
    /// </summary>
    [DllImport(Library)] public static extern int BarcodeInEscrowExt(sbyte* BarcodeString, int Length);
    [DllImport(Library)] public static extern int BarcodeStackedExt(sbyte* BarcodeString, int Length);
    [DllImport(Library)] public static extern void BarcodeAccept();
    [DllImport(Library)] public static extern void BarcodeReturn();
    [DllImport(Library)] public static extern int BarcodePrintStatus();
    [DllImport(Library)] public static extern void CounterIncrement(int CounterNo, int Increment);
    [DllImport(Library)] public static extern int CounterRead(int CounterNo);
    /// <summary>
    /// The tests read an empty caption for a counter number the board does not have, such as 99.
    /// </summary>
    [DllImport(Library)] public static extern sbyte* ReadCounterCaption(int CounterNo);
    [DllImport(Library)] public static extern void CounterDisplay(int DisplayCode);
    [DllImport(Library)] public static extern int MeterStatus();
    [DllImport(Library)] public static extern int MeterSerialNo();
    [DllImport(Library)] public static extern void E2PromReset(int LockE2Prom);
    [DllImport(Library)] public static extern void CashlessEnable(int Number);
    [DllImport(Library)] public static extern void CashlessDisable(int Number);
    [DllImport(Library)] public static extern void CashlessRequestCredit(int Number, int AmountRequested);
    [DllImport(Library)] public static extern void CashlessRequestCreditId(int Number, int AmountRequested, int TransactionId);
    [DllImport(Library)] public static extern void CashlessRefuseCredit(int Number);
    [DllImport(Library)] public static extern void CashlessTakeCredit(int Number);
    [DllImport(Library)] public static extern void CashlessCancelCredit(int Number);
    [DllImport(Library)] public static extern void CashlessPayCredit(int Number, int CreditAmount);
    [DllImport(Library)] public static extern void CashlessReset(int Number);
    /// <summary>
    /// The tests read an empty string here when the money records agree, for example after a coin
    /// of 20 is inserted and 20 is paid out.
    /// </summary>
    [DllImport(Library)] public static extern sbyte* IMHEIConsistencyError(int CoinTime, int NoteTime);
}

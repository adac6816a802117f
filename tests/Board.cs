using System.Runtime.InteropServices;
using Xunit;

// The board is one shared state in the test process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The stand-in's board side (stubs/imhei.c): plays the customer and the board's hardware.
/// </summary>
internal static class Board {
    public const int Lamp = 0, PWMMaximum = 1, Display = 2;
    public const int ReaderState = 3, ReaderCreditValue = 4, ReaderTotalCredit = 5, ReaderTotalPaid = 6, ReaderReference = 7;

    [DllImport("imhei")] public static extern int BoardInsert(int Value, bool IsNote);
    [DllImport("imhei")] public static extern int BoardTicket(string Barcode);
    [DllImport("imhei")] public static extern void BoardSwitch(int SwitchNumber, bool IsOpen);
    [DllImport("imhei")] public static extern int BoardRead(int Item, int Index);
}

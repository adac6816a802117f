/*
 * Exercises the money paths through the library: coins and notes taken in, payouts by value and by
 * dispenser quantity, plain and extended note escrow, barcode tickets, and a card reader's credit
 * states. The board side plays the customer. Its totals persist across tests, so each test reads
 * the current totals first and checks changes against them.
 */
using Xunit;

public class MoneyTests {
    public MoneyTests() {
        WelleDor.OpenMHE();
        // Enabled here so every test starts able to take money; some tests then disable parts of
        // it themselves.
        WelleDor.EnableInterface();
    }

    [Fact]
    public void TakesCoinsAndNotesOnlyWhileEnabled() {
        int Value = WelleDor.CurrentValue(), Updates = WelleDor.CurrentUpdates();
        Board.BoardInsert(100, false);
        Board.BoardInsert(500, true);
        // A coin of 100 and a note of 500 raise the value by 600 and count as two updates.
        Assert.Equal(Value + 600, WelleDor.CurrentValue());
        Assert.Equal(Updates + 2, WelleDor.CurrentUpdates());
        WelleDor.DisableInterface();
        // With the interface disabled, the board refuses the coin by returning 0, and neither
        // total moves.
        Assert.Equal(0, Board.BoardInsert(50, false));
        Assert.Equal(Value + 600, WelleDor.CurrentValue());
        Assert.Equal(Updates + 2, WelleDor.CurrentUpdates());
    }

    [Fact]
    public void PaysOutAValue() {
        int Paid = WelleDor.CurrentPaid();
        WelleDor.PayOut(250);
        WelleDor.PayOut(30);
        // Both payouts finish within their calls here, so 250 + 30 = 280 is already counted when
        // it is read.
        Assert.Equal(Paid + 280, WelleDor.CurrentPaid());
        Assert.Equal(WelleDor.PAY_FINISHED, WelleDor.LastPayStatus());
    }

    [Fact]
    public void PaysSetQuantitiesFromDispensers() {
        int Paid = WelleDor.CurrentPaid();
        Assert.True(WelleDor.SetDispenseQuantity(0, 3, 100) >= 0);
        Assert.True(WelleDor.SetDispenseQuantity(1, 2, 20) >= 0);
        Assert.Equal(WelleDor.PAY_FINISHED, WelleDor.PaySpecific());
        // Three of 100 from dispenser 0 plus two of 20 from dispenser 1 pay 300 + 40 = 340.
        Assert.Equal(Paid + 340, WelleDor.CurrentPaid());
        Assert.Equal(WelleDor.PAY_FINISHED, WelleDor.LastPayStatus());
        // The first PaySpecific uses up the queued quantities, so a second one pays nothing more.
        WelleDor.PaySpecific();
        Assert.Equal(Paid + 340, WelleDor.CurrentPaid());
    }

    [Fact]
    public void RefusesADispenserOutsideTheRange() {
        int Paid = WelleDor.CurrentPaid();
        // MAX_DISPENSERS itself is outside the accepted indexes, so nothing is queued and nothing
        // is paid.
        Assert.True(WelleDor.SetDispenseQuantity(WelleDor.MAX_DISPENSERS, 1, 100) < 0);
        WelleDor.PaySpecific();
        Assert.Equal(Paid, WelleDor.CurrentPaid());
    }

    [Fact]
    public void EscrowHoldsANoteUntilAcceptedOrReturned() {
        int Value = WelleDor.CurrentValue();
        WelleDor.EscrowEnable();
        Board.BoardInsert(1000, true);
        // A held note shows only in EscrowThroughput, not in CurrentValue, until it is accepted.
        Assert.Equal(1000, WelleDor.EscrowThroughput());
        Assert.Equal(Value, WelleDor.CurrentValue());
        WelleDor.EscrowAccept();
        Assert.Equal(Value + 1000, WelleDor.CurrentValue());
        Assert.Equal(0, WelleDor.EscrowThroughput());
        Board.BoardInsert(500, true);
        // The returned 500 note never reaches CurrentValue, and nothing is left held.
        WelleDor.EscrowReturn();
        WelleDor.EscrowDisable();
        Assert.Equal(Value + 1000, WelleDor.CurrentValue());
        Assert.Equal(0, WelleDor.EscrowThroughput());
    }

    [Fact]
    public void ExtendedEscrowStacksOrReturnsAllHeld() {
        int Value = WelleDor.CurrentValue();
        WelleDor.EscrowCommand(0, WelleDor.EXT_ESCROW_START);
        Board.BoardInsert(500, true);
        Board.BoardInsert(1000, true);
        // Extended escrow holds several notes at once, so the 500 and 1000 notes show as 1500 held
        // together.
        Assert.Equal(1500, WelleDor.EscrowThroughput());
        WelleDor.EscrowCommand(0, WelleDor.EXT_ESCROW_STACK);
        Assert.Equal(Value + 1500, WelleDor.CurrentValue());
        Board.BoardInsert(200, true);
        // Only the 200 note still held is handed back; the 1500 already stacked stays counted.
        WelleDor.EscrowCommand(0, WelleDor.EXT_ESCROW_RETURN);
        WelleDor.EscrowCommand(0, WelleDor.EXT_ESCROW_STOP);
        Assert.Equal(Value + 1500, WelleDor.CurrentValue());
        Assert.Equal(0, WelleDor.EscrowThroughput());
    }

    [Fact]
    public void BarcodeTicketsAreHeldThenStackedOrReturned() {
        string Barcode = null;
        WelleDor.BarcodeEnable();
        Assert.Equal(1, Board.BoardTicket("123456789012"));
        Assert.NotEqual(0, WelleDor.BarcodeInEscrowExt(ref Barcode, 64));
        Assert.Equal("123456789012", Barcode);
        // Length counts the terminator, so a size of 5 yields only the first 4 characters.
        WelleDor.BarcodeInEscrowExt(ref Barcode, 5);
        Assert.Equal("1234", Barcode);
        WelleDor.BarcodeAccept();
        Assert.NotEqual(0, WelleDor.BarcodeStackedExt(ref Barcode, 64));
        Assert.Equal("123456789012", Barcode);
        Board.BoardTicket("555");
        // The second ticket is returned, so afterwards nothing is stacked or held and the string
        // comes back empty.
        WelleDor.BarcodeReturn();
        Assert.Equal(0, WelleDor.BarcodeStackedExt(ref Barcode, 64));
        Assert.Equal(0, WelleDor.BarcodeInEscrowExt(ref Barcode, 64));
        Assert.Equal("", Barcode);
        Assert.Equal(WelleDor.PRINTER_IDLE, WelleDor.BarcodePrintStatus());
        WelleDor.BarcodeDisable();
        // With barcodes disabled, the board refuses a new ticket by returning 0.
        Assert.Equal(0, Board.BoardTicket("777"));
    }

    [Fact]
    public void CardReaderTakesRefusesCancelsAndPays() {
        // Reader 1's totals persist across tests, so they are read first and compared as changes.
        int Credit = Board.BoardRead(Board.ReaderTotalCredit, 1), Paid = Board.BoardRead(Board.ReaderTotalPaid, 1);
        WelleDor.CashlessEnable(1);
        WelleDor.CashlessRequestCredit(1, 250);
        Assert.Equal(WelleDor.CR_AVAILABLE, Board.BoardRead(Board.ReaderState, 1));
        WelleDor.CashlessTakeCredit(1);
        Assert.Equal(WelleDor.CR_TAKEN, Board.BoardRead(Board.ReaderState, 1));
        Assert.Equal(Credit + 250, Board.BoardRead(Board.ReaderTotalCredit, 1));
        WelleDor.CashlessRequestCreditId(1, 100, 7);
        Assert.Equal(7, Board.BoardRead(Board.ReaderReference, 1));
        WelleDor.CashlessRefuseCredit(1);
        Assert.Equal(WelleDor.CR_REFUSED, Board.BoardRead(Board.ReaderState, 1));
        WelleDor.CashlessRequestCredit(1, 60);
        // Cancelling a requested credit leaves the credit total at its earlier value.
        WelleDor.CashlessCancelCredit(1);
        Assert.Equal(WelleDor.CR_CANCELLED, Board.BoardRead(Board.ReaderState, 1));
        Assert.Equal(Credit + 250, Board.BoardRead(Board.ReaderTotalCredit, 1));
        WelleDor.CashlessPayCredit(1, 40);
        Assert.Equal(Paid + 40, Board.BoardRead(Board.ReaderTotalPaid, 1));
        WelleDor.CashlessDisable(1);
        Assert.Equal(WelleDor.CR_DISABLED, Board.BoardRead(Board.ReaderState, 1));
        WelleDor.CashlessRequestCredit(1, 10);
        // A credit request on a disabled reader is rejected and leaves the reader in the
        // invalid-operation state.
        Assert.Equal(WelleDor.CR_INVALID_OP, Board.BoardRead(Board.ReaderState, 1));
        WelleDor.CashlessReset(1);
        // Reset brings the reader back to disabled with no pending credit value.
        Assert.Equal(WelleDor.CR_DISABLED, Board.BoardRead(Board.ReaderState, 1));
        Assert.Equal(0, Board.BoardRead(Board.ReaderCreditValue, 1));
    }
}

/*
 * Drives the board's lamps, switches, event log, operation check, device key and meters through
 * the library, then reads their effect back from the board side with Board.BoardRead and
 * Board.BoardSwitch. The board keeps its state across tests, so each test compares against values
 * it reads first instead of fixed counts, and puts switches back the way it found them.
 */
using Xunit;

public class BoardTests {
    /// <summary>
    /// xUnit builds a new instance for every test, so the board is opened before each one.
    /// </summary>
    public BoardTests() {
        WelleDor.OpenMHE();
    }

    [Fact]
    public void LampsLightDimAndGoDark() {
        WelleDor.IndicatorOn(3);
        // A lamp that is switched on sits at the current PWM maximum, whatever an earlier test set
        // that maximum to.
        Assert.Equal(Board.BoardRead(Board.PWMMaximum, 0), Board.BoardRead(Board.Lamp, 3));
        WelleDor.IndicatorOff(3);
        Assert.Equal(0, Board.BoardRead(Board.Lamp, 3));
        WelleDor.SetPWM(100);
        WelleDor.IndicatorValue(2, 50);
        Assert.Equal(100, Board.BoardRead(Board.PWMMaximum, 0));
        Assert.Equal(50, Board.BoardRead(Board.Lamp, 2));
    }

    [Fact]
    public void SwitchesCountOpensAndCloses() {
        int Opens = WelleDor.SwitchOpens(4), Closes = WelleDor.SwitchCloses(4);
        Board.BoardSwitch(4, true);
        Board.BoardSwitch(4, false);
        Board.BoardSwitch(4, true);
        Assert.Equal(Opens + 2, WelleDor.SwitchOpens(4));
        Assert.Equal(Closes + 1, WelleDor.SwitchCloses(4));
        // Switch 5 is never toggled in these tests, so both of its counts stay zero.
        Assert.Equal(0, WelleDor.SwitchOpens(5));
        Assert.Equal(0, WelleDor.SwitchCloses(5));
        // Closes switch 4 again so that a later test starts from the closed state.
        Board.BoardSwitch(4, false);
    }

    [Fact]
    public void LoggedEventsComeOldestFirstUntilAllProcessed() {
        int Number, Last = -1;
        // Marks every pending event as processed; the loop ends when the oldest number stops
        // rising, which includes the -1 returned once nothing is left.
        while ((Number = WelleDor.OldestUnprocessedLoggedEvent()) > Last) {
            WelleDor.SetLoggedEventProcessed(Number);
            Last = Number;
        }
        Assert.Equal(WelleDor.EVT_NULL, WelleDor.CheckLogMessage());
        Board.BoardSwitch(6, true);
        Board.BoardSwitch(6, false);
        int First = WelleDor.OldestUnprocessedLoggedEvent();
        Assert.Equal(WelleDor.EVT_SWITCH_OPEN, WelleDor.CheckLogMessage());
        WelleDor.SetLoggedEventProcessed(First);
        // Events are numbered consecutively, so the close logged right after the open is First +
        // 1.
        Assert.Equal(First + 1, WelleDor.OldestUnprocessedLoggedEvent());
        Assert.Equal(WelleDor.EVT_SWITCH_CLOSED, WelleDor.CheckLogMessage());
        WelleDor.SetLoggedEventProcessed(First + 1);
        Assert.Equal(-1, WelleDor.OldestUnprocessedLoggedEvent());
    }

    [Fact]
    public void CheckOperationAnswersTheSequenceWhileTheDriverRuns() {
        Assert.Equal(1, WelleDor.CheckOperation(1, 100));
        Assert.Equal(2, WelleDor.CheckOperation(2, 100));
        // After exit the driver no longer answers, so sequence 3 times out.
        WelleDor.USBDriverExit();
        Assert.Equal(WelleDor.INTERFACE_TIMEOUT, WelleDor.CheckOperation(3, 100));
    }

    [Fact]
    public void DeviceKeyLocksAndClearUnlocks() {
        WelleDor.DESLockClear();
        Assert.Equal(WelleDor.DES_UNLOCKED, WelleDor.DESStatus());
        // The board matches key 1234 at interface 0, address 1, and rejects any other key, here
        // 999.
        WelleDor.SetDeviceKey(0, 1, 1234);
        Assert.Equal(WelleDor.DES_MATCH, WelleDor.DESStatus());
        WelleDor.SetDeviceKey(0, 1, 999);
        Assert.Equal(WelleDor.DES_WRONG, WelleDor.DESStatus());
        WelleDor.DESLockClear();
        Assert.Equal(WelleDor.DES_UNLOCKED, WelleDor.DESStatus());
    }

    [Fact]
    public void MeterCountersAddUpAndReset() {
        int Count = WelleDor.CounterRead(2);
        WelleDor.CounterIncrement(2, 5);
        WelleDor.CounterIncrement(2, 5);
        Assert.Equal(Count + 10, WelleDor.CounterRead(2));
        Assert.NotEqual("", WelleDor.ReadCounterCaption(2));
        Assert.Equal("", WelleDor.ReadCounterCaption(99));
        WelleDor.CounterDisplay(7);
        Assert.Equal(7, Board.BoardRead(Board.Display, 0));
        Assert.Equal(WelleDor.METER_OK, WelleDor.MeterStatus());
        Assert.NotEqual(0, WelleDor.MeterSerialNo());
        // Resetting the EEPROM clears the counters, so counter 2 reads zero afterwards.
        WelleDor.E2PromReset(0);
        Assert.Equal(0, WelleDor.CounterRead(2));
    }
}
